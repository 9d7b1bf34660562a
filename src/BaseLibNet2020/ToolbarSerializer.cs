/*
 * Declares two sealed classes, each holding one null static self-typed field.
 */
namespace BaseLibNet2020
{
	internal sealed class ToolbarInfo
	{
		internal static readonly ToolbarInfo activeManager;
	}
	internal sealed class ToolbarSerializer
	{
		internal static readonly ToolbarSerializer activeManager;
	}
}
