/*
 * Acts as its own handler, so Start and Finish run on the worker thread, joining its input state
 * to that of the thread that built the object and later parting them.
 */
using System;
using System.Runtime.InteropServices;

namespace TeltaZo {
	public class StThreadAttachedDelayedCallback : StDelayedCallback, IDelayedCallbackHandler {
		[DllImport("USER32.DLL")]
		private static extern uint AttachThreadInput(uint idAttach, uint idAttachTo, bool attach);

		[DllImport("KERNEL32.DLL")]
		private static extern uint GetCurrentThreadId();

		public StThreadAttachedDelayedCallback(TimeSpan delay, bool enabled) {
			ownerThreadId = GetCurrentThreadId();
			Init(this, delay, enabled);
		}
		/// <summary>
		/// Starts disabled, so nothing fires until Enabled is set.
		/// </summary>
		public StThreadAttachedDelayedCallback(TimeSpan delay) : this(delay, false) {
		}

		public virtual void Start() {
			workerThreadId = GetCurrentThreadId();
			uint success = AttachThreadInput(workerThreadId, ownerThreadId, true);
		}

		public virtual void Finish() {
			uint success = AttachThreadInput(workerThreadId, ownerThreadId, false);
		}

		private uint ownerThreadId;
		private uint workerThreadId;
	}
}
