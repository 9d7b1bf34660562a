/*
 * Declares one sealed class whose only member is a static self-typed field.
 */
namespace BaseLibNet2020
{
	internal sealed class TemplateSite
	{
		internal static readonly TemplateSite activeManager;
	}
}
