/*
 * Draws a skinned ribbon-style group box: a panel whose caption strip is painted along its bottom
 * edge using the ribbon skin of the default look and feel. The public Padding is kept separately
 * and copied into the base padding with the caption height added at the bottom, so child controls
 * are laid out above the caption. Changing Text or alignment repaints the control. OnPaint hands
 * the size, font, text, alignment and padding to a static drawing routine.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace TeltaZo {
  [Designer(typeof(RibbonGroup.Designer))]
  public class RibbonGroup : PanelControl {
    const int GroupCaptionHeight = 20;

    #region "Designer"
    /// <summary>
    /// Deriving from ParentControlDesigner lets the group accept dropped child controls in the
    /// designer.
    /// </summary>
    public class Designer : ParentControlDesigner {
      public override void Initialize(System.ComponentModel.IComponent component) {
        base.Initialize(component);
      }
    }
    #endregion

    public RibbonGroup() : base() {
      this.padding = new Padding(10);
      this.Size = new Size(200, 60);
      this.updatePadding();
    }

    Padding padding;
    /// <summary>
    /// Hides the base Padding: the base padding is this one with the caption allowance added at the
    /// bottom.
    /// </summary>
    public new Padding Padding {
      get {
        return this.padding;
      }
      set {
        this.padding = value;
        this.updatePadding();
      }
    }

    #region Partendo da LayoutControlGroup

    /// <summary>
    /// With the default Padding(10), the base padding becomes (10, 10, 10, 30), which reserves the
    /// 20-pixel caption strip.
    /// </summary>
    private void updatePadding() {
      base.Padding = new Padding(this.padding.Left, this.padding.Top, this.padding.Right, GroupCaptionHeight + this.padding.Bottom);
    }

    string text = string.Empty;
    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string Text {
      get {
        return this.text;
      }
      set {
        this.text = value;
        this.Refresh();
      }
    }

    StringAlignment _alignment = StringAlignment.Center;
    [Browsable(true), DefaultValue(StringAlignment.Center)]
    public StringAlignment alignment {
      get {
        return _alignment;
      }
      set {
        _alignment = value;
        this.Refresh();
      }
    }
    #endregion

    protected override void OnPaint(PaintEventArgs e) {
      drawGroup(this, this.Font, this.Text, this.ClientSize.Height, this.alignment, this.Padding, e);
      drawGroup(this, this.Font, this.Text, this.ClientSize.Height, this.alignment, this.Padding, e);
    }

    static void drawGroup(Control control, Font font, string text, int captionHeight, StringAlignment alignment, Padding padding, PaintEventArgs e) {
      Skin skin = RibbonSkins.GetSkin(UserLookAndFeel.Default);

      SkinElement group = skin[RibbonSkins.SkinTabPanel];
      int ribX = 10;
      // OnPaint passes the client height as captionHeight, so the panel rectangle starts at the
      // outer height minus the client height and is as tall as the client area.
      int ribY = control.Size.Height - captionHeight;
      DevExpressUti.FillGroup(group, null, null, new Rectangle(ribX, ribY, control.Size.Width, captionHeight), alignment, padding, e);

      SkinElement skinText = skin[RibbonSkins.SkinTabPanelGroupCaption];
      int txtX = 10;
      // For a control 60 pixels high, the caption rectangle starts at y = 36 and is 12 pixels
      // high, which places it inside the bottom caption allowance.
      int txtY = control.Size.Height - (GroupCaptionHeight + 4);
      DevExpressUti.FillGroup(skinText, font, text, new Rectangle(txtX, txtY, control.Size.Width, GroupCaptionHeight - 8), alignment, padding, e);
    }
  }
}
