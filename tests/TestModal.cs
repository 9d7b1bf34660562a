using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace BaseLibNet2020.Tests
{
	/// <summary>
	/// Works a modal window from a timer: once a modal form shows, act gets it and should close it
	/// (through its buttons or Close); a form still open 10 s later is closed, so no test hangs.
	/// </summary>
	internal static class TestModal
	{
		internal static T Run<T>(Func<T> show, Action<System.Windows.Forms.Form> act)
		{
			Exception error = null;
			bool acted = false;
			Stopwatch watch = Stopwatch.StartNew();
			using (Timer timer = new Timer { Interval = 50 }) {
				timer.Tick += (s, e) => {
					System.Windows.Forms.Form dialog = Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (dialog == null) return;
					if (acted || watch.Elapsed.TotalSeconds > 10) {
						if (watch.Elapsed.TotalSeconds > 10) dialog.Close();
						return;
					}
					acted = true;
					try {
						act(dialog);
					} catch (Exception ex) {
						error = ex;
						dialog.Close();
					}
				};
				timer.Start();
				T result = show();
				if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
				Xunit.Assert.True(acted, "no modal window was shown");
				return result;
			}
		}
	}
}
