/*
 * Declares two sealed classes. Each holds a static self-typed field, and nothing assigns either
 * field, so both stay null.
 */
namespace BaseLibNet2020
{
	internal sealed class TemplateService
	{
		internal static readonly TemplateService activeManager;
	}
	internal sealed class TemplateSettings
	{
		protected internal static readonly TemplateSettings activeManager;
	}
}
