using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class QueueQueue
	{
		/// <summary>
		/// The control's name.
		/// </summary>
		internal static void BuildQueue(Control activeManager, string nameHeader)
		{
			activeManager.Name = nameHeader;
		}
		/// <summary>
		/// The control's name.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, string nameHeader)
		{
			activeManager.Name = nameHeader;
		}
	}
}
