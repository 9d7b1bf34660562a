/*
 * Color editor that shows the chosen color as its background beside an embedded button editor. The
 * embedded button and a right click both open a color dialog. The color is EditValue and
 * DataValue, and bkColor, when not Empty, overrides the background shown. Height is pinned to a
 * standard text editor height, measured once and cached for all instances.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System;
using DevExpress.Utils;

namespace TeltaZo {
    [Description("Provides the color editing feature.")]
    [ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.TextEdit.bmp")]
    [ToolboxItem(true)]
    public partial class ColorEdit : BaseEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent {
        Color clr;
        Color bgclr;
        /// <summary>
        /// Resolves to TeltaZo.ButtonEdit from the same namespace, which takes precedence over the
        /// imported DevExpress type.
        /// </summary>
        ButtonEdit txt;
        static ColorDialog cdlg;
        static int textEditHeight;
        string tableName;
        string name;
        bool required;
        bool _DisableChangedEvent = false;
        public ColorEdit() {
            // Starts as DarkBlue with no override background, so the editor shows DarkBlue until a
            // color is set.
            clr = Color.DarkBlue;
            bgclr = Color.Empty;
            txt = new ButtonEdit();
            txt.Properties.BorderStyle = BorderStyles.Office2003;
            txt.Properties.ButtonsStyle = BorderStyles.Office2003;
            txt.ButtonClick += new ButtonPressedEventHandler(OnButtonClick);
            Controls.AddRange(new Control[] { txt });
            // AutoHeight is off, so the editor does not recalculate the height set from
            // TextEditHeight.
            Properties.AutoHeight = false;
            Height = TextEditHeight;
            Properties.Appearance.Options.UseBackColor = true;
            BorderStyle = BorderStyles.Office2003;
        }
        public Color bkColor {
            get {
                return bgclr;
            }
            set {
                bgclr = value;
                // Shows bgclr if it is set, otherwise clr: with bgclr Empty and clr Red it shows
                // Red; with bgclr White it shows White whatever clr is.
                this.Properties.Appearance.BackColor = Color.Empty.Equals(bgclr) ? clr : bgclr;
                Invalidate();
            }
        }
        public Color color {
            get {
                return clr;
            }
            set {
                clr = value;
                this.Properties.Appearance.BackColor = Color.Empty.Equals(bgclr) ? clr : bgclr;
                Invalidate();
            }
        }
        public override int CalcMinHeight() {
            return TextEditHeight;
        }
        /// <summary>
        /// Forces the height back to TextEditHeight after every fixed-height update.
        /// </summary>
        protected override void UpdateFixedHeight() {
            base.UpdateFixedHeight();
            if (this.Height != TextEditHeight) {
                this.Height = TextEditHeight;
            }
        }
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The inner editor starts at an x equal to its own current height, leaving a square on
            // the left where the color shows. For example, height 20 and width 150 give Left 20
            // and Width 126. Left uses the height from before the reset below.
            txt.Left = txt.Height;
            txt.Width = this.Size.Width - txt.Left - 4;
            txt.Top = 4;
            txt.Height = TextEditHeight;
        }
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
        }
        /// <summary>
        /// The getter always returns a Color; the setter ignores null and otherwise casts, so a
        /// non-Color value throws InvalidCastException.
        /// </summary>
        public override object EditValue {
            get {
                return clr;
            }
            set {
                if (value != null)
                    color = (Color)value;
            }
        }
        /// <summary>
        /// On first use, shows an off-screen form at (-10000,-10000) holding a sample TextEdit,
        /// reads its laid-out height and disposes the form. A measured 0 would leave the cache
        /// unset, so the measurement would repeat.
        /// </summary>
        static int TextEditHeight {
            get {
                if (textEditHeight == 0) {
                    Form frm = new Form();
                    TextEdit txtSample = new TextEdit();
                    frm.Controls.AddRange(new Control[] { txtSample });
                    frm.ShowInTaskbar = false;
                    frm.Location = new Point(-10000, -10000);
                    frm.Size = new Size(100, 0);
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Show();
                    textEditHeight = txtSample.Height;
                    frm.Dispose();
                }
                return textEditHeight;
            }
        }
        public string TableName {
            get { return tableName; }
            set { tableName = value; }
        }
        public string FieldName {
            get { return name; }
            set { name = value; }
        }
        public int MaxLength {
            get {
                return 0;
            }
            set {
            }
        }
        public bool Required {
            get {
                return required;
            }
            set {
                required = value;
            }
        }
        public object DataValue {
            get {
                return this.EditValue;
            }
            set {
                this.EditValue = value;
            }
        }
        public string ControlName {
            get { return SirioControl.GetControlName(this); }
        }
        public Type FieldType {
            get { return typeof(Color); }
        }
        /// <summary>
        /// Explicit IRField setter routes to EditValue, the same as the public DataValue.
        /// </summary>
        object IRField.DataValue {
            set { EditValue = value; }
        }
        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            // A right click opens the dialog, the same as the embedded button.
            if (e.Button == MouseButtons.Right) {
                ShowColorDialog();
            }
        }
        public void SetError() {
        }
        /// <summary>
        /// Goes through EditValue to set Color.Empty; with no bkColor, the background shown becomes
        /// Empty as well.
        /// </summary>
        public void Clear() {
            EditValue = Color.Empty;
        }
        public void SuspendChangedEvent() {
            _DisableChangedEvent = true;
        }
        public void ResumeChangedEvent() {
            _DisableChangedEvent = false;
        }


        bool IRWField.Enabled {
            get {
                return this.Enabled;
            }
            set {
                this.Enabled = value;
            }
        }
        bool IRWField.ReadOnly {
            get {
                return this.Properties.ReadOnly;
            }
        }

        void OnButtonClick(object sender, ButtonPressedEventArgs e) {
            ShowColorDialog();
        }

    }
}
