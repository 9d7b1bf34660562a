// Stand-in for the DevExpress WinForms suite: XtraEditors.XtraUserControl, XtraEditors.PanelControl
// (with DevExpress.XtraEditors.Controls.BorderStyles), Utils.AppearanceObject and LookAndFeel.UserLookAndFeel, built on
// Windows Forms. Only the members the library calls; the look stays that of Windows Forms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public partial class UserLookAndFeel
	{
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}
}

namespace DevExpress.Utils
{
	public partial class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
	}

	public partial class AppearanceObject
	{
		public Color BackColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}
}

namespace DevExpress.XtraEditors
{
	public partial class XtraUserControl : UserControl
	{
	}

	/// <summary>A Panel; BorderStyles.NoBorder gives no border, the other styles a single line.</summary>
	public partial class PanelControl : Panel, ISupportInitialize
	{
		private DevExpress.XtraEditors.Controls.BorderStyles borderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

		public PanelControl()
		{
			base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
		public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}
