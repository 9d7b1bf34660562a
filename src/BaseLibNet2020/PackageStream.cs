using AppleUtil;

namespace BaseLibNet2020
{
	internal sealed class PackageStream
	{
		/// <summary>
		/// The decimals left once the scale is applied.
		/// </summary>
		internal static int UncheckDisk(int activeManager, double nameHeader, bool messageToken)
		{
			return NumberUti.countDecimals(activeManager, nameHeader, messageToken);
		}
	}
}
