/*
 * Draws a caption over a WinForms progress bar. After the base window procedure handles a message,
 * one configured message id triggers drawing, and the text is used as a format string whose
 * argument is the progress fraction times a configured factor. Setting the text refreshes the
 * control so that the caption is redrawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BaseLibNet2020;

namespace TeltaZo {
    public class ProgressBarWithCaption : ProgressBar
    {
        private String m_text;
        private static Int32 pad;
        public ProgressBarWithCaption() : base()
        {}

        public String text
        {
            get { return m_text; }
            set
            {
                m_text = value;
                this.Refresh();
            }
        }

        public double valuePerc
        {
            // Divides Value by Maximum alone, so the result spans 0 to 1 only when Minimum is
            // zero.
            get { return (double)this.Value / this.Maximum; }
            // Maps a fraction onto Minimum..Maximum and adds a configured offset before truncating
            // to int: with a range of 0..200, a fraction of 0.5 gives 100 plus the offset. The
            // result goes to MathUti.Range with both bounds.
            set { this.Value = MathUti.Range((int)(this.Minimum + (int)((value * (this.Maximum - this.Minimum)) + ConfigStream.ub(6000))), this.Minimum, this.Maximum); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == ConfigStream.UncheckDisk(6008))
            {
                if (string.IsNullOrEmpty(this.text) == false)
                {
                    TextFormatFlags flags = (TextFormatFlags)ConfigStream.UncheckDisk(6012);
                    Graphics graphics = Graphics.FromHwnd(this.Handle);
                    // The graphics object, brush and font are released even if drawing throws.
                    try
                    {
                        graphics.SmoothingMode = (SmoothingMode)ConfigStream.UncheckDisk(6016);

                        SolidBrush brush = new SolidBrush(this.ForeColor);
                        try
                        {
                            // Braces in the caption that do not form a valid placeholder make
                            // string.Format throw, and that exception leaves WndProc. The text is
                            // drawn in black across the full client size.
                            using (Font font = new Font(AddinStream.UncheckDisk(2385), Convert.ToSingle(ConfigStream.ub(6028)), (FontStyle)ConfigStream.UncheckDisk(6036)))
                                TextRenderer.DrawText(graphics, string.Format(this.text, (object)(this.valuePerc * ConfigStream.ub(6020))), font, new Rectangle(ConfigStream.UncheckDisk(6040), ConfigStream.UncheckDisk(6044), this.Width, this.Height), Color.Black, flags);
                            return;
                        }
                        finally
                        {
                            if (brush != null)
                            {
                                brush.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (graphics != null)
                        {
                            graphics.Dispose();
                        }
                    }
                }
            }
        }
    }
}
