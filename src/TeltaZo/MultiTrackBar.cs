/*
 * Owner-drawn control that holds a numeric range in Min, Max, Steps and Increment, and paints a
 * skin-coloured box crossed by two diagonals. The Min and Max setters bound each value against the
 * other and repaint on change, while Steps and Increment are only stored. A static helper paints a
 * group caption over any control's client area using the navigation-pane caption skin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Plot2014;

namespace TeltaZo {
    public class MultiTrackBar : Control {
        /// <summary>
        /// The constructor sets the defaults: range 0 to 100, steps 20, increment 10.
        /// </summary>
        double minimum, maximum, steps, increment;

        public MultiTrackBar(){
            minimum = 0;
            maximum = 100;
            steps = 20;
            increment = 10;
            // With double buffering and user painting, OnPaint draws each frame off-screen before
            // it is shown.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            BackColor = SystemColors.Control;
        }

        [Browsable(true)]
        public double Min {
            get { return minimum; }
            set {
                // The bounds passed to MathUti.Range are 0 and the maximum in force at that
                // moment, so the order in which Min and Max are assigned changes the stored
                // result.
                minimum = MathUti.Range<double>(value, 0, maximum);
                Invalidate();
            }
        }

        [Browsable(true)]
        public double Max {
            get { return maximum; }
            set {
                // Max never goes below Min: with Min at 20, setting Max to 5 stores 20.
                maximum = Math.Max(Min, value);
                Invalidate();
            }
        }

        [Browsable(true)]
        public double Steps {
            get { return steps; }
            // Unlike Min and Max, this setter does not call Invalidate, so changing Steps or
            // Increment does not repaint.
            set { steps = value; }
        }

        [Browsable(true)]
        public double Increment {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// Pubblica un CreateParams che permette di avere la trasparenza dei label
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // ORing 0x20 into ExStyle keeps every style the base set and adds only that bit.
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        /// <summary>
        /// Disegna il controllo
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            SkinElement skinTrackBarTrack = EditorsSkins.GetSkin(UserLookAndFeel.Default)[EditorsSkins.SkinTrackBarTrack];
            // PlotGraphics wraps the paint Graphics with the control's size, and the finally block
            // disposes the wrapper even if a drawing call throws.
            PlotGraphics g = new PlotGraphics(e.Graphics, Width, Height);
            try {
                g.Pen.Color = skinTrackBarTrack.Color.BackColor;
                g.Rectangle(0, 0, Width, Height, true); // drawing track interior
                g.Pen.Color = skinTrackBarTrack.Color.ForeColor;
                // Two corner-to-corner lines go over the filled box: top-left to bottom-right in
                // the skin's fore colour, then bottom-left to top-right in black.
                g.MoveTo(0, 0);
                g.LineTo(Width, Height);
                g.Pen.Color = Color.Black;
                g.MoveTo(0, Height);
                g.LineTo(Width, 0);
            } finally { if (g != null) g.Dispose(); }
        }

        /// <summary>
        /// Riempie un gruppo box
        /// </summary>
        /// <param name="c"></param>
        /// <param name="font"></param>
        /// <param name="text"></param>
        /// <param name="alignment"></param>
        /// <param name="padding"></param>
        /// <param name="e"></param>
        public static void FillGroup(Control c, Font font, string text, StringAlignment alignment, Padding padding, PaintEventArgs e) {
            SkinElement caption = NavPaneSkins.GetSkin(UserLookAndFeel.Default)[NavPaneSkins.SkinCaption];
            // A null font falls back to the control's own font.
            Font f = (font == null) ? c.Font : font;
            int x = 0;
            int y = 0;
            int clientW = c.ClientSize.Width;
            int clientH = c.ClientSize.Height;
            // The rectangle covers the whole client area from the origin, and the control's own
            // Padding is not read; only the padding argument is passed on.
            Rectangle rect = new Rectangle(x, y, clientW, clientH);
            DevExpressUti.FillGroup(caption, f, text, rect, alignment, padding, e);
        }
    }
}
