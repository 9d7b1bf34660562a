/*
 * Declares one sealed class whose sole member is a static self-typed field.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileTree
	{
		internal static readonly TextFileTree activeManager;
	}
}
