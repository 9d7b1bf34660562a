/*
 * Builds a small fixed-size modal dialog that has a prompt label, one text editor, and OK and
 * Cancel buttons, and returns what the user typed. Each shorter static Show overload fills in
 * defaults and passes on to the five-argument one. That overload creates a fresh instance, sets
 * the prompt, title and position, shows the form modally, and disposes it after the answer is
 * read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeltaZo
{

    public class XtraInputBox
    {
        XtraForm form;
        SimpleButton cancelButton;
        DevExpress.XtraEditors.TextEdit mainEditor;
        DevExpress.XtraEditors.LabelControl promptLabel;
        SimpleButton okButton;

        public XtraInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the controls by hand at fixed pixel positions. OK is the form's accept button, so
        /// Enter confirms, and Cancel is its cancel button, so Escape cancels.
        /// </summary>
        private void InitializeComponent()
        {
            form = new XtraForm();

            mainEditor = new DevExpress.XtraEditors.TextEdit();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            promptLabel = new DevExpress.XtraEditors.LabelControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)mainEditor.Properties).BeginInit();
            form.SuspendLayout();

            // mainEditor
            mainEditor.Location = new System.Drawing.Point(8, 36);
            mainEditor.Name = "mainEditor";
            mainEditor.Size = new System.Drawing.Size(292, 20); 
            mainEditor.TabIndex = 1;
            mainEditor.Text = string.Empty;

            // okButton
            // 
            okButton.Location = new System.Drawing.Point(141, 69);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.Click += new System.EventHandler(okButton_Click);
            
            // promptLabel
            // 
            promptLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            promptLabel.Location = new System.Drawing.Point(8, 8);
            promptLabel.Name = "promptLabel";
            promptLabel.Size = new System.Drawing.Size(292, 20);
            promptLabel.TabIndex = 0;
            promptLabel.Text = "Prompt";
            //
            // cancelButton
            //
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(223, 69);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);

            // form
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            form.ClientSize = new System.Drawing.Size(307, 100);
            form.Controls.Add(this.promptLabel);
            form.Controls.Add(this.cancelButton);
            form.Controls.Add(this.okButton);
            form.Controls.Add(this.mainEditor);
            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            form.IconOptions.ShowIcon = false;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Name = "form";
            form.ShowInTaskbar = false;
            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            
            ((System.ComponentModel.ISupportInitialize)mainEditor.Properties).EndInit();
            form.ResumeLayout(false);
            form.PerformLayout();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            form.DialogResult = DialogResult.Cancel;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and ShowDialog then returns OK.
            form.DialogResult = DialogResult.OK;
        }

        public static string Show(string prompt)
        {
            return Show(prompt, String.Empty);
        }

        public static string Show(string prompt, string title)
        {
            return Show(prompt, title, "");
        }

        public static string Show(string prompt, string title, string defaultResponse)
        {
            return Show(prompt, title, defaultResponse, -1);
        }

        public static string Show(string prompt, string title, string defaultResponse, int xPos)
        {
            return Show(prompt, title, defaultResponse, xPos, -1);
        }

        public static string Show(string prompt, string title, string defaultResponse, int xPos, int yPos)
        {
            XtraInputBox dlg = new XtraInputBox();
 
            dlg.promptLabel.Text = prompt;
            dlg.form.Text = title;
            // The shorter overloads pass -1 for any coordinate not given; with none given the
            // dialog is centred on its parent, else it is placed at the location.
            dlg.form.Location = new Point(xPos, yPos);
            if (xPos != -1 || yPos != -1)
                dlg.form.StartPosition = FormStartPosition.Manual;

            // Cancel, Escape or closing the window returns defaultResponse; the editor is not
            // prefilled with it. The form is disposed once the answer is read.
            using (dlg.form)
            {
                if (dlg.form.ShowDialog() != DialogResult.OK)
                {
                    return defaultResponse;
                }

                // An empty editor returns an empty string, not defaultResponse.
                return dlg.mainEditor.Text;
            }
        }
    }
}
