using System;

namespace BaseLibNet2020
{
	internal sealed class FunctionConverter
	{
		/// <summary>
		/// A wait cursor, shown while the calling thread is busy; disposing it ends the wait.
		/// </summary>
		internal static IDisposable UncheckDisk()
		{
			return new TeltaZo.CursorWait();
		}
	}
}
