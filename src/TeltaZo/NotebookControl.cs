/*
 * Tab control that, when first created at run time, opens on the first page, drops its borders
 * and, unless ShowBorders is set, switches to a flat look painted in the skin's control colour.
 * ShowBorders is read only once, in OnCreateControl, so it must be set before the control is
 * created; changing it later has no effect.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraTab;
using DevExpress.XtraLayout;

namespace TeltaZo {
    public class NotebookControl : DevExpress.XtraTab.XtraTabControl {
        private bool _showBorders;

        public NotebookControl() : base(){
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("TeltaZo")]
        public bool ShowBorders {
            get { return _showBorders; }
            set{
                _showBorders = value;
            }
        }

        protected override void OnCreateControl() {
            // In the designer the stock tab look is kept; everything below runs only at run time.
            base.OnCreateControl();

            if (DesignMode)
                return;

            // Page 0 is selected on every creation, whatever page the designer last left selected.
            this.SelectedTabPageIndex = 0;
            // Borders are removed whatever ShowBorders holds; the flag only decides the flat look
            // and the background painting.
            this.BorderStyle = BorderStyles.NoBorder;
            this.BorderStylePage = BorderStyles.NoBorder;
            if (!ShowBorders) {
                this.LookAndFeel.Style = LookAndFeelStyle.Flat;
                this.LookAndFeel.UseDefaultLookAndFeel = false;
                this.ShowHeaderFocus = DefaultBoolean.False;
                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                // One brush is shared by every page and layout paint handler, and released with
                // the control.
                SolidBrush bkgBrush = new SolidBrush(skin.TranslateColor(SystemColors.Control));
                this.Disposed += delegate { bkgBrush.Dispose(); };
                // Only pages and LayoutControls present at creation get the paint handlers; pages
                // added later keep the default background.
                foreach(XtraTabPage tp in TabPages){
                    tp.Paint += delegate (object sender, PaintEventArgs e){
                        e.Graphics.FillRectangle(bkgBrush, e.ClipRectangle);
                    };
                    // Each LayoutControl found on the page gets the same flat style and the same
                    // brush as the page itself.
                    foreach (LayoutControl lc in ControlUti.ControlsOfType<LayoutControl>(tp)){
                        lc.LookAndFeel.Style = LookAndFeelStyle.Flat;
                        lc.LookAndFeel.UseDefaultLookAndFeel = false;

                        lc.Paint += delegate (object sender, PaintEventArgs e){
                            e.Graphics.FillRectangle(bkgBrush, e.ClipRectangle);
                        };
                    }
                }
            }
        }
    }
}
