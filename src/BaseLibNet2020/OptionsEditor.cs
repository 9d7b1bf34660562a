using AppleUtil;

namespace BaseLibNet2020
{
	internal sealed class OptionsEditor
	{
		/// <summary>
		/// True for the 'not given' marker, Int32.MaxValue.
		/// </summary>
		internal static bool UncheckDisk(int activeManager)
		{
			return NumberUti.isNull(activeManager);
		}
	}
}
