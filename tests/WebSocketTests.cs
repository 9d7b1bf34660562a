using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class WebSocketTests : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly string uri;
		private string header;
		private readonly ManualResetEventSlim released = new ManualResetEventSlim();

		public WebSocketTests()
		{
			listener.Start();
			uri = "ws://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
			Task.Run(Serve);
		}

		public void Dispose()
		{
			released.Set();
			listener.Stop();
		}

		/// <summary>
		/// A small WebSocket server (Mono's HttpListener has no WebSocket upgrade). It answers each text
		/// message (its fragments joined) with "echo:" and the text; "end" is first answered with
		/// "&lt;END&gt;", "later" after half a second, "twice" after a tenth of a second with two messages
		/// in one write, "caff\u00e8" in two fragments, "stall" when the test ends (it reads nothing until
		/// then), and "close" closes the connection.
		/// </summary>
		private async Task Serve()
		{
			while (true)
			{
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(); }
				catch { return; }
				Task ignored = Task.Run(() => Talk(client));
			}
		}

		private void Talk(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StringBuilder request = new StringBuilder();
				while (!request.ToString().EndsWith("\r\n\r\n"))
					request.Append((char)stream.ReadByte());
				string key = null;
				foreach (string line in request.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
				{
					int colon = line.IndexOf(':');
					if (colon < 0)
						continue;
					string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
					if (name.Equals("Sec-WebSocket-Key", StringComparison.OrdinalIgnoreCase))
						key = value;
					if (name.Equals("X-Test", StringComparison.OrdinalIgnoreCase))
						header = value;
				}
				string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
				stream.Write(answer, 0, answer.Length);
				try
				{
					MemoryStream message = new MemoryStream();
					while (true)
					{
						int first = stream.ReadByte();
						int length = stream.ReadByte() & 127;
						if (length == 126)
							length = (stream.ReadByte() << 8) | stream.ReadByte();
						byte[] mask = Read(stream, 4), data = Read(stream, length);
						for (int i = 0; i < data.Length; i++)
							data[i] ^= mask[i % 4];
						// A message's fragments are joined until the one with the end flag.
						message.Write(data, 0, data.Length);
						if ((first & 128) == 0)
							continue;
						string text = Encoding.UTF8.GetString(message.ToArray());
						message.SetLength(0);
						if ((first & 15) == 8 || text == "close")
						{
							Frame(stream, 8, new byte[] { 3, 232 });
							return;
						}
						if (text == "end")
							Frame(stream, 1, Encoding.UTF8.GetBytes("<END>"));
						if (text == "later")
							Thread.Sleep(500);
						if (text == "twice")
						{
							Thread.Sleep(100);
							// Two messages in one write.
							MemoryStream both = new MemoryStream();
							Frame(both, 1, Encoding.UTF8.GetBytes("echo:twice"));
							Frame(both, 1, Encoding.UTF8.GetBytes("echo:twice again"));
							stream.Write(both.ToArray(), 0, (int)both.Length);
							continue;
						}
						if (text == "caff\u00e8")
						{
							// The answer in two fragments, its last character split between them.
							byte[] echo = Encoding.UTF8.GetBytes("echo:" + text);
							Frame(stream, 1, echo.Take(echo.Length - 1).ToArray(), false);
							Frame(stream, 0, echo.Skip(echo.Length - 1).ToArray());
							continue;
						}
						if (text == "stall")
							released.Wait();
						Frame(stream, 1, Encoding.UTF8.GetBytes("echo:" + text));
					}
				}
				catch (IOException)
				{
				}
			}
		}

		private static byte[] Read(Stream stream, int count)
		{
			byte[] data = new byte[count];
			for (int read = 0; read < count; )
			{
				int n = stream.Read(data, read, count - read);
				if (n <= 0)
					throw new IOException("closed");
				read += n;
			}
			return data;
		}

		private static void Frame(Stream stream, int opcode, byte[] data, bool last = true)
		{
			stream.WriteByte((byte)((last ? 0x80 : 0) | opcode));
			if (data.Length > 125)
			{
				stream.WriteByte(126);
				stream.WriteByte((byte)(data.Length >> 8));
			}
			stream.WriteByte((byte)data.Length);
			stream.Write(data, 0, data.Length);
		}

		[Fact]
		public void ConnectsSendsReceivesAndReconnects()
		{
			int connects = 0, disconnects = 0;
			BlockingCollection<string> messages = new BlockingCollection<string>();
			Dictionary<string, string> headers = new Dictionary<string, string> { { "X-Test", "yes" } };
			using (WebSocketWrapper socket = new WebSocketWrapper(uri, headers)
				.OnConnect(s => Interlocked.Increment(ref connects))
				.OnMessage((s, text) => messages.Add(text))
				.OnDisconnect(s => Interlocked.Increment(ref disconnects))
				.Connect())
			{
				Assert.Equal(WebSocketState.Open, socket.state);
				Assert.True(TestWait.Until(() => connects == 1));
				Assert.Equal("yes", header);

				socket.SendMessage("hello");
				Assert.True(messages.TryTake(out string reply, 10000));
				Assert.Equal("echo:hello", reply);

				// A reply awaited with ReceiveMessage does not reach OnMessage.
				socket.SendMessage("later");
				Assert.Equal("echo:later", socket.ReceiveMessage());
				// Of two messages that come together, the first is the reply and the second reaches
				// OnMessage, whenever in the wait they come.
				for (int i = 0; i < 5; i++)
				{
					socket.SendMessage("twice");
					Assert.Equal("echo:twice", socket.ReceiveMessage());
					Assert.True(messages.TryTake(out reply, 10000));
					Assert.Equal("echo:twice again", reply);
				}

				// A character split between two fragments of a message comes whole.
				socket.SendMessage("caff\u00e8");
				Assert.True(messages.TryTake(out reply, 10000));
				Assert.Equal("echo:caff\u00e8", reply);

				// "<END>" is dropped.
				socket.SendMessage("end");
				Assert.True(messages.TryTake(out reply, 10000));
				Assert.Equal("echo:end", reply);

				// The server closes: the wrapper reports it and connects again, with the same headers.
				header = null;
				socket.SendMessage("close");
				Assert.True(TestWait.Until(() => disconnects == 1 && connects == 2 && socket.state == WebSocketState.Open));
				Assert.Equal("yes", header);
				socket.SendMessage("again");
				Assert.True(messages.TryTake(out reply, 10000));
				Assert.Equal("echo:again", reply);
				Assert.Equal(0, messages.Count);
			}
		}

		[Fact]
		public void MessagesSentFromTwoThreadsArriveWhole()
		{
			BlockingCollection<string> messages = new BlockingCollection<string>();
			using (WebSocketWrapper socket = new WebSocketWrapper(uri, new Dictionary<string, string>())
				.OnMessage((s, text) => messages.Add(text))
				.Connect())
			{
				// Each message goes out in several chunks.
				string a = new string('a', 5000), b = new string('b', 5000);
				Parallel.Invoke(() => socket.SendMessage(a), () => socket.SendMessage(b));
				Assert.True(messages.TryTake(out string first, 10000));
				Assert.True(messages.TryTake(out string second, 10000));
				Assert.Equal(new[] { "echo:" + a, "echo:" + b }, new[] { first, second }.OrderBy(m => m));
			}
		}

		[Fact]
		public void DisposingDuringASendEndsItQuietly()
		{
			using (WebSocketWrapper socket = new WebSocketWrapper(uri, new Dictionary<string, string>()).Connect())
			{
				// The server stops reading, so a long message stays part-sent until Dispose.
				socket.SendMessage("stall");
				Task send = Task.Run(() => socket.SendMessage(new string('x', 16 * 1024 * 1024)));
				Assert.False(send.Wait(200));
				socket.Dispose();
				Assert.True(send.Wait(10000));
			}
		}

		/// <summary>
		/// Stands in for a caller's UI thread: it runs what the wrapper's async work posts to it, keeps
		/// what that throws, and tells when an async void method of the wrapper has ended.
		/// </summary>
		private class CallerContext : SynchronizationContext
		{
			public Exception error;
			public readonly ManualResetEventSlim ended = new ManualResetEventSlim();
			public override void Post(SendOrPostCallback d, object state)
			{
				try { d(state); }
				catch (Exception e) { error = e; }
			}
			public override void OperationCompleted() { ended.Set(); }
		}

		[Fact]
		public void AFailedReconnectLeavesTheWrapperClosed()
		{
			int disconnects = 0;
			SynchronizationContext previous = SynchronizationContext.Current;
			CallerContext context = new CallerContext();
			SynchronizationContext.SetSynchronizationContext(context);
			WebSocketWrapper socket;
			try
			{
				socket = new WebSocketWrapper(uri, new Dictionary<string, string>())
					.OnDisconnect(s => Interlocked.Increment(ref disconnects))
					.Connect();
			}
			finally { SynchronizationContext.SetSynchronizationContext(previous); }
			using (socket)
			{
				// The server goes away for good: the connection drops, and the listen loop ends after
				// its reconnect fails, with nothing thrown at the caller's thread.
				listener.Stop();
				socket.SendMessage("close");
				Assert.True(context.ended.Wait(10000));
				Assert.Null(context.error);
				Assert.True(TestWait.Until(() => disconnects == 1));
				Assert.Equal(WebSocketState.Closed, socket.state);
				Exception error = Assert.Throws<Exception>(() => socket.SendMessage("x"));
				Assert.Equal("WS Socket is not connected!", error.Message);
			}
		}

		[Fact]
		public void SendingWithoutAConnectionThrows()
		{
			WebSocketWrapper socket = new WebSocketWrapper(uri, new Dictionary<string, string>());
			Exception error = Assert.Throws<Exception>(() => socket.SendMessage("x"));
			Assert.Equal("WS Socket is not connected!", error.Message);
		}
	}
}
