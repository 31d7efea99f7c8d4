/*
 * Lists each entry of Form1.panelStructArray as a caption label followed by a sample label drawn
 * in that entry's font. A check box, saved in settings, switches the sample between the font's
 * full name and the saved sample text and rebuilds the rows.
 */
using System;
using System.Windows.Forms;


namespace simplechanger {

    public partial class FormPreviewFonts : Form {

        static Properties.Settings savedSettings = Properties.Settings.Default;



        public FormPreviewFonts() {
            InitializeComponent();
        }



        private void FormPreviewFonts_Load(object sender, EventArgs e) {
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            showFontNameCheckBox.Checked = savedSettings.previewShowFontName;
            showRows();
        }



        private void showRows() {
            // Walks backward because disposing a control removes it from the collection, which
            // would shift forward indices.
            for(int i = previewLayoutPanel.Controls.Count - 1; i >= 0; i--) {
                previewLayoutPanel.Controls[i].Dispose();
            }
            previewLayoutPanel.Controls.Clear();

            foreach(PanelStruct ps in Form1.panelStructArray) {
                Label nameLabel = new Label();
                nameLabel.AutoSize = true;
                nameLabel.Margin = new Padding(10, 10, 0, 0);
                nameLabel.Text = ps.Label.Text;
                previewLayoutPanel.Controls.Add(nameLabel);

                Label sampleLabel = new Label();
                sampleLabel.AutoSize = true;
                sampleLabel.Margin = new Padding(20, 0, 0, 0);
                sampleLabel.Font = ps.Font;
                sampleLabel.Text = savedSettings.previewShowFontName ? ClassFontChange.getFontFullName(ps.Font) : savedSettings.sampleText;
                previewLayoutPanel.Controls.Add(sampleLabel);
            }

            // Applied after the rows are added so the new labels get the theme too.
            Theme.setAllControls(previewLayoutPanel);
        }



        private void showFontNameCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Saved at once so the choice also holds the next time the form opens.
            savedSettings.previewShowFontName = showFontNameCheckBox.Checked;
            savedSettings.Save();
            showRows();
        }

    }
}
