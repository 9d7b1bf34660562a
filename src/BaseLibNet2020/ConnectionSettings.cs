/*
 * Wraps the codec array's length in a UIntPtr; a null array throws.
 */
using System;
using System.Drawing.Imaging;

namespace BaseLibNet2020
{
	internal sealed class ConnectionSettings
	{
		internal static UIntPtr UncheckDisk(ImageCodecInfo[] activeManager)
		{
			return new UIntPtr((uint)activeManager.Length);
		}
	}
}
