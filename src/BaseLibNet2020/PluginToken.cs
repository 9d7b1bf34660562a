using System;

namespace BaseLibNet2020
{
	internal sealed class PluginToken
	{
		/// <summary>
		/// The handle of the message dialog's type.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(DevExpress.Forms.Message).TypeHandle;
		}
	}
}
