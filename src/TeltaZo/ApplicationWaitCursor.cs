using System;
using System.Windows.Forms;

namespace TeltaZo {
	/// <summary>
	/// Every Application.Idle resets the delay, so the cursor appears only while the UI thread
	/// stays busy longer than Delay.
	/// </summary>
	public class ApplicationWaitCursor : IMessageFilter {
		private ApplicationWaitCursor() {
		}
		private static CursorWait cursorWait = new CursorWait(Cursors.WaitCursor, false);
		private static EventHandler idleHandler = null;
		private static ApplicationWaitCursor filter = null;
		private static bool hooked = false;

		static ApplicationWaitCursor() {
			filter = new ApplicationWaitCursor();
			idleHandler = new EventHandler(CheckCursor);
		}

		public static Cursor Cursor {
			get { return cursorWait.Cursor; }
			set {
				// The hooks are added only when none are in place and removed only when going to
				// null, so repeated sets never register twice. Enabled cannot tell: the filter
				// turns it off on each mouse move.
				if (value != null && !hooked) {
					Application.Idle += idleHandler;
					Application.AddMessageFilter(filter);
					hooked = true;
				} else if (value == null && hooked) {
					Application.Idle -= idleHandler;
					Application.RemoveMessageFilter(filter);
					hooked = false;
				}
				cursorWait.Cursor = value;
				cursorWait.Enabled = (value != null);
			}
		}

		public static TimeSpan Delay {
			get { return cursorWait.Delay; }
			set { cursorWait.Delay = value; }
		}

		private static void CheckCursor(object sender, EventArgs e) {
			cursorWait.Reset();
		}

		bool IMessageFilter.PreFilterMessage(ref Message m) {
			// Message 512 disables the wait cursor and any other message enables it again;
			// returning false never consumes the message.
			if (m.Msg == 512)
				cursorWait.Enabled = false;
			else
				cursorWait.Enabled = true;
			return false;
		}


	}
}
