// Stand-in for the DevExpress WinForms suite: XtraEditors.LabelControl and LabelAutoSizeMode,
// built on Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }

	/// <summary>
	/// Transparent label whose font and text alignment follow its Appearance; it sizes itself to
	/// its text unless AutoSizeMode is None.
	/// </summary>
	public partial class LabelControl : Label
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		LabelAutoSizeMode autoSizeMode;

		public LabelControl()
		{
			appearance.Changed += (s, e) => ApplyAppearance();
			AutoSize = true;
			BackColor = Color.Transparent;
		}

		public AppearanceObject Appearance => appearance;

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set
			{
				autoSizeMode = value;
				AutoSize = value != LabelAutoSizeMode.None;
			}
		}

		void ApplyAppearance()
		{
			Font = appearance.Font;
			int row = appearance.TextOptions.VAlignment == VertAlignment.Center ? 1 : appearance.TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 0;
			int col = appearance.TextOptions.HAlignment == HorzAlignment.Center ? 1 : appearance.TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
			// ContentAlignment values run TopLeft = 1 … BottomRight = 1024, one bit per cell.
			TextAlign = (ContentAlignment)(1 << (row * 4 + col));
		}
	}
}
