// Stand-in for the DevExpress WinForms suite: the bars' localizer (XtraBars.Localization.BarLocalizer,
// BarString), the bars' customization control (XtraBars.Customization.CustomizationControl) and the
// bar manager's Customize (XtraBars.BarManager), built on Windows Forms. The customization control
// lays out its pages plainly (toolbars, commands, options) and lists nothing: the stand-in manager
// holds no bars or commands. Its Close button closes the window it is shown in. Also
// XtraTabControl's ISupportInitialize.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Customization;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DevExpress.XtraBars.Localization
{
	public enum BarString
	{
	}

	/// <summary>
	/// The bars' texts, and the control that a bar manager's customization shows; the default text
	/// of an id is its name (or number).
	/// </summary>
	public class BarLocalizer
	{
		public static BarLocalizer Active { get; set; } = new BarLocalizer();

		public virtual string GetLocalizedString(BarString id)
		{
			return id.ToString();
		}

		protected internal virtual CustomizationControl CreateCustomizationControl()
		{
			return new CustomizationControl();
		}
	}
}

namespace DevExpress.XtraBars
{
	public partial class BarManager : Component
	{
		/// <summary>
		/// Opens the customization: a tool window showing the control that the active bar
		/// localizer makes.
		/// </summary>
		public void Customize()
		{
			CustomizationControl control = BarLocalizer.Active.CreateCustomizationControl();
			Form form = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, ClientSize = control.Size };
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
		}
	}
}

namespace DevExpress.XtraBars.Customization
{
	/// <summary>
	/// The customization pages with their lists, buttons and options, placed as a derived
	/// control's designer code expects to find them.
	/// </summary>
	public partial class CustomizationControl : XtraUserControl
	{
		protected XtraTabControl tabControl = new XtraTabControl();
		protected XtraTabPage tpToolbars = new XtraTabPage(), tpCommands = new XtraTabPage(), tpOptions = new XtraTabPage();
		protected CheckedListBoxControl toolBarsList = new CheckedListBoxControl();
		protected ListBoxControl lbCategories = new ListBoxControl(), lbCommands = new ListBoxControl();
		protected SimpleButton btClose = new SimpleButton(), btNewBar = new SimpleButton(), btRenameBar = new SimpleButton(),
			btDeleteBar = new SimpleButton(), btResetBar = new SimpleButton(), btOptions_Reset = new SimpleButton(),
			btNBDlgOk = new SimpleButton(), btNBDlgCancel = new SimpleButton();
		protected LabelControl lbToolbarCaption = new LabelControl(), lbCategoriesCaption = new LabelControl(),
			lbCommandsCaption = new LabelControl(), lbDivider3 = new LabelControl(), lbDescCaption = new LabelControl(),
			lbDescription = new LabelControl(), lbOptions_PCaption = new LabelControl(), lbOptions_Other = new LabelControl(),
			lbOptions_MenuAnimation = new LabelControl(), lbNBDlgCaption = new LabelControl();
		protected CheckEdit cbOptionsShowFullMenus = new CheckEdit(), cbOptions_showFullMenusAfterDelay = new CheckEdit(),
			cbOptions_largeIcons = new CheckEdit(), cbOptions_showTips = new CheckEdit(), cbOptions_ShowShortcutInTips = new CheckEdit();
		protected ComboBoxEdit cbOptions_MenuAnimation = new ComboBoxEdit();
		protected TextEdit tbNBDlgName = new TextEdit();
		protected PanelControl pnlNBDlg = new PanelControl { Visible = false };

		public CustomizationControl()
		{
			Size = new Size(400, 340);
			Place(this, tabControl, 4, 4, 392, 300).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Place(this, btClose, 316, 310, 75, 23).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btClose.Click += (s, e) => FindForm()?.Close();
			((TabControl)tabControl).TabPages.AddRange(new TabPage[] { tpToolbars, tpCommands, tpOptions });

			Place(tpToolbars, lbToolbarCaption, 8, 8, 200, 16);
			Place(tpToolbars, pnlNBDlg, 8, 28, 260, 92);
			Place(tpToolbars, toolBarsList, 8, 28, 260, 230);
			Place(tpToolbars, btNewBar, 276, 28, 100, 23);
			Place(tpToolbars, btRenameBar, 276, 56, 100, 23);
			Place(tpToolbars, btDeleteBar, 276, 84, 100, 23);
			Place(tpToolbars, btResetBar, 276, 112, 100, 23);
			Place(pnlNBDlg, lbNBDlgCaption, 8, 8, 240, 16);
			Place(pnlNBDlg, tbNBDlgName, 8, 28, 240, 20);
			Place(pnlNBDlg, btNBDlgOk, 92, 60, 75, 23);
			Place(pnlNBDlg, btNBDlgCancel, 173, 60, 75, 23);

			Place(tpCommands, lbCategoriesCaption, 8, 8, 130, 16);
			Place(tpCommands, lbCategories, 8, 28, 130, 180);
			Place(tpCommands, lbCommandsCaption, 146, 8, 230, 16);
			Place(tpCommands, lbCommands, 146, 28, 230, 180);
			Place(tpCommands, lbDivider3, 8, 214, 368, 2);
			Place(tpCommands, lbDescCaption, 8, 220, 100, 16);
			Place(tpCommands, lbDescription, 8, 238, 368, 32);

			Place(tpOptions, lbOptions_PCaption, 8, 8, 368, 16);
			Place(tpOptions, cbOptionsShowFullMenus, 16, 28, 300, 19);
			Place(tpOptions, cbOptions_showFullMenusAfterDelay, 32, 50, 300, 19);
			Place(tpOptions, btOptions_Reset, 16, 74, 120, 23);
			Place(tpOptions, lbOptions_Other, 8, 110, 368, 16);
			Place(tpOptions, cbOptions_largeIcons, 16, 130, 300, 19);
			Place(tpOptions, cbOptions_showTips, 16, 152, 300, 19);
			Place(tpOptions, cbOptions_ShowShortcutInTips, 32, 174, 300, 19);
			Place(tpOptions, lbOptions_MenuAnimation, 16, 202, 100, 16);
			Place(tpOptions, cbOptions_MenuAnimation, 120, 199, 150, 20);
		}

		static Control Place(Control parent, Control control, int x, int y, int width, int height)
		{
			control.Bounds = new Rectangle(x, y, width, height);
			parent.Controls.Add(control);
			return control;
		}
	}
}

namespace DevExpress.XtraTab
{
	public partial class XtraTabControl : ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}
