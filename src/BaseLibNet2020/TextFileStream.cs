/*
 * Declares one sealed class with only a static readonly self-typed field.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileStream
	{
		protected internal static readonly TextFileStream activeManager;
	}
}
