/*
 * Shows a wait cursor once the constructing thread goes a full delay without a Reset, and puts
 * back the earlier cursor at the next Reset or Dispose.
 */
using System;
using System.Windows.Forms;

namespace TeltaZo {
	public class CursorWait : StThreadAttachedDelayedCallback, IDelayedCallbackHandler {
		public static readonly TimeSpan DEFAULT_DELAY = new TimeSpan(0, 0, 1);

		public CursorWait(Cursor newCursor, TimeSpan delay, bool enabled) : base(delay, enabled) {
			waitCursor = newCursor;
		}

		public CursorWait() : this(Cursors.WaitCursor, new TimeSpan(0, 0, 0, 0, 0), true) {
		}
		public CursorWait(Cursor newCursor, TimeSpan delay) : this(newCursor, delay, true) {
		}
		public CursorWait(Cursor newCursor) : this(newCursor, DEFAULT_DELAY) {
		}
		public CursorWait(Cursor newCursor, bool enabled) : this(newCursor, DEFAULT_DELAY, enabled) {
		}

		private Cursor previousCursor;
		private Cursor waitCursor;

		/// <summary>
		/// base.Start attaches input first, so the cursor is read and set in the owner thread's
		/// input state; Finish restores it before detaching.
		/// </summary>
		public override void Start() {
			base.Start();
			previousCursor = Cursor.Current;
			Cursor.Current = waitCursor;
		}

		public override void Finish() {
			Cursor.Current = previousCursor;
			base.Finish();
		}

		public Cursor Cursor {
			set {
				waitCursor = value;
			}
			get {
				return waitCursor;
			}
		}


	}
}
