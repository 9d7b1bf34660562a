using System.Windows.Forms;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class PcitureConverter
	{
		/// <summary>
		/// The parent; null before the control is placed.
		/// </summary>
		internal static Control BuildQueue(AutoFieldsControl activeManager)
		{
			return activeManager.Parent;
		}

		/// <summary>
		/// The parent; null at the top of the chain.
		/// </summary>
		internal static Control UncheckDisk(Control activeManager)
		{
			return activeManager.Parent;
		}
	}
}
