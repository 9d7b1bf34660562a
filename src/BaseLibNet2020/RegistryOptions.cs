using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class RegistryOptions
	{
		/// <summary>
		/// Shows the dialog as an error with the given buttons and gives the pressed button's result.
		/// </summary>
		internal static DialogResult UncheckDisk(DevExpress.Forms.Message activeManager, string nameHeader, string messageToken, List<DevExpress.Forms.Message.Button> nodeHeader, int currentCaption, int urlHeader, int activeColor, Icon urlPosition)
		{
			return activeManager.Error(nameHeader, messageToken, nodeHeader, currentCaption, urlHeader, activeColor, urlPosition);
		}
	}
}
