namespace BaseLibNet2020
{
	/// <summary>
	/// Only static state, so the class is never instantiated here.
	/// </summary>
	internal sealed class TemplateType
	{
		/// <summary>
		/// Always null, because it is readonly and nothing assigns it.
		/// </summary>
		internal static readonly TemplateType activeManager;
		/// <summary>
		/// The width of one column.
		/// </summary>
		internal static int UncheckDisk(TeltaZo.AutoFieldsControl activeManager)
		{
			return activeManager.widthBlock;
		}
	}
}
