/*
 * Declares two sealed classes. TextFileType holds two static readonly fields of its own type, and
 * nothing assigns them, so both are null.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileLoader
	{
		protected internal static readonly TextFileLoader activeManager;
	}
	internal sealed class TextFileType
	{
		internal static readonly TextFileType activeManager;
		protected internal static readonly TextFileType nameHeader;
	}
}
