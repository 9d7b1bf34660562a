/*
 * Declares three sealed classes with no instance members. Each holds one static readonly field of
 * its own type, and nothing assigns it, so it stays null.
 */
namespace BaseLibNet2020
{
	internal sealed class TemplateSet
	{
		protected internal static readonly TemplateSet activeManager;
	}
	internal sealed class TemplateStream
	{
		protected internal static readonly TemplateStream activeManager;
	}
	internal sealed class TemplateTable
	{
		protected internal static readonly TemplateTable activeManager;
	}
}
