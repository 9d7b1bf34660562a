/*
 * Declares three sealed classes whose only members are static readonly fields of their own type,
 * each left null.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileSet
	{
		internal static readonly TextFileSet activeManager;
	}
	internal sealed class TextFileTable
	{
		internal static readonly TextFileTable activeManager;
	}
	internal sealed class TextFileToken
	{
		internal static readonly TextFileToken activeManager;
	}
}
