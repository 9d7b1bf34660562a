using System.Drawing;
using DevExpress.XtraEditors;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class LineSettings
	{
		/// <summary>
		/// The size of the text as the label shows it in that mode, wrapped at the width where the mode wraps.
		/// </summary>
		internal static Size UncheckDisk(LinkLabelControlViewInfo activeManager, string nameHeader, bool messageToken, LabelAutoSizeMode nodeHeader, int currentCaption)
		{
			return activeManager.CalcTextSize(nameHeader, messageToken, nodeHeader, currentCaption);
		}
	}
}
