/*
 * Supplies the text the link label actually draws, with each parsed link's markup swapped for
 * replacement text chosen by the link's state. It also opens up the base class's measuring and
 * string layout so the control can size itself and hit-test links.
 */
using System.Collections.Generic;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using BaseLibNet2020;

namespace TeltaZo {
    public class LinkLabelControlViewInfo : LabelControlViewInfo {
        public LinkLabelControlViewInfo(BaseStyleControl control)
            : base(control) {
        }
        public override string DisplayText {
            get {
                string displayText = base.DisplayText;

                if(this.OwnerControl.Links != null) {
                    List<LinkData>.Enumerator enumerator = this.OwnerControl.Links.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            LinkData item = enumerator.Current;
                            // The selected state takes precedence over Visited, and each branch
                            // replaces every occurrence of that link's opening sequence, so two
                            // links with the same target show the same styling.
                            if (item == this.OwnerControl.SelectedLink)
                            {
                                displayText = displayText.Replace(string.Concat(AddinStream.UncheckDisk(2193), item.Link, AddinStream.UncheckDisk(1304)), AddinStream.UncheckDisk(2259));
                            }
                            else if (item.Visited) { displayText = displayText.Replace(string.Concat(AddinStream.UncheckDisk(2193), item.Link, AddinStream.UncheckDisk(1304)), AddinStream.UncheckDisk(2288)); }
                            else { displayText = displayText.Replace(string.Concat(AddinStream.UncheckDisk(2193), item.Link, AddinStream.UncheckDisk(1304)), AddinStream.UncheckDisk(2329)); }
                            // Replace changes every close marker at once, so only the first pass
                            // through the loop has an effect here.
                            displayText = displayText.Replace(AddinStream.UncheckDisk(2206), AddinStream.UncheckDisk(2360));
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }

                return displayText;
            }
        }
        public LinkLabelControl OwnerControl {
            get { return (LinkLabelControl)((BaseStyleControlViewInfo)this).OwnerControl; }
        }

        /// <summary>
        /// Makes the protected base measurement callable from LinkLabelControl.GetPreferredSize.
        /// </summary>
        public Size CalcTextSize(string text, bool useHotkeyPrefix, LabelAutoSizeMode mode, int predWidth) {
            return base.CalcTextSize(text, useHotkeyPrefix, mode, predWidth);
        }

        protected internal StringInfo StringInfo {
            get { return base.StringInfo; }
            set { base.StringInfo = value; }
        }
    }
}
