/*
 * Fills an About window with product and developer text, a grid of translated language names with
 * flags, and an activation page that shows the key state from ClassKey and takes a new key. Every
 * caption comes from LangClass.getTextFromDict, so the strings passed in are dictionary keys
 * rather than display text. The constructor only stores which page to open, and Load themes the
 * form, fills the pages and then selects that page.
 */
using System;
using System.Windows.Forms;


namespace simplechanger {

    public partial class FormAbout : Form {
        AboutEnum startMode;



        public FormAbout(AboutEnum startMode) {
            InitializeComponent();
            this.startMode = startMode;
        }



        private void FormAbout_Load(object sender, EventArgs e) {
            Text = Application.ProductName + " - " + LangClass.getTextFromDict("About");
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);

            aboutPage.Text = LangClass.getTextFromDict("About");
            translatorsPage.Text = LangClass.getTextFromDict("Translators");
            activationPage.Text = LangClass.getTextFromDict("Activation");
            activateButton.Text = LangClass.getTextFromDict("Activate");
            closeButton.Text = LangClass.getTextFromDict("Close");

            lbProduct.Text = Application.ProductName + " " + Application.ProductVersion;
            lbDeveloper.Text = LangClass.getTextFromDict("Developer") + " " + Application.CompanyName;

            showTranslators();
            showState();
            // The enum's numeric value is used as the page index, so AboutEnum's members must
            // follow the page order in tabControl1.
            tabControl1.SelectedIndex = (int)startMode;
        }



        /// <summary>
        /// Adds both columns on every call, so it expects to run once per form: the flag goes in
        /// the 30-pixel image column and the translated name fills the rest.
        /// </summary>
        private void showTranslators() {
            TranslatorStruct[] translators = new TranslatorStruct[] {
                new TranslatorStruct { Language = "German", Flag = Properties.Resources.de },
                new TranslatorStruct { Language = "Spanish", Flag = Properties.Resources.es },
                new TranslatorStruct { Language = "French", Flag = Properties.Resources.fr },
                new TranslatorStruct { Language = "Hungarian", Flag = Properties.Resources.hu },
                new TranslatorStruct { Language = "Italian", Flag = Properties.Resources.it },
                new TranslatorStruct { Language = "Japanese", Flag = Properties.Resources.ja },
                new TranslatorStruct { Language = "Korean", Flag = Properties.Resources.kr },
                new TranslatorStruct { Language = "Dutch", Flag = Properties.Resources.nl },
                new TranslatorStruct { Language = "Polish", Flag = Properties.Resources.pl },
                new TranslatorStruct { Language = "Romanian", Flag = Properties.Resources.ro },
                new TranslatorStruct { Language = "Russian", Flag = Properties.Resources.ru },
                new TranslatorStruct { Language = "Turkish", Flag = Properties.Resources.tr },
                new TranslatorStruct { Language = "SimplifiedChinese", Flag = Properties.Resources.zhcn },
                new TranslatorStruct { Language = "TraditionalChinese", Flag = Properties.Resources.zhtw },
            };

            translatorsGrid.Columns.Add(new DataGridViewImageColumn() { Width = 30 });
            translatorsGrid.Columns.Add(new DataGridViewTextBoxColumn() { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Takes the form's colours as they stand after Load's Theme calls, so cells and the
            // empty area match the form.
            translatorsGrid.DefaultCellStyle.BackColor = BackColor;
            translatorsGrid.DefaultCellStyle.ForeColor = ForeColor;
            translatorsGrid.BackgroundColor = BackColor;

            foreach(TranslatorStruct translator in translators) {
                translatorsGrid.Rows.Add(translator.Flag, LangClass.getTextFromDict(translator.Language));
            }
        }



        /// <summary>
        /// There are three outcomes. If no key is activated, only the NotActivated text is shown. A
        /// key whose keyMaxDays equals sharewareDays.Days counts as a trial, and any other key
        /// counts as activated. Both active cases add the remaining days: with both values at 30
        /// and 12 days left, the label reads translated Trial, 12, translated Day.
        /// </summary>
        private void showState() {
            if(!ClassKey.activated) {
                lbState.Text = LangClass.getTextFromDict("NotActivated");
                return;
            }

            string state = ClassKey.keyStruct.keyMaxDays == ClassKey.sharewareDays.Days ? "Trial" : "ActivatedText";
            lbState.Text = LangClass.getTextFromDict(state) + " " + ClassKey.keyStruct.remainingDays.ToString() + " " + LangClass.getTextFromDict("Day");
        }



        private void activateButton_Click(object sender, EventArgs e) {
            try {
                // The key is trimmed before it is written. On success, checkActivated runs before
                // showState, which reads ClassKey.activated and keyStruct. Exceptions go to
                // FormMessage.ExceptionTextOut instead of leaving the click handler.
                if(ClassKey.writeKeyToRegistry(keyTextBox.Text.Trim())) {
                    ClassKey.checkActivated();
                    showState();
                } else {
                    FormMessage f = new FormMessage(activateButton.Text, LangClass.getTextFromDict("NotActivated"), false, this);
                    f.ShowDialog(this);
                }
            } catch(Exception exc) {
                FormMessage.ExceptionTextOut(exc);
            }
        }

    }
}
