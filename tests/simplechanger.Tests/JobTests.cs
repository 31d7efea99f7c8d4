/*
 * Drives each job of the program through the one shared main window that App starts. xUnit builds
 * a fresh instance per test, and its constructor reimports the WindowMetrics defaults and reloads
 * both pages, so every test starts from the same values. All interaction runs inside app.Ui on the
 * UI thread. The dialogs a job opens are modal, so each answer is registered with App.Answer or
 * AnswerMessage before the click that opens the dialog, and its timer acts while the dialog's loop
 * runs. Tests that change the trial record, language or terms put them back in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using simplechanger.Properties;
using Xunit;

namespace simplechanger.Tests {
    // One test a job, through Form1's own menus and buttons, on the WindowMetrics defaults.
    [Collection("App")]
    public class JobTests {
        readonly App app;
        readonly Form1 form;

        /// <summary>
        /// Runs before every test: the registry goes back to the defaults, and both pages are
        /// reloaded from it, so no row starts marked.
        /// </summary>
        public JobTests(App app) {
            this.app = app;
            form = app.Form;
            App.ImportDefaults();
            app.Ui(() => {
                // Switches to the fonts page first, so each test starts on it.
                Click("fontsMenu");
                Click("reloadFontsMenu");
                Click("reloadOthersMenu");
            });
        }

        void Click(string name) {
            App.Click(form, name);
        }

        /// <summary>
        /// Each row's link label shows the text that getFontFullName makes, for example "DejaVu
        /// Serif, 12pt, Bold".
        /// </summary>
        static string[] Rows() {
            return Form1.panelStructArray.Select(ps => ps.LinkLabel.Text).ToArray();
        }

        /// <summary>
        /// A row counts as changed when its picture box is red. The tests treat that colour as the
        /// mark for a value that differs from what was last loaded.
        /// </summary>
        bool[] Marked() {
            return Form1.panelStructArray.Select(ps => ps.PictureBox.BackColor == Color.Red).ToArray();
        }

        /// <summary>
        /// otherStructArray is private, so it is read by reflection. The tests use index 2 as
        /// MenuHeight.
        /// </summary>
        object[] Others() {
            return App.Get<Array>(form, "otherStructArray").Cast<object>().ToArray();
        }

        NumericUpDown Other(int row) {
            return App.Get<NumericUpDown>(Others()[row], "UpDown");
        }

        /// <summary>
        /// Builds the registry bytes for a font, the same way the program writes them, so a test
        /// can plant a font directly in WindowMetrics.
        /// </summary>
        static byte[] Logfont(string face, int size, FontStyle style) {
            LOGFONT lf = new LOGFONT();
            new Font(face, size, style, GraphicsUnit.Point).ToLogFont(lf);
            return ClassFontChange.logfontToByteArray(lf);
        }

        // Answers the next FormMessage with the named button; the box returned gets its "title: text".
        static string[] AnswerMessage(string button) {
            // A one-slot array, so the timer callback can fill in the text after this method has
            // already returned. The text can only be read after the Ui call that opened the box
            // has ended.
            string[] message = new string[1];
            App.Answer<FormMessage>(m => {
                message[0] = App.Get<Label>(m, "lbTitle").Text + ": " + App.Get<Label>(m, "lbText").Text;
                App.Click(m, button);
            });
            return message;
        }

        [Fact]
        public void StartShowsWindowMetricsAndBacksThemUp() {
            // The defaults give every row 9pt. The six others read 75, 75, 19, 22, 17, 17, each
            // within the range shown on its label.
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 9pt", row));
            Assert.Equal(new[] { 75, 75, 19, 22, 17, 17 }, app.Ui(() => Others().Select(os => (int)App.Get<NumericUpDown>(os, "UpDown").Value).ToArray()));
            Assert.Equal(new[] { "40 - 180", "40 - 180", "10 - 90", "10 - 90", "10 - 100", "10 - 100" }, app.Ui(() => Others().Select(os => App.Get<Label>(os, "RangeLabel").Text).ToArray()));
            Assert.Equal(2, app.Ui(() => App.Get<MenuStrip>(form, "menuStrip1").Items.OfType<ToolStripSeparator>().Count()));

            // Starting the program backs up WindowMetrics under SOFTWARE\Pridevex\WindowMetrics.
            // It also exports a .reg file next to the program. Both hold the raw registry strings,
            // for example MenuHeight "-285".
            using (RegistryKey backup = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Pridevex\WindowMetrics")) {
                Assert.Equal("-285", backup.GetValue("MenuHeight"));
                Assert.Equal(App.WindowMetrics("MenuFont"), backup.GetValue("MenuFont"));
            }
            string exported = File.ReadAllText(Path.Combine(Application.StartupPath, "WindowMetrics.reg"));
            Assert.Contains(@"[HKEY_CURRENT_USER\Control Panel\Desktop\WindowMetrics]", exported);
            Assert.Contains("\"MenuHeight\"=\"-285\"", exported);
        }

        [Fact]
        public void FontDialogChangesOneRow() {
            app.Ui(() => {
                // The answer must be registered first, because Raise opens the dialog modally and
                // only returns after okButton closes it.
                App.Answer<FormFontDialog>(d => {
                    App.Get<ListBox>(d, "fontListBox").SelectedItem = "DejaVu Serif";
                    App.Get<NumericUpDown>(d, "sizeUpDown").Value = 12;
                    App.Get<CheckBox>(d, "boldCheckBox").Checked = true;
                    // The sample text box must already use the face picked in the list before OK
                    // is pressed.
                    Assert.Equal("DejaVu Serif", App.Get<TextBox>(d, "sampleTextBox").Font.Name);
                    App.Click(d, "okButton");
                });
                // OnClick is protected, so it is called through Raise, as a mouse click on the
                // row's link would.
                App.Raise(Form1.panelStructArray[1].LinkLabel, "OnClick");
            });
            Assert.Equal("DejaVu Serif, 12pt, Bold", app.Ui(() => Rows()[1]));
            // Only row 1, the one edited, is marked.
            Assert.Equal(new[] { false, true, false, false, false, false }, app.Ui(() => Marked()));
        }

        [Fact]
        public void StatusBarButtonsChangeAllFontsWithinBounds() {
            app.Ui(() => Click("toolStripIncrease"));
            // One increase takes every row from 9pt to 10pt and marks them all.
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 10pt", row));
            Assert.All(app.Ui(() => Marked()), Assert.True);

            app.Ui(() => { for (int i = 0; i < 5; i++) Click("toolStripDecrease"); });
            // Five decreases from 10pt stop at 7pt rather than 5pt, so 7pt is the floor.
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 7pt", row));

            app.Ui(() => { for (int i = 0; i < 30; i++) Click("toolStripIncrease"); });
            // Thirty increases from 7pt stop at 32pt rather than 37pt, so 32pt is the ceiling.
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 32pt", row));

            // Bold toggles: one click adds it to every row, and a second click takes it off again.
            app.Ui(() => Click("toolStripBold"));
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 32pt, Bold", row));
            app.Ui(() => Click("toolStripBold"));
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 32pt", row));
        }

        [Fact]
        public void CopyPastesOneRowAndAll() {
            // Row 0 (CaptionFont) gets a font that differs from the defaults, to serve as the copy
            // source.
            App.SetWindowMetrics("CaptionFont", Logfont("DejaVu Serif", 12, FontStyle.Bold));
            app.Ui(() => {
                Click("reloadFontsMenu");
                ToolStripMenuItem copy = App.Get<ToolStripMenuItem>(form, "copyMenu");
                ToolStripMenuItem paste = App.Get<ToolStripMenuItem>(form, "pasteMenu");
                // Copy item 0 takes row 0. Paste item 2 sets row 2 only. The last paste item sets
                // every row.
                copy.DropDownItems[0].PerformClick();
                paste.ShowDropDown();
                paste.DropDownItems[2].PerformClick();
                Assert.Equal(new[] { false, false, true, false, false, false }, Marked());
                paste.ShowDropDown();
                paste.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
            });
            Assert.All(app.Ui(() => Rows()), row => Assert.Equal("DejaVu Serif, 12pt, Bold", row));
            // Row 0 stays unmarked because it already matches the registry. The five rows it was
            // pasted into are marked.
            Assert.Equal(new[] { false, true, true, true, true, true }, app.Ui(() => Marked()));

            // the copied row changed afterwards leaves the pasted rows as they were
            app.Ui(() => {
                App.Answer<FormFontDialog>(d => {
                    App.Get<ListBox>(d, "fontListBox").SelectedItem = "DejaVu Sans Mono";
                    App.Click(d, "okButton");
                });
                App.Raise(Form1.panelStructArray[0].LinkLabel, "OnClick");
                // Applying asks for confirmation, and its yes answer is queued before applyMenu is
                // clicked.
                AnswerMessage("yesButton");
                Click("applyMenu");
            });
            // Reads the face name from the LOGFONTW bytes: 32 UTF-16 characters (64 bytes)
            // starting at offset 28, with the trailing NULs trimmed.
            Func<string, string> face = name => Encoding.Unicode.GetString((byte[])App.WindowMetrics(name), 28, 64).TrimEnd('\0');
            Assert.Equal("DejaVu Sans Mono", face("CaptionFont"));
            // MessageFont keeps DejaVu Serif after row 0 changed, so paste stored its own copy of
            // the font rather than a link to row 0.
            Assert.Equal("DejaVu Serif", face("MessageFont"));
        }

        [Fact]
        public void OthersMarksAChangedMetric() {
            Func<bool> marked = () => App.Get<PictureBox>(Others()[2], "PictureBox").BackColor == Color.Red;
            app.Ui(() => Click("othersMenu"));
            app.Ui(() => Other(2).Value = 20);
            Assert.True(app.Ui(marked));
            // Setting the value back to 19, the value loaded from the registry, clears the mark
            // again.
            app.Ui(() => Other(2).Value = 19);
            Assert.False(app.Ui(marked));
        }

        [Fact]
        public void ApplyWritesChangesInWindowsFormat() {
            // With nothing changed, apply shows only an OK box whose text contains "No change".
            string[] message = app.Ui(() => { string[] answered = AnswerMessage("okButton"); Click("applyMenu"); return answered; });
            Assert.Contains("No change", message[0]);

            byte[] before = (byte[])App.WindowMetrics("MenuFont");
            app.Ui(() => {
                Click("toolStripIncrease");
                Other(2).Value = 20;
                AnswerMessage("yesButton");
                Click("applyMenu");
            });
            byte[] menuFont = (byte[])App.WindowMetrics("MenuFont");
            Assert.NotEqual(before, menuFont);
            // The LOGFONTW offsets are used here: height is at 0, weight at 16, and the face name
            // runs from 28 over 64 bytes, 92 bytes in all.
            Assert.Equal(92, menuFont.Length);
            Assert.Equal(-13, BitConverter.ToInt32(menuFont, 0));
            Assert.Equal(400, BitConverter.ToInt32(menuFont, 16));
            Assert.Equal(app.Ui(() => Form1.panelStructArray[1].Font.Name), Encoding.Unicode.GetString(menuFont, 28, 64).TrimEnd('\0'));
            // The pairs in these tests (19 and -285, 20 and -300, 17 and -255) all fit the value
            // times -15.
            Assert.Equal("-300", App.WindowMetrics("MenuHeight"));
            Assert.Equal("-255", App.WindowMetrics("ScrollWidth"));
        }

        [Fact]
        public void ExpiredTrialRestoresTheBackupAtStartAndAppliesNothing() {
            byte[] trial = App.TrialRecord();
            // panelStructArray is static and shared with the second Form1, so it is saved here and
            // put back in finally.
            PanelStruct[] rows = Form1.panelStructArray;
            App.SetWindowMetrics("MenuHeight", "-600");
            // The trial ends two days ago, so the new window starts without activation.
            ClassKey.writeExpiryDate(DateTime.Now.AddDays(-2), 31);
            try {
                app.Ui(() => {
                    ClassKey.activated = false;
                    Form1 second = new Form1();
                    // Showing the window runs its start-up, and Hide keeps it off screen. The
                    // start-up disables apply and writes the backup back, so -600 turns into -285.
                    second.Show();
                    second.Hide();
                    Assert.False(App.Get<ToolStripMenuItem>(second, "applyMenu").Enabled);
                    Assert.Equal("-285", App.WindowMetrics("MenuHeight"));

                    App.Get<NumericUpDown>(App.Get<Array>(second, "otherStructArray").GetValue(2), "UpDown").Value = 40;
                    // The click handler is called directly, because the menu item is disabled.
                    // Even with MenuHeight set to 40, nothing is written.
                    App.Call(second, "applyMenu_Click", null, EventArgs.Empty);
                    Assert.Equal("-285", App.WindowMetrics("MenuHeight"));
                });
            } finally {
                App.TrialRecord(trial);
                // Putting the saved record back must make the trial count as activated again for
                // the tests that follow.
                Assert.True(ClassKey.checkActivated());
                Form1.panelStructArray = rows;
            }
        }

        [Fact]
        public void ReloadReadsFontsAndOthersFromTheRegistry() {
            App.SetWindowMetrics("MenuFont", Logfont("DejaVu Serif", 12, FontStyle.Bold));
            App.SetWindowMetrics("MenuHeight", "-300");
            app.Ui(() => Click("reloadFontsMenu"));
            Assert.Equal("DejaVu Serif, 12pt, Bold", app.Ui(() => Rows()[1]));
            // Reloading takes the registry as the new baseline, so the changed MenuFont shows
            // without a mark.
            Assert.DoesNotContain(true, app.Ui(() => Marked()));

            app.Ui(() => { Click("othersMenu"); Click("reloadOthersMenu"); });
            Assert.Equal(20, app.Ui(() => Other(2).Value));

            // with no WindowMetrics key, both pages fall back to the defaults
            Registry.CurrentUser.DeleteSubKeyTree(ClassFontChange.srcPath);
            app.Ui(() => { Click("reloadOthersMenu"); Click("fontsMenu"); Click("reloadFontsMenu"); });
            Assert.Equal(19, app.Ui(() => Other(2).Value));
            // Both pages fall back: MenuHeight to 19 and the font rows to
            // ClassFontChange.defaultFont.
            Assert.Equal(ClassFontChange.getFontFullName(ClassFontChange.defaultFont), app.Ui(() => Rows()[1]));
        }

        [Fact]
        public void ExportThenImportRestoresTheSettings() {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sfc");
            app.Ui(() => {
                Click("toolStripIncrease");
                Other(2).Value = 20;
                AnswerMessage("yesButton");
                // Export asks a question and then opens a save dialog, so both answers are queued
                // before the click.
                App.AnswerFile(file);
                Click("exportMenu");
            });
            XElement root = XDocument.Load(file).Root;
            Assert.Equal("SimpleSystemFontChanger", root.Name.LocalName);
            // The .sfc file is XML. Each font is stored as "face,size,style", where 0 is the plain
            // style, and each other value as its shown number.
            Assert.Equal(app.Ui(() => Form1.panelStructArray[1].Font.Name) + ",10,0", root.Element("fonts").Element("MenuFont").Value);
            Assert.Equal("20", root.Element("others").Element("MenuHeight").Value);

            // Reloading undoes the changes, so the import below has something to restore.
            app.Ui(() => { Click("reloadFontsMenu"); Click("othersMenu"); Click("reloadOthersMenu"); Click("fontsMenu"); });
            app.Ui(() => { App.AnswerFile(file); Click("importMenu"); });
            Assert.All(app.Ui(() => Rows()), row => Assert.EndsWith(", 10pt", row));
            // Every row is marked after the import, because the imported values differ from the
            // registry.
            Assert.All(app.Ui(() => Marked()), Assert.True);
            Assert.Equal(20, app.Ui(() => Other(2).Value));
        }

        [Fact]
        public void RestoreWritesTheBackupBack() {
            App.SetWindowMetrics("MenuHeight", "-600");
            // The restore asks "Are you sure?" first. Yes writes the backed-up -285 over the -600
            // planted above.
            string[] question = app.Ui(() => { string[] answered = AnswerMessage("yesButton"); Click("restoreFontsAndRestartMenu"); return answered; });
            Assert.Equal("Are you sure?: Restore Fonts and Restart PC", question[0]);
            Assert.Equal("-285", App.WindowMetrics("MenuHeight"));
        }

        [Fact]
        public void SaveGenericRestoreFileWritesTheRegText() {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".reg");
            app.Ui(() => { App.AnswerFile(file); Click("saveGenericMenu"); });
            byte[] bytes = File.ReadAllBytes(file);
            // The file starts with the UTF-16 little-endian byte order mark, FF FE, and holds
            // exactly the resource text.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            Assert.Equal(Resources.WindowMetrics_20H2_ENG, File.ReadAllText(file));
        }

        [Fact]
        public void LanguageSwitchesToGermanBackAndToCustom() {
            app.Ui(() => Click("germanMenu"));
            Assert.Equal("Schriftarten", app.Ui(() => App.Get<ToolStripMenuItem>(form, "fontsMenu").Text));
            Assert.Equal("Titelleiste", app.Ui(() => Form1.panelStructArray[0].Label.Text));
            Assert.Equal((int)LanguagesEnum.German, Settings.Default.currentLanguage);

            app.Ui(() => Click("englishMenu"));
            Assert.Equal("Fonts", app.Ui(() => App.Get<ToolStripMenuItem>(form, "fontsMenu").Text));
            Assert.Equal("Title bar", app.Ui(() => Form1.panelStructArray[0].Label.Text));

            // The custom language reads "key = text" lines from languageFileFullPath. Here only
            // fontsMenu is given.
            File.WriteAllText(LangClass.languageFileFullPath, "fontsMenu = Eigene Schriften" + Environment.NewLine);
            try {
                app.Ui(() => Click("customMenu"));
                Assert.Equal("Eigene Schriften", app.Ui(() => App.Get<ToolStripMenuItem>(form, "fontsMenu").Text));
                Assert.Equal((int)LanguagesEnum.Custom, Settings.Default.currentLanguage);
            } finally {
                // Goes back to English before the file is deleted, so later tests see the English
                // texts.
                app.Ui(() => Click("englishMenu"));
                File.Delete(LangClass.languageFileFullPath);
            }
        }

        [Fact]
        public void TranslateWindowEditsAndAppliesTheCustomLanguage() {
            app.Ui(() => Click("englishMenu"));
            // The custom language then starts without a file of its own.
            File.Delete(LangClass.languageFileFullPath);
            app.Ui(() => Click("customMenu"));
            string refused = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            string accepted = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(refused, "viewMenu = Ansicht");
            File.WriteAllText(accepted, "restoreFontsAndRestartMenu = Wiederherstellen" + Environment.NewLine + "fontsMenu = Fonts2");
            string filtered = null, refusedImport = null, acceptedImport = null;

            try {
                app.Ui(() => {
                    App.Answer<FormTranslate>(t => {
                        DataGridView grid = App.Get<DataGridView>(t, "dataGridView1");
                        // Rows are found by the key kept in the Tag of column 1. Column 2 holds
                        // the text that is edited.
                        Func<string, DataGridViewRow> row = key => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Tag == key);
                        Func<int> visible = () => grid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible);
                        int total = grid.Rows.Count;

                        Thread.Sleep(1100);
                        // The base menu fills column 2 from the German texts.
                        App.Get<ToolStripMenuItem>(t, "baseMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Name == "germanMenu").PerformClick();
                        Assert.Equal("Schriftarten", row("fontsMenu").Cells[2].Value);

                        grid.CurrentCell = row("editMenu").Cells[2];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = "Editieren";
                        grid.EndEdit();
                        // An edited row shows the greensignal image in column 0, and saving is
                        // enabled.
                        Assert.Same(Resources.greensignal.GetType(), row("editMenu").Cells[0].Value.GetType());
                        Assert.True(App.Get<ToolStripMenuItem>(t, "saveAndApplyMenu").Enabled);

                        App.Get<ToolStripTextBox>(t, "toolStripTextBox1").Text = "Editieren";
                        filtered = App.Get<ToolStripStatusLabel>(t, "lbNumber").Text;
                        // Rows whose columns 1 and 2 differ count as edited. The edited and
                        // original filters must split the rows between them, and "all" must show
                        // every row.
                        int edited = grid.Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells[1].Value != (string)r.Cells[2].Value);
                        App.Get<ToolStripMenuItem>(t, "editedMenu").PerformClick();
                        Assert.Equal(edited, visible());
                        App.Get<ToolStripMenuItem>(t, "originalMenu").PerformClick();
                        Assert.Equal(total - edited, visible());
                        App.Get<ToolStripMenuItem>(t, "allMenu").PerformClick();
                        Assert.Equal(total, visible());

                        // The one-line file is expected to be refused as "Not recognized". The
                        // two-line file is expected to report "Imported: 1".
                        App.AnswerFile(refused);
                        App.Click(t, "importMenu");
                        refusedImport = App.Get<ToolStripStatusLabel>(t, "lbId").Text;
                        App.AnswerFile(accepted);
                        App.Click(t, "importMenu");
                        acceptedImport = App.Get<ToolStripStatusLabel>(t, "lbId").Text;

                        Thread.Sleep(1100);
                        App.Click(t, "saveMenu");
                        // Saving writes the file and disables save until the next edit.
                        Assert.False(App.Get<ToolStripMenuItem>(t, "saveMenu").Enabled);
                        Assert.Contains("editMenu = Editieren", File.ReadAllText(LangClass.languageFileFullPath));

                        grid.CurrentCell = row("viewMenu").Cells[2];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = "Sicht";
                        grid.EndEdit();
                        Thread.Sleep(1100);
                        App.Click(t, "saveAndApplyMenu");
                    });
                    Click("translateMenu");
                });

                Assert.Equal("1", filtered.Split('/')[1]);
                Assert.Equal("Not recognized", refusedImport);
                Assert.Equal("Imported: 1", acceptedImport);
                // The main window takes the edited and imported texts after save and apply.
                // fontsMenu keeps the German text, even though the accepted file listed Fonts2 for
                // it.
                Assert.Equal("Sicht", app.Ui(() => App.Get<ToolStripMenuItem>(form, "viewMenu").Text));
                Assert.Equal("Wiederherstellen", app.Ui(() => App.Get<ToolStripMenuItem>(form, "restoreFontsAndRestartMenu").Text));
                Assert.Equal("Schriftarten", app.Ui(() => App.Get<ToolStripMenuItem>(form, "fontsMenu").Text));
            } finally {
                app.Ui(() => Click("englishMenu"));
            }
        }

        [Fact]
        public void ViewSettingsPreviewAndThemeAreSaved() {
            string[] preview = null;
            app.Ui(() => {
                App.Answer<FormPreviewFonts>(p => {
                    FlowLayoutPanel panel = App.Get<FlowLayoutPanel>(p, "previewLayoutPanel");
                    // Preview control 3 uses row 1's font, and its label is control 2.
                    Assert.Equal(Form1.panelStructArray[1].Font, panel.Controls[3].Font);
                    App.Get<CheckBox>(p, "showFontNameCheckBox").Checked = true;
                    preview = panel.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    p.Close();
                });
                Click("previewFontsMenu");
            });
            // With showFontNameCheckBox ticked, the 12 controls show each row's label followed by
            // its full font name, and the setting is stored.
            Assert.Equal(12, preview.Length);
            Assert.Equal(app.Ui(() => Form1.panelStructArray[1].Label.Text), preview[2]);
            Assert.Equal(app.Ui(() => Rows()[1]), preview[3]);
            Assert.True(Settings.Default.previewShowFontName);

            app.Ui(() => Click("darkThemeMenu"));
            Assert.True(Settings.Default.darkTheme);
            Assert.Equal(Theme.backColorDark, app.Ui(() => form.BackColor));
            app.Ui(() => Click("darkThemeMenu"));
            Assert.Equal(Theme.backColorLight, app.Ui(() => form.BackColor));

            // Restart mode is stored as 1 for the Windows mode and 0 for the default mode.
            app.Ui(() => Click("windowsRestartModeMenu"));
            Assert.Equal(1, Settings.Default.restartMode);
            app.Ui(() => Click("defaultRestartModeMenu"));
            Assert.Equal(0, Settings.Default.restartMode);

            bool originalName = Settings.Default.originalName;
            app.Ui(() => Click("originalNameMenu"));
            Assert.NotEqual(originalName, Settings.Default.originalName);
            // Saving the size stores the window's current size in Settings.Default.formSize.
            app.Ui(() => Click("saveSizeMenu"));
            Assert.Equal(app.Ui(() => form.Size), Settings.Default.formSize);
        }

        [Fact]
        public void AboutRefusesAWrongKeyAndKeepsTheTrial() {
            byte[] trial = App.TrialRecord();
            string[] states = new string[2];
            string[] refusal = null;
            app.Ui(() => {
                App.Answer<FormAbout>(a => {
                    App.Get<TabControl>(a, "tabControl1").SelectedIndex = (int)AboutEnum.Activation;
                    states[0] = App.Get<Label>(a, "lbState").Text;
                    // The last group is too short for a valid key, so activation is refused.
                    App.Get<TextBox>(a, "keyTextBox").Text = "MEJYB-RFXKH-AUPDC-ZNGLT-MEJY";
                    refusal = AnswerMessage("okButton");
                    App.Click(a, "activateButton");
                    states[1] = App.Get<Label>(a, "lbState").Text;
                    a.Close();
                });
                Click("aboutMenu");
            });
            Assert.Equal("Trial: 31 Day(s)", states[0]);
            Assert.Equal(states[0], states[1]);
            Assert.Equal("Activate: Not activated", refusal[0]);
            // A refused key must leave the trial record untouched, with the same bytes, 31 days
            // and activation still true.
            Assert.Equal(trial, App.TrialRecord());
            Assert.True(ClassKey.activated);
        }

        [Fact]
        public void TermsDeclineLeavesThemUnacceptedAndAcceptAcceptsThem() {
            try {
                foreach (string button in new[] { "declineButton", "acceptButton" }) {
                    // Each pass resets accept and then shows the terms window modally, answered by
                    // one of its two buttons.
                    Settings.Default.accept = false;
                    app.Ui(() => {
                        App.Answer<FormAccept>(f => {
                            Assert.Contains("at your own risk", App.Get<TextBox>(f, "termsTextBox").Text);
                            App.Click(f, button);
                        });
                        new FormAccept().ShowDialog();
                    });
                    Assert.Equal(button == "acceptButton", Settings.Default.accept);
                }
            } finally {
                // Restored, so the terms count as accepted when later tests run.
                Settings.Default.accept = true;
            }
        }
    }
}
