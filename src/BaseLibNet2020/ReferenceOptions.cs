using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ReferenceOptions
	{
		/// <summary>
		/// New arguments with empty accept and reject sets and no object.
		/// </summary>
		internal static AutoFieldsControl.OnInitArgs UncheckDisk()
		{
			return new AutoFieldsControl.OnInitArgs();
		}
	}
}
