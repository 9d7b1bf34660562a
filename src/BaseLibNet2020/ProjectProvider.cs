using System;

namespace BaseLibNet2020
{
	internal sealed class ProjectProvider
	{
		/// <summary>
		/// A new exception carrying the message, for the caller to throw; a null message gets the default text.
		/// </summary>
		internal static Exception UncheckDisk(string activeManager)
		{
			return new Exception(activeManager);
		}
	}
}
