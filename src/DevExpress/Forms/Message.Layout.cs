namespace DevExpress.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The layout that the form's designer kept in its resources, under the controls' names. Those
    /// names are hidden strings, so the resources (Message.resx) hold no entries, and the layout is
    /// written here plainly: the picture, caption and text at the top, the button row under them,
    /// then the details memo and the panel under it, which ShowMessage collapses (ButtonDetails_Click
    /// takes 144 px off the form). The designer's texts are hidden strings too and stay unset.
    /// </summary>
    public partial class Message
    {
        private void LayoutControls()
        {
            this.ClientSize = new Size(360, 260);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 76;
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picture.Bounds = new Rectangle(12, 12, 32, 32);
            this.picture.SizeMode = PictureBoxSizeMode.CenterImage;
            this.labelCaption.Location = new Point(56, 12);
            this.labelText.Location = new Point(56, 36);
            this.labelCaption.AutoSize = true;
            // The text is wrapped at 480 px and the label takes the height that its lines need.
            this.labelText.TextChanged += (s, e) => this.labelText.Size = TextRenderer.MeasureText(this.labelText.Text, this.labelText.Font, new Size(480, int.MaxValue), TextFormatFlags.WordBreak);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 40;
            this.buttonDetails.Bounds = new Rectangle(273, 8, 75, 23);
            this.buttonDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chekEdit.Location = new Point(12, 10);
            this.chekEdit.Visible = false;
            this.textBox.Bounds = new Rectangle(12, 116, 336, 100);
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMessage.Bounds = new Rectangle(0, 224, 360, 36);
            this.panelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonOk.Bounds = new Rectangle(198, 6, 75, 23);
            this.buttonCancel.Bounds = new Rectangle(273, 6, 75, 23);
            this.buttonOk.Anchor = this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }
    }
}
