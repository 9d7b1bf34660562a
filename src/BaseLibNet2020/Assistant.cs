/*
 * Casts the argument to a DevExpress BarItemLink; null passes, other types throw.
 */
using DevExpress.XtraBars;

namespace BaseLibNet2020
{
	internal sealed class Assistant
	{
		internal static BarItemLink UncheckDisk(object activeManager)
		{
			return (BarItemLink)activeManager;
		}
	}
}
