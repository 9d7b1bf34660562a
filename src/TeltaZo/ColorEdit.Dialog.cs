using System.Windows.Forms;

namespace TeltaZo {
    public partial class ColorEdit {
        /// <summary>
        /// Opens the shared colour dialog on the current colour; OK makes the chosen colour the
        /// editor value, Cancel keeps it.
        /// </summary>
        public void ShowColorDialog() {
            if (cdlg == null)
                cdlg = new ColorDialog();
            cdlg.Color = clr;
            if (cdlg.ShowDialog(this) == DialogResult.OK)
                EditValue = cdlg.Color;
        }
    }
}
