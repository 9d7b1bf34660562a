using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BaseLibNet2020;

namespace TeltaZo {
    /// <summary>
    /// Progress bar that draws a caption over itself after the normal paint.
    /// </summary>
    public class ProgressBarWithCaption : ProgressBar
    {
        private String m_text;
        private static Int32 pad;
        public ProgressBarWithCaption() : base()
        {}

        /// <summary>
        /// Setting the caption triggers the call below, so the new text is shown.
        /// </summary>
        public String text
        {
            get { return m_text; }
            set
            {
                m_text = value;
                PcitureResolver.UncheckDisk(this);
            }
        }

        /// <summary>
        /// Fraction of the maximum, for example 25 out of 100 gives 0.25. The getter divides by the
        /// maximum alone and ignores the minimum.
        /// </summary>
        public double valuePerc
        {
            get { return (double)ToolbarLayout.UncheckDisk(this) / AddinType.UncheckDisk(this); }
            // Maps the fraction onto the range from minimum to maximum, adds a constant and clamps
            // the result. For example, 0.5 over 0 to 200 gives 100 plus the constant.
            set { QueueSerializer.UncheckDisk(this, MathUti.Range((int)(FileHelper.UncheckDisk(this) + (int)((value * (AddinType.UncheckDisk(this) - FileHelper.UncheckDisk(this))) + ConfigStream.ub(6000))), FileHelper.UncheckDisk(this), AddinType.UncheckDisk(this))); }
        }

        protected override void WndProc(ref Message m)
        {
            // The base handling runs first, so the caption is drawn over the bar's own painting.
            base.WndProc(ref m);

            if (ActivityProvider.UncheckDisk(ref m) == ConfigStream.UncheckDisk(6008))
            {
                // Nothing is drawn when this check holds, so the bar shows no caption then.
                if (ClientAttribute.UncheckDisk(ImageTable.UncheckDisk(this)) == false)
                {
                    TextFormatFlags txttoFlag = (TextFormatFlags)ConfigStream.UncheckDisk(6012);
                    Graphics graphics = ActivityConverter.UncheckDisk(WindowConverter.UncheckDisk(this));
                    // The graphics object, brush and font are released even if drawing throws.
                    try
                    {
                        MemoryResolver.UncheckDisk(graphics, (SmoothingMode)ConfigStream.UncheckDisk(6016));

                        SolidBrush brush = BookmarkDesigner.UncheckDisk(Disk.UncheckDisk(this));
                        try
                        {
                            using (Font font = ActionLayout.UncheckDisk(AddinStream.UncheckDisk(2385), DomainType.UncheckDisk(ConfigStream.ub(6028)), (FontStyle)ConfigStream.UncheckDisk(6036)))
                                QueueService.UncheckDisk(graphics, DockingPaneInvoker.UncheckDisk(ImageTable.UncheckDisk(this), (((object)(Symbol.UncheckDisk(this) * ConfigStream.ub(6020))))), font, new Rectangle(ConfigStream.UncheckDisk(6040), ConfigStream.UncheckDisk(6044), SelectionConverter.UncheckDisk(this), ImageContext.BuildQueue(this)), AddinLoader.UncheckDisk(), txttoFlag);
                            return;
                        }
                        finally
                        {
                            if (brush != null)
                            {
                                DeviceList.UncheckDisk(brush);
                            }
                        }
                    }
                    finally
                    {
                        if (graphics != null)
                        {
                            DeviceList.UncheckDisk(graphics);
                        }
                    }
                }
            }
        }
    }
}
