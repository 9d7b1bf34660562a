using System;

namespace BaseLibNet2020
{
	internal sealed class ImageAttribute
	{
		/// <summary>
		/// The exception's message.
		/// </summary>
		internal static string UncheckDisk(Exception activeManager)
		{
			return activeManager.Message;
		}
	}
}
