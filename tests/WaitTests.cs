using System;
using System.Threading;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class WaitTests
	{
		private class Handler : IDelayedCallbackHandler
		{
			public int started, finished;
			public void Start() { Interlocked.Increment(ref started); }
			public void Finish() { Interlocked.Increment(ref finished); }
		}

		private class AttachedCallback : StThreadAttachedDelayedCallback
		{
			public int startThread, finished;
			public AttachedCallback() : base(TimeSpan.FromMilliseconds(50), true) { }
			public override void Start() { base.Start(); startThread = Thread.CurrentThread.ManagedThreadId; }
			public override void Finish() { base.Finish(); finished++; }
		}

		[Fact]
		public void DelayedCallbackStartsAfterTheDelayAndFinishesOnDispose()
		{
			Handler handler = new Handler();
			StDelayedCallback callback = new StDelayedCallback(handler, TimeSpan.FromMilliseconds(1000), true);
			// Each Reset restarts the delay, so the handler does not start while they keep coming.
			for (int i = 0; i < 6; i++)
			{
				Thread.Sleep(100);
				callback.Reset();
			}
			Assert.Equal(0, handler.started);
			Assert.True(TestWait.Until(() => handler.started == 1));
			Assert.Equal(0, handler.finished);
			callback.Dispose();
			Assert.True(TestWait.Until(() => handler.finished == 1));
			Assert.Equal(1, handler.started);
		}

		[Fact]
		public void DelayedCallbackRules()
		{
			// A Reset after Start finishes that run, and the next delay starts it again.
			Handler handler = new Handler();
			StDelayedCallback callback = new StDelayedCallback(handler, TimeSpan.FromMilliseconds(100), true);
			Assert.True(TestWait.Until(() => handler.started == 1));
			callback.Reset();
			Assert.True(TestWait.Until(() => handler.finished == 1 && handler.started == 2));
			callback.Dispose();
			Assert.True(TestWait.Until(() => handler.finished == 2));

			// While disabled the delay passes with no call.
			Handler idle = new Handler();
			StDelayedCallback disabled = new StDelayedCallback(idle, TimeSpan.FromMilliseconds(50), false);
			Thread.Sleep(400);
			disabled.Dispose();
			Thread.Sleep(100);
			Assert.Equal(0, idle.started);
			Assert.Equal(0, idle.finished);
		}

		[Fact]
		public void ThreadAttachedCallbackRunsOnItsWorker()
		{
			AttachedCallback callback = new AttachedCallback();
			Assert.True(TestWait.Until(() => callback.startThread != 0));
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, callback.startThread);
			callback.Dispose();
			Assert.True(TestWait.Until(() => callback.finished == 1));
		}

		[Fact]
		public void CursorWaitShowsTheWaitCursorAndRestoresIt()
		{
			using (Form form = new Form())
			{
				form.Show();
				Cursor previous = Cursor.Current;
				Assert.NotSame(Cursors.WaitCursor, previous);
				using (new CursorWait())
				{
					Assert.True(TestWait.Until(() => Cursor.Current == Cursors.WaitCursor));
				}
				Assert.True(TestWait.Until(() => Cursor.Current == previous));
			}
		}

		[Fact]
		public void ApplicationWaitCursorShowsWhileTheUiThreadIsBusy()
		{
			bool shown = false, restored = false;
			using (Form form = new Form())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				Cursor previous = null;
				form.Shown += delegate
				{
					previous = Cursor.Current;
					ApplicationWaitCursor.Delay = TimeSpan.FromMilliseconds(200);
					ApplicationWaitCursor.Cursor = Cursors.WaitCursor;
					// The UI thread stays busy here: no idle comes, so the cursor shows after the delay.
					shown = TestWait.Until(() => Cursor.Current == Cursors.WaitCursor);
					timer.Start();
				};
				// Once the loop is idle again, the delay restarts and the cursor goes back.
				DateTime end = DateTime.Now.AddSeconds(10);
				timer.Tick += delegate
				{
					restored = Cursor.Current == previous;
					if (restored || DateTime.Now > end)
						form.Close();
				};
				try
				{
					Application.Run(form);
				}
				finally
				{
					ApplicationWaitCursor.Cursor = null;
				}
			}
			Assert.True(shown);
			Assert.True(restored);
		}

		// A mouse move over the window turns the wait cursor off until the next message. Set to
		// null on that move, or set again on it and to null later, the wait cursor stays off: a
		// busy UI thread then keeps its own cursor.
		[Fact]
		public void ApplicationWaitCursorSetToNullAfterAMouseMoveStaysOff()
		{
			Assert.False(WaitCursorShowsAfterNull(false));
			Assert.False(WaitCursorShowsAfterNull(true));
		}

		static bool WaitCursorShowsAfterNull(bool setAgainOnMove)
		{
			bool moved = false, shown = true;
			using (Form form = new Form())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				form.Shown += delegate
				{
					ApplicationWaitCursor.Delay = TimeSpan.FromMilliseconds(200);
					ApplicationWaitCursor.Cursor = Cursors.WaitCursor;
					timer.Start();
				};
				form.MouseMove += delegate
				{
					if (moved)
						return;
					moved = true;
					ApplicationWaitCursor.Cursor = setAgainOnMove ? Cursors.WaitCursor : null;
				};
				int ticks = 0;
				timer.Tick += delegate
				{
					if (!moved && ++ticks < 100)
					{
						// The pointer moves over the window, a little further each time.
						Cursor.Position = form.PointToScreen(new System.Drawing.Point(40 + ticks, 40 + ticks));
						return;
					}
					if (setAgainOnMove && ApplicationWaitCursor.Cursor != null)
					{
						ApplicationWaitCursor.Cursor = null;
						return;
					}
					timer.Stop();
					Cursor previous = Cursor.Current;
					Cursor.Current = Cursors.Hand;
					// The UI thread stays busy for longer than the delay.
					shown = TestWait.Until(() => Cursor.Current != Cursors.Hand, 1000);
					Cursor.Current = previous;
					form.Close();
				};
				Application.Run(form);
			}
			Assert.True(moved);
			return shown;
		}
	}
}
