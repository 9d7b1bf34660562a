using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ConnectionScope
	{
		/// <summary>
		/// Draws the text inside the panel's padding, aligned left, centred or right (Near, Center, Far).
		/// </summary>
		internal static void UncheckDisk(PanelControl activeManager, Font nameHeader, string messageToken, StringAlignment nodeHeader, Padding currentCaption, PaintEventArgs urlHeader)
		{
			TextRenderer.DrawText(urlHeader.Graphics, messageToken, nameHeader, new Rectangle(currentCaption.Left, currentCaption.Top, activeManager.Width - currentCaption.Horizontal, activeManager.Height - currentCaption.Vertical), activeManager.ForeColor, (TextFormatFlags)nodeHeader | TextFormatFlags.VerticalCenter);
		}
	}
}
