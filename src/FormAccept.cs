/*
 * Shows the terms of use from a resource and, once accepted, saves that choice in the settings and
 * closes with OK.
 */
using System;
using System.Windows.Forms;


namespace simplechanger {

    public partial class FormAccept : Form {

        public FormAccept() {
            InitializeComponent();
        }



        private void FormAccept_Load(object sender, EventArgs e) {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            // Splits on both CRLF and LF, so the resource may use either line ending, then puts
            // the caret at the start with nothing selected.
            termsTextBox.Lines = Properties.Resources.termofuse.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            termsTextBox.Select(0, 0);
        }



        private void acceptButton_Click(object sender, EventArgs e) {
            Properties.Settings.Default.accept = true;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

    }
}
