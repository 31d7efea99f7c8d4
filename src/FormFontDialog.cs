/*
 * Lets the user pick a font family, whole point size and bold flag, shows the choice live in a
 * sample text box, and returns it through Tag on OK. Load fills every control before setting
 * initOk, so change events raised during setup do nothing; after that each change rebuilds the
 * sample font. The all-fonts choice and the sample text are kept in application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace simplechanger {

    public partial class FormFontDialog : Form {
        Font startFont = ClassFontChange.defaultFont;
        Font sampleFont;
        bool initOk;

        static Properties.Settings savedSettings = Properties.Settings.Default;



        public FormFontDialog() {
            InitializeComponent();
        }



        public FormFontDialog(Font font) : this() {
            startFont = font;
        }



        private void FormFontDialog_Load(object sender, EventArgs e) {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.applyLangDict(this);

            sizeUpDown.Minimum = ClassFontChange.minFontSize;
            sizeUpDown.Maximum = ClassFontChange.maxFontSize;
            // Rounds the start size to whole points and clamps it into the allowed range; 10.5
            // points becomes 10, since Math.Round rounds halves to even.
            sizeUpDown.Value = Math.Max(sizeUpDown.Minimum, Math.Min(sizeUpDown.Maximum, (int)Math.Round(startFont.SizeInPoints)));
            boldCheckBox.Checked = startFont.Bold;
            allFontsCheckBox.Checked = savedSettings.allFonts;
            sampleTextBox.Text = savedSettings.sampleText;
            fillFontList(startFont.Name);
            initOk = true;
            showSample();
        }



        private void fillFontList(string selectedName) {
            fontListBox.Items.Clear();

            foreach(FontFamily family in FontFamily.Families) {
                if(fontListBox.Items.Contains(family.Name)) {
                    continue;
                }

                // Without all fonts, only families with both a regular and a bold face are listed,
                // so the bold check box applies to each listed font.
                if(savedSettings.allFonts || (family.IsStyleAvailable(FontStyle.Regular) && family.IsStyleAvailable(FontStyle.Bold))) {
                    fontListBox.Items.Add(family.Name);
                }
            }

            // A name not in the list leaves nothing selected, and getSelectedFont then falls back
            // to the start font's name.
            fontListBox.SelectedItem = selectedName;
        }



        private Font getSelectedFont() {
            string name = fontListBox.SelectedItem == null ? startFont.Name : fontListBox.SelectedItem.ToString();
            FontStyle style = boldCheckBox.Checked ? FontStyle.Bold : FontStyle.Regular;
            return new Font(name, (float)sizeUpDown.Value, style, GraphicsUnit.Point);
        }



        private void showSample() {
            if(!initOk) {
                return;
            }

            Font oldSampleFont = sampleFont;
            sampleFont = getSelectedFont();
            sampleTextBox.Font = sampleFont;
            // The old font is disposed only after the text box holds the new one.
            oldSampleFont?.Dispose();
        }



        private void fontChanged(object sender, EventArgs e) {
            showSample();
        }



        private void allFontsCheckBox_CheckedChanged(object sender, EventArgs e) {
            if(!initOk) {
                return;
            }

            savedSettings.allFonts = allFontsCheckBox.Checked;
            savedSettings.Save();
            fillFontList(getSelectedFont().Name);
        }



        private void okButton_Click(object sender, EventArgs e) {
            // The caller reads the chosen Font from Tag; setting DialogResult closes the modal
            // dialog.
            Tag = getSelectedFont();
            DialogResult = DialogResult.OK;
        }



        private void FormFontDialog_FormClosed(object sender, FormClosedEventArgs e) {
            // Runs on every close, Cancel included, so edited sample text is kept either way.
            savedSettings.sampleText = sampleTextBox.Text;
            savedSettings.Save();
        }

    }
}
