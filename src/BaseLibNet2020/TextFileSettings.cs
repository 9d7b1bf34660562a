/*
 * Declares three sealed classes, each with a single static readonly field of its own type that no
 * code here assigns, so it stays null.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileService
	{
		internal static readonly TextFileService activeManager;
	}
	internal sealed class TextFileSettings
	{
		protected internal static readonly TextFileSettings activeManager;
	}
	internal sealed class TextFileSite
	{
		protected internal static readonly TextFileSite activeManager;
	}
}
