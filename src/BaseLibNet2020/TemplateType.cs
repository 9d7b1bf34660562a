/*
 * Declares one sealed class holding a single static readonly self-typed field.
 */
namespace BaseLibNet2020
{
	internal sealed class TemplateType
	{
		internal static readonly TemplateType activeManager;
	}
}
