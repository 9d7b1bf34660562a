/*
 * Runs a background thread that waits Delay for a Reset; if none comes and Enabled is true, it
 * calls the handler's Start, then blocks until the next Reset or Dispose and calls Finish. With a
 * 1 s delay and a Reset every 0.5 s, Start never runs. The loop ends after Dispose.
 */
using System;
using System.Threading;

namespace TeltaZo {

	public class StDelayedCallback : IDisposable {

		private IDelayedCallbackHandler handler;

		private TimeSpan delay;
		private Thread thread;
		private bool disposed = false;
		private bool executed = false;
		private ManualResetEvent resetEvent = new ManualResetEvent(false);
		private bool enabled;

		protected StDelayedCallback() : base() {
		}
		public StDelayedCallback(IDelayedCallbackHandler callbackHandler, TimeSpan delay, bool enabled) : base() {
			Init(callbackHandler, delay, enabled);
		}

		/// <summary>
		/// The thread starts here, so the handler and settings must be assigned first; the
		/// protected constructor lets a subclass pass itself as handler.
		/// </summary>
		protected void Init(IDelayedCallbackHandler callbackHandler, TimeSpan delay, bool enabled) {
			handler = callbackHandler;
			this.delay = delay;
			this.enabled = enabled;
			thread = new Thread(new ThreadStart(Loop));
			thread.IsBackground = true;
			thread.Name = GetType().Name + "StDelayedCallBack";
			thread.Start();
		}

		private void Loop() {
			do {
				executed = false;
				StToDoDelayedCallback();
				if (executed)
					NotifyOfStExecution();
			} while (!disposed);
		}

		private void StToDoDelayedCallback() {
			// true means Reset or Dispose signalled within the delay; the event is cleared so the
			// next wait starts fresh. A signal after a timeout is kept for the wait after Start.
			bool signaled = resetEvent.WaitOne(delay, false);
			bool cleared = signaled && resetEvent.Reset();
			if (!signaled) {
				// Enabled is read only when the delay has run out, so a change made during a wait
				// counts at that moment.
				if (enabled) {
					try {
						this.handler.Start();
					} finally {
						executed = true;
					}
				}
			}
		}

		private void NotifyOfStExecution() {
			bool signaled = resetEvent.WaitOne();
			bool cleared = resetEvent.Reset();
			this.handler.Finish();
		}

		public void Reset() {
			resetEvent.Set();
		}


		public void Dispose() {
			if (disposed == true)
				return;
			disposed = true;
			resetEvent.Set();
		}
		public bool Enabled {
			set {
				this.enabled = value;
			}
			get {
				return this.enabled;
			}
		}
		public TimeSpan Delay {
			set {
				delay = value;
			}
			get {
				return delay;
			}
		}


	}
}
