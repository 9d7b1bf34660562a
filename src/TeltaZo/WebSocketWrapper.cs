/*
 * Wraps a ClientWebSocket so that it can be used through blocking calls and callbacks. Connect
 * blocks until the socket is open, raises onConnect on a background task, and starts a receive
 * loop that assembles text messages. Each message goes to a waiting ReceiveMessage call or else to
 * onMessage. Text and byte sends go out in 1024-byte chunks under syncRoot, which also guards
 * Reconnect's swap of the socket field. When the receive loop ends without Dispose having been
 * called, a new socket is built with the same headers and connected. Register handlers before
 * Connect, because it raises onConnect at once.
 */
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TeltaZo
{
    public class WebSocketWrapper: IDisposable
    {
        // manually created data
        #region manually created data

        private ClientWebSocket socket;
        /// <summary>
        /// Kept so that Reconnect can connect again to the same address.
        /// </summary>
        private readonly Uri uri;
        /// <summary>
        /// Stays empty for wrappers made through Create, so Reconnect then sets no headers.
        /// </summary>
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// One token is shared by every connect, send and receive on every socket this wrapper
        /// makes.
        /// </summary>
        private readonly CancellationToken cancellationToken;
        /// <summary>
        /// Set first thing by Dispose: send retries stop, and the listen loop's finally no longer
        /// reconnects.
        /// </summary>
        private bool disposed;
        private Action<WebSocketWrapper> onConnect;
        private Action<WebSocketWrapper, string> onMessage;
        private Action<WebSocketWrapper> onDisconnect;
        /// <summary>
        /// Together with response, this passes one incoming message from HandleMessage to a blocked
        /// ReceiveMessage.
        /// </summary>
        private bool waitingForResponse;
        private string response;
        /// <summary>
        /// Sends hold this lock for their whole chunk loop, and Reconnect holds it while it
        /// replaces the socket.
        /// </summary>
        private object syncRoot = new object();
        private object responseSyncRoot = new object();

        #endregion

        // dynamic code
        #region dynamic code

        protected WebSocketWrapper(string uri)
        {
            socket = new ClientWebSocket();
            socket.Options.KeepAliveInterval = TimeSpan.FromSeconds(60);
            this.uri = new Uri(uri);
            cancellationToken = cancellationTokenSource.Token;
        }

        public WebSocketWrapper(string uri, Dictionary<string, string> headers): this(uri)
        {
            // Kept for the sockets that Reconnect makes.
            this.headers = new Dictionary<string, string>(headers);
            // Request headers must be set before ConnectAsync, so they go on the first socket
            // here.
            foreach (var header in headers)
            {
                socket.Options.SetRequestHeader(header.Key, header.Value);
            }
        }

        public WebSocketState state
        {
            get
            {
                // Dispose nulls the socket, so a disposed wrapper reports None.
                if (socket != null)
                {
                    return socket.State;
                }
                return WebSocketState.None;
            }
        }

        public static WebSocketWrapper Create(string uri)
        {
            return new WebSocketWrapper(uri);
        }

        /// <summary>
        /// StartListen is async void: it returns once its first receive is pending, and Connect
        /// then returns this for chaining.
        /// </summary>
        public WebSocketWrapper Connect()
        {
            InnerConnect();
            CallOnConnected();
            StartListen();
            return this;
        }

        private void InnerConnect()
        {
            // Wait blocks the caller, and a failed connect comes out of it as an
            // AggregateException.
            socket.ConnectAsync(uri, cancellationToken).Wait();
            DateTime start = DateTime.Now;
            // Polls every 1 ms, for at most 15 seconds, for the state to become Open.
            while ((DateTime.Now - start).TotalSeconds < 15 && socket.State != WebSocketState.Open)
            {
                Thread.Sleep(1);
            }
            if (socket.State != WebSocketState.Open)
            {
                throw new Exception("WS Socket failed to connect");
            }
        }

        public void Dispose()
        {
            // The flag is set before the socket is nulled, so a listen loop that sees null and
            // returns does not reconnect.
            disposed = true;
            ClientWebSocket oldSocket = socket;
            socket = null;
            if (oldSocket != null)
            {
                // Only an open socket can be closed: one whose connection failed throws instead.
                Task closeTask = oldSocket.State == WebSocketState.Open ? oldSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "Connection closed by user.", cancellationToken) : Task.CompletedTask;
                // Sleeps only once for 1 ms, not in a loop, then disposes the socket whatever
                // state the close left it in.
                if (oldSocket.State != WebSocketState.Closed && oldSocket.State != WebSocketState.Aborted)
                {
                    Thread.Sleep(1);
                }
                oldSocket.Dispose();
            }
        }

        public WebSocketWrapper OnConnect(Action<WebSocketWrapper> onConnect)
        {
            // Replaces any earlier handler, since each kind holds one delegate.
            this.onConnect = onConnect;
            return this;
        }

        public WebSocketWrapper OnDisconnect(Action<WebSocketWrapper> onDisconnect)
        {
            this.onDisconnect = onDisconnect;
            return this;
        }

        public WebSocketWrapper OnMessage(Action<WebSocketWrapper, string> onMessage)
        {
            this.onMessage = onMessage;
            return this;
        }

        public void SendMessage(string message)
        {
            // Checked before taking the lock, and SendMessageInternal checks again once the lock
            // is held.
            if (socket == null || socket.State != WebSocketState.Open)
            {
                throw new Exception("WS Socket is not connected!");
            }

            // The send is waited for inside the lock, so one message's chunks are not mixed with
            // another's, and a failure reaches the caller.
            lock (syncRoot)
            {
                SendMessageInternal(message).GetAwaiter().GetResult();
            }
        }

        private async Task SendMessageInternal(string message)
        {
            if (socket == null || socket.State != WebSocketState.Open)
            {
                throw new Exception("WS Socket is not connected!");
            }
            // UTF-8 without a byte order mark; an empty string gives no bytes, so nothing is sent.
            byte[] buffer = new UTF8Encoding(false).GetBytes(message);
            int offset = 0;
            while (buffer.Length > offset)
            {
                // For example, 2500 bytes go out as 1024, 1024 and 452, and only the last chunk
                // has endOfMessage set.
                int count = Math.Min(buffer.Length - offset, 1024);
                bool endOfMessage = offset + count == buffer.Length;
                bool sent = false;
                // Dispose may set the socket to null at any point; no try is made after it.
                for (int attempt = 0; attempt < 3 && !sent && !disposed; attempt++)
                {
                    // A socket that is already Closed fails at once and is not retried; any other
                    // failure is tried again.
                    if (socket != null && socket.State == WebSocketState.Closed)
                    {
                        throw new Exception("WS Socket closed while sending");
                    }
                    try
                    {
                        // Not resumed on the caller's context, which waits for this send.
                        await socket.SendAsync(new ArraySegment<byte>(buffer, offset, count), WebSocketMessageType.Text, endOfMessage, cancellationToken).ConfigureAwait(false);
                        sent = true;
                    }
                    catch
                    {
                        // Waits 100, 400 and then 900 ms, so three failures block the thread for
                        // 1.4 s before the throw.
                        Thread.Sleep((attempt + 1) * (attempt + 1) * 100);
                    }
                }
                // Once disposed, a chunk that could not be sent is skipped without throwing, and
                // the loop moves on to the next chunk, which it skips without trying.
                if (!sent && !disposed)
                {
                    throw new Exception("WS Socket send failed");
                }
                offset += count;
            }
        }

        public void SendBytes(byte[] bytes)
        {
            lock (syncRoot)
            {
                SendBytesInternal(bytes).GetAwaiter().GetResult();
            }
        }

        private async Task SendBytesInternal(byte[] bytes)
        {
            // There are no retries here, unlike text sends; a failed SendAsync reaches the caller
            // through GetResult.
            if (socket.State != WebSocketState.Open)
            {
                throw new Exception("WS Socket is not connected!");
            }
            int offset = 0;
            while (bytes.Length > offset)
            {
                int count = Math.Min(bytes.Length - offset, 1024);
                bool endOfMessage = offset + count == bytes.Length;
                // Each chunk is a Binary frame, and endOfMessage is set on the final one only.
                await socket.SendAsync(new ArraySegment<byte>(bytes, offset, count), WebSocketMessageType.Binary, endOfMessage, cancellationToken).ConfigureAwait(false);
                offset += count;
            }
        }

        private async void StartListen()
        {
            // A 1 MiB buffer is reused for every part of every message.
            byte[] buffer = new byte[1024 * 1024];
            try
            {
                bool closed = false;
                // Each pass of this loop assembles one full message from as many receives as it
                // takes.
                while (socket != null && socket.State == WebSocketState.Open && !closed)
                {
                    StringBuilder builder = new StringBuilder();
                    // One decoder for the whole message keeps a character split between two parts.
                    Decoder decoder = new UTF8Encoding(false).GetDecoder();
                    WebSocketReceiveResult result;
                    do
                    {
                        if (socket == null || socket.State != WebSocketState.Open || closed)
                        {
                            return;
                        }
                        result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancellationToken);
                        // Dispose may have nulled the socket while the receive was pending.
                        if (socket == null)
                        {
                            return;
                        }
                        // Only Close is told apart, so Binary messages are decoded as UTF-8 text
                        // as well.
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            closed = true;
                        }
                        else
                        {
                            char[] chars = new char[decoder.GetCharCount(buffer, 0, result.Count, result.EndOfMessage)];
                            builder.Append(chars, 0, decoder.GetChars(buffer, 0, result.Count, chars, 0, result.EndOfMessage));
                        }
                    }
                    while (!result.EndOfMessage);
                    if (!closed)
                    {
                        HandleMessage(builder);
                    }
                }
                // If the state left Open without a Close frame, the loop ends without raising
                // onDisconnect.
                if (closed)
                {
                    CallOnDisconnected();
                }
            }
            catch
            {
                // Any failure, such as a receive throwing on a dropped connection, raises
                // onDisconnect.
                CallOnDisconnected();
            }
            finally
            {
                // Also runs after the early returns inside the loop, so a socket that stopped
                // being Open is replaced unless disposed is set.
                if (!disposed)
                {
                    Reconnect();
                }
            }
        }

        private void HandleMessage(StringBuilder builder)
        {
            string text = builder.ToString();
            // A message whose text is exactly "<END>" is dropped, and neither ReceiveMessage nor
            // onMessage gets it.
            if (text == "<END>")
            {
                return;
            }
            // While ReceiveMessage is waiting, the next message becomes its reply and onMessage
            // does not get it; one that comes after the reply goes on to onMessage.
            lock (responseSyncRoot)
            {
                if (waitingForResponse && response == null)
                {
                    response = builder.ToString();
                    return;
                }
            }
            if (onMessage != null)
            {
                // Each message gets its own task, so handlers can run at the same time and in a
                // different order from their arrival.
                RunInTask(() => onMessage(this, text));
            }
        }

        /// <summary>
        /// Blocks with no timeout, polling every 1 ms, until HandleMessage stores a reply.
        /// </summary>
        public string ReceiveMessage()
        {
            response = null;
            waitingForResponse = true;
            while (waitingForResponse && response == null)
            {
                Thread.Sleep(1);
            }
            // The flag is cleared under the lock, so a message that comes right after the reply
            // goes to onMessage.
            lock (responseSyncRoot)
            {
                waitingForResponse = false;
                string result = response;
                response = null;
                return result;
            }
        }

        private void CallOnConnected()
        {
            if (onConnect != null)
            {
                RunInTask(() => onConnect(this));
            }
        }

        private void CallOnDisconnected()
        {
            if (onDisconnect != null)
            {
                RunInTask(() => onDisconnect(this));
            }
        }

        /// <summary>
        /// Connect raises onConnect again and starts a fresh listen loop on the new socket. If the
        /// server can't be reached, the wrapper stays closed: state tells it and SendMessage throws.
        /// </summary>
        private void Reconnect()
        {
            try
            {
                // A send in progress ends first, so it is neither cut off nor carried on over the
                // new socket.
                lock (syncRoot)
                {
                    // Runs on the old listen loop's thread, inside its finally block, while the
                    // lock keeps sends off the socket being replaced.
                    socket.Dispose();
                    // Made as the constructors make the first one.
                    socket = new ClientWebSocket();
                    socket.Options.KeepAliveInterval = TimeSpan.FromSeconds(60);
                    foreach (var header in headers)
                    {
                        socket.Options.SetRequestHeader(header.Key, header.Value);
                    }
                }
                // Connect starts a new listen loop, which returns at its first pending receive, so
                // the old loop can then end.
                Connect();
            }
            catch
            {
            }
        }

        private static void RunInTask(Action action)
        {
            // The task is not kept, so an exception thrown by a handler reaches neither the
            // receive loop nor a caller.
            Task.Factory.StartNew(action);
        }

        #endregion
    }
}
