/*
 * Shows a themed modal message with a bold title and either Yes/No or OK buttons, sizes itself to
 * the text, and centers over an owner form when one is given. ExceptionTextOut uses it to report
 * an exception and offer to copy its details.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace simplechanger {

    public partial class FormMessage : Form {
        Form ownerForm;



        public FormMessage(string title, string text, bool yesNo, Form owner = null) {
            InitializeComponent();
            lbTitle.Text = title;
            lbText.Text = text;
            // The buttons carry DialogResult values, so a click closes the dialog with Yes, No or
            // OK.
            yesButton.Visible = yesNo;
            noButton.Visible = yesNo;
            okButton.Visible = !yesNo;
            ownerForm = owner;
        }



        private void FormMessage_Load(object sender, EventArgs e) {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            lbTitle.Font = new Font(lbTitle.Font, FontStyle.Bold);
            Theme.setForm(this);
            LangClass.applyLangDict(this);

            Size textSize = lbText.GetPreferredSize(new Size(560, 0));
            // Text wraps at 560 wide; the width is the wider of text and title plus 30, but at
            // least 320, so text 400 and title 200 give 430.
            ClientSize = new Size(Math.Max(320, Math.Max(textSize.Width, lbTitle.PreferredWidth) + 30), textSize.Height + lbTitle.Height + buttonPanel.Height + 30);
            centerOwner();
        }



        private void centerOwner() {
            if(ownerForm == null) {
                return;
            }

            StartPosition = FormStartPosition.Manual;
            // Runs after the resize so Width and Height are final; without an owner the designer's
            // CenterParent stays.
            Location = new Point(ownerForm.Location.X + ownerForm.Width / 2 - Width / 2, ownerForm.Location.Y + ownerForm.Height / 2 - Height / 2);
        }



        public static void ExceptionTextOut(Exception exc) {
            string text = exc.Message + Environment.NewLine + Environment.NewLine + LangClass.getTextFromDict("CopyInfoClipboard");
            FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("ErrorText"), text, true);

            if(formMessage.ShowDialog() == DialogResult.Yes) {
                // Yes copies exc.ToString(), which includes the stack trace, not just the message.
                Clipboard.SetText(exc.ToString());
            }
            formMessage.Dispose();
        }

    }
}
