/*
 * Lets the user edit a per-key translation table in a three-column grid: a status image, the
 * read-only original text (its key kept in the cell Tag) and the editable translation. Rows come
 * from DictClass.langDictOrig and are then overlaid with "key = value" lines from the language
 * file, a built-in resource or an import file. Every change runs checkRows to recolor the status
 * images and enables Save, and Save and Apply too while the current language setting is Custom.
 * Saving writes every key back in dictionary order after renaming the existing file with its
 * last-write time, and closing with unsaved changes asks first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace simplechanger {

    public partial class FormTranslate : Form {
        /// <summary>
        /// Column positions come from cellIndexEnum, so the grid columns must be added in that same
        /// order (image, original, edit) in initDataGridView1.
        /// </summary>
        int imageIndex = (int)cellIndexEnum.Imnage;
        int origIndex = (int)cellIndexEnum.Original;
        int editIndex = (int)cellIndexEnum.Edit;
        /// <summary>
        /// Holds the cell text captured in CellBeginEdit, so CellEndEdit can restore it or tell
        /// whether the edit changed anything.
        /// </summary>
        string editStartValue = "";


        private enum cellIndexEnum {
            Imnage = 0,
            Original = 1,
            Edit = 2,
        }


        public FormTranslate() {
            InitializeComponent();
        }



        /// <summary>
        /// Font and theme run before generalInit because initDataGridView1 copies the form's
        /// BackColor and ForeColor into the grid and each row's selection style. initOk is set
        /// last, so the Resize raised by the Size assignment here does not resize columns before
        /// they exist.
        /// </summary>
        private void FormTranslate_Load(object sender, EventArgs e) {
            Text = Application.ProductName + " - Translate";
            Icon = Properties.Resources.iconmulti;
            Size = new Size(800, 600);
            fontSettings();
            setTheme();
            generalInit();
            disableMenus();
            initOk = true;
        }



        /// <summary>
        /// Hides three language items in the Base menu; their click branches assign no resource
        /// text.
        /// </summary>
        private void disableMenus() {
            brazilianPortugueseMenu.Visible = false;
            czechMenu.Visible = false;
            persianMenu.Visible = false;
        }



        /// <summary>
        /// Centers on the open form named "Form1". If that form is not open, the lookup gives null,
        /// the exception is swallowed and the form keeps its default location.
        /// </summary>
        private void centerParent() {
            try {
                Form parentForm = Application.OpenForms["Form1"];
                Location = new Point(parentForm.Location.X + parentForm.Width / 2 - this.Width / 2, parentForm.Location.Y + parentForm.Height / 2 - this.Height / 2);
            } catch {
            }
        }



        /// <summary>
        /// Shared application settings, read for the dark theme flag and the current language.
        /// </summary>
        static Properties.Settings savedSettings = Properties.Settings.Default;



        /// <summary>
        /// Multi-select is off, so SelectedCells[0] in the handlers always refers to the one chosen
        /// cell and its row.
        /// </summary>
        private void initDataGridView1() {
            dataGridView1.ShowCellToolTips = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.DefaultCellStyle.BackColor = BackColor;
            dataGridView1.DefaultCellStyle.ForeColor = ForeColor;
            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.BackgroundColor = BackColor;
            dataGridView1.ForeColor = ForeColor;
            dataGridView1.GridColor = Color.Gray;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.Columns.Add(new DataGridViewImageColumn());
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridView1.Columns[origIndex].ReadOnly = true;
            addData();
            columnWidth();
        }



        /// <summary>
        /// A null langText means "read the language file". Any other text, including an empty
        /// string, replaces the file. With null and no file present, the method returns before the
        /// grid is filled, so the grid stays empty.
        /// </summary>
        private void addData(string langText = null) {
            if(langText == null && !File.Exists(LangClass.languageFileFullPath)) {
                return;
            }

            // Rebuilds every row from the original dictionary, so each call first resets all
            // translations to the original text before the overlay below is applied.
            dataGridView1.Rows.Clear();

            foreach(KeyValuePair<string, string> pair in DictClass.langDictOrig) {
                try {
                    DataGridViewRow row = new DataGridViewRow();
                    // Each row's Edit cell starts equal to the original, which checkRows marks red
                    // until an overlay line or an edit changes it.
                    row.Height = 28;
                    row.Cells.Add(new DataGridViewImageCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());

                    row.Cells[(int)cellIndexEnum.Imnage].Value = null;
                    row.Cells[(int)cellIndexEnum.Imnage].Style.SelectionBackColor = BackColor;
                    row.Cells[(int)cellIndexEnum.Imnage].Style.SelectionForeColor = ForeColor;
                    row.Cells[(int)cellIndexEnum.Original].Value = pair.Value;
                    row.Cells[(int)cellIndexEnum.Original].Style.SelectionBackColor = BackColor;
                    row.Cells[(int)cellIndexEnum.Original].Style.SelectionForeColor = ForeColor;
                    row.Cells[(int)cellIndexEnum.Original].Tag = pair.Key;
                    row.Cells[(int)cellIndexEnum.Edit].Value = pair.Value;
                    dataGridView1.Rows.Add(row);
                } catch {
                }
            }

            try {
                if(langText == null) {
                    langText = File.ReadAllText(LangClass.languageFileFullPath);
                }
            } catch {
                langText = "";
            }

            if(string.IsNullOrWhiteSpace(langText)) {
                langText = "";
            }

            // Splitting on the characters of NewLine turns "\r\n" into an extra empty entry. That
            // entry has no separator, so it fails the two-part check and is skipped.
            foreach(string line in langText.Split(Environment.NewLine.ToCharArray())) {
                try {
                    // The limit of 2 splits only at the first separator, so the value may itself
                    // contain separator characters.
                    string[] lineArray = line.Split(LangClass.langSeparator.ToCharArray(), 2);

                    if(lineArray.Count() != 2) {
                        continue;
                    }

                    // Only the key is trimmed before lookup. A key that is not in the grid gives
                    // -1 and the line is dropped, so unknown keys never add rows.
                    lineArray[0] = lineArray[0].Trim();

                    int index = getGridIndex(lineArray[0]);

                    if(index < 0) {
                        continue;
                    }

                    // A blank value leaves the cell at its original text instead of clearing it.
                    if(!string.IsNullOrWhiteSpace(lineArray[1])) {
                        dataGridView1.Rows[index].Cells[editIndex].Value = lineArray[1].Trim();
                    }
                } catch {
                }

            }

            checkRows();

        }



        /// <summary>
        /// Red marks a row whose translation still equals the original, and green marks a changed
        /// one. A row with a null cell value throws, and the catch leaves its image as it was.
        /// </summary>
        private void checkRows() {

            foreach(DataGridViewRow row in dataGridView1.Rows) {
                try {
                    if(row.Cells[origIndex].Value.ToString() == row.Cells[editIndex].Value.ToString()) {
                        row.Cells[imageIndex].Value = Properties.Resources.redsignal;
                    } else {
                        row.Cells[imageIndex].Value = Properties.Resources.greensignal;
                    }
                } catch {
                }
            }
        }



        /// <summary>
        /// Linear search over the Tag keys that returns the first matching row, or -1. Callers run
        /// it once per line or entry, so their cost grows with rows times entries.
        /// </summary>
        private int getGridIndex(string key) {
            int index = -1;

            for(int i = 0; i < dataGridView1.Rows.Count; i++) {
                try {
                    if(dataGridView1.Rows[i].Cells[origIndex].Tag.ToString() == key) {
                        index = i;
                        break;
                    }
                } catch {
                }
            }

            return index;
        }



        /// <summary>
        /// With a client width of 784, the image column gets 30, the original gets (784-30)/2-30 =
        /// 347 and the edit column gets 377. That leaves 30 pixels of the width unassigned.
        /// </summary>
        private void columnWidth() {
            try {
                int imageWidth = 30;
                dataGridView1.Columns[imageIndex].Width = imageWidth;
                dataGridView1.Columns[origIndex].Width = (ClientSize.Width - imageWidth) / 2 - imageWidth;
                dataGridView1.Columns[editIndex].Width = (ClientSize.Width - imageWidth) / 2;
            } catch {
            }
        }



        private void generalInit() {
            lbNumber.Text = "";
            // Both save items stay disabled until an edit, paste or import changes a translation.
            saveMenu.Enabled = false;
            saveAndApplyMenu.Enabled = false;
            centerParent();
            initDataGridView1();
        }



        private void fontSettings() {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
            contextMenuStrip1.Font = Theme.getFont(contextMenuStrip1);
        }



        private void setTheme() {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);
            Theme.setMenuTheme(contextMenuStrip1);

            // The search box color is shifted from the themed background: lighter by 50 on the
            // dark theme, darker by 30 otherwise.
            if(savedSettings.darkTheme) {
                toolStripTextBox1.BackColor = Theme.addGreyLevel(BackColor, 50);
                toolStripTextBox1.ForeColor = Color.White;
            } else {
                toolStripTextBox1.BackColor = Theme.addGreyLevel(BackColor, -30);
                toolStripTextBox1.ForeColor = Color.Black;
            }
        }



        /// <summary>
        /// Skipped until Load has finished, so columnWidth is not called on a grid without columns.
        /// </summary>
        private void FormTranslate_Resize(object sender, EventArgs e) {
            if(!initOk) {
                return;
            }

            columnWidth();
        }



        bool initOk;



        /// <summary>
        /// Shows the key of the selected row. With no selection, SelectedCells[0] throws and the
        /// label keeps its previous text.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            try {
                int index = dataGridView1.SelectedCells[0].RowIndex;
                lbId.Text = "ID: " + dataGridView1.Rows[index].Cells[origIndex].Tag.ToString();
            } catch {
            }
        }



        /// <summary>
        /// Selects the right-clicked cell so the context menu, which reads SelectedCells[0], acts
        /// on the row under the pointer rather than the previous selection.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            if(e.Button == MouseButtons.Right) {
                try {
                    dataGridView1[e.ColumnIndex, e.RowIndex].Selected = true;
                } catch {
                }
            }
        }



        /// <summary>
        /// Copy items take the key from the Tag and the texts from the cell values. Paste trims the
        /// clipboard text into the Edit cell and enables saving even when the text equals the
        /// current value.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                int index = dataGridView1.SelectedCells[0].RowIndex;

                if(e.ClickedItem == copyIdMenu) {
                    Clipboard.SetText(dataGridView1.Rows[index].Cells[origIndex].Tag.ToString());
                } else if(e.ClickedItem == copyOriginalMenu) {
                    Clipboard.SetText(dataGridView1.Rows[index].Cells[origIndex].Value.ToString());
                } else if(e.ClickedItem == copyCustomMenu) {
                    Clipboard.SetText(dataGridView1.Rows[index].Cells[editIndex].Value.ToString());
                } else if(e.ClickedItem == pasteMenu) {
                    dataGridView1.Rows[index].Cells[editIndex].Value = Clipboard.GetText().Trim();
                    checkRows();
                    saveMenu.Enabled = true;

                    if(savedSettings.currentLanguage == (int)LanguagesEnum.Custom) {
                        saveAndApplyMenu.Enabled = true;
                    }
                }
            } catch {
            }
        }



        /// <summary>
        /// Paste is offered only when the clipboard holds non-whitespace text.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            try {
                pasteMenu.Enabled = !string.IsNullOrWhiteSpace(Clipboard.GetText());
            } catch {
            }
        }









        /// <summary>
        /// A null cell value throws on ToString, and the fallback "???" then differs from any
        /// trimmed result, so that edit counts as a change.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            try {
                editStartValue = dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString();
            } catch {
                editStartValue = "???";
            }
        }



        /// <summary>
        /// Blank input is rejected by restoring the start value. Otherwise the trimmed text is
        /// stored, and saving is enabled only when it differs from the start value, so re-typing
        /// the same text leaves Save disabled.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            try {
                string currentValue = "";

                if(dataGridView1[e.ColumnIndex, e.RowIndex].Value != null) {
                    currentValue = dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString();
                }

                if(string.IsNullOrWhiteSpace(currentValue)) {
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = editStartValue;
                } else {
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = currentValue.Trim();

                    if(editStartValue != dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString()) {
                        saveMenu.Enabled = true;

                        if(savedSettings.currentLanguage == (int)LanguagesEnum.Custom) {
                            saveAndApplyMenu.Enabled = true;
                        }
                    }

                    checkRows();
                }
            } catch(Exception exc) {
                FormMessage.ExceptionTextOut(exc);
            }
        }



        /// <summary>
        /// Writes one "key = value" line for each entry of the original dictionary, in its order. A
        /// key with no grid row falls back to its original text. The 10000 is only an initial
        /// capacity.
        /// </summary>
        private void saveCurrentToFile() {
            StringBuilder sb = new StringBuilder(10000);
            string key = "";
            string value = "";

            foreach(KeyValuePair<string, string> pair in DictClass.langDictOrig) {
                try {
                    key = pair.Key;
                    int index = getGridIndex(pair.Key);

                    if(index < 0) {
                        value = pair.Value;
                    } else {
                        value = dataGridView1[(int)cellIndexEnum.Edit, index].Value.ToString();
                    }

                    sb.Append(key + " = " + value + Environment.NewLine);
                } catch {
                }
            }

            backupCurrentAndSaveToFile(sb.ToString());
        }



        /// <summary>
        /// Renames an existing file to name-&lt;last write time&gt;.ext in the same folder before
        /// writing the new text as UTF-8. An exception in either step, such as the backup name
        /// already existing, is reported and stops the write.
        /// </summary>
        private void backupCurrentAndSaveToFile(string textToSave) {
            try {
                if(File.Exists(LangClass.languageFileFullPath)) {
                    FileInfo fileInfo = new FileInfo(LangClass.languageFileFullPath);
                    string fileNameOnly = Path.GetFileNameWithoutExtension(LangClass.languageFileFullPath);
                    string lastModifyDate = fileInfo.LastWriteTime.ToString(Form1.dateTimeToFileNameString);
                    string newName = fileInfo.DirectoryName + "\\" + fileNameOnly + "-" + lastModifyDate + fileInfo.Extension;
                    File.Move(LangClass.languageFileFullPath, newName);
                }

                File.WriteAllText(LangClass.languageFileFullPath, textToSave, Encoding.UTF8);
            } catch(Exception exc) {
                FormMessage.ExceptionTextOut(exc);
            }
        }



        /// <summary>
        /// Both items are disabled after saving, which tells FormClosing that nothing is unsaved.
        /// </summary>
        private void saveMenu_Click(object sender, EventArgs e) {
            saveCurrentToFile();
            saveMenu.Enabled = false;
            saveAndApplyMenu.Enabled = false;
        }



        /// <summary>
        /// Lets code clear the search box without the TextChanged handler refiltering rows.
        /// </summary>
        bool blockTextChangedEvent;

        /// <summary>
        /// Case-insensitive substring filter over both the original and edited text. An empty box
        /// matches every row, and a row with a null value throws and keeps its visibility.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e) {
            if(blockTextChangedEvent) {
                return;
            }

            foreach(DataGridViewRow row in dataGridView1.Rows) {
                try {
                    if(row.Cells[origIndex].Value.ToString().ToLower().Contains(toolStripTextBox1.Text.ToLower()) || row.Cells[editIndex].Value.ToString().ToLower().Contains(toolStripTextBox1.Text.ToLower())) {
                        row.Visible = true;
                    } else {
                        row.Visible = false;
                    }
                } catch {
                }
            }

            showItemNumbers();
        }



        /// <summary>
        /// The search box is cleared first with the event blocked, so the chosen view alone decides
        /// visibility. "Edited" shows rows that differ from the original, and "Original" shows rows
        /// still equal to it.
        /// </summary>
        private void showMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            blockTextChangedEvent = true;
            toolStripTextBox1.Text = "";
            blockTextChangedEvent = false;

            if(e.ClickedItem == allMenu) {
                foreach(DataGridViewRow row in dataGridView1.Rows) {
                    row.Visible = true;
                }
            }else if(e.ClickedItem == editedMenu) {
                foreach(DataGridViewRow row in dataGridView1.Rows) {
                    try {
                        row.Visible = row.Cells[origIndex].Value.ToString() != row.Cells[editIndex].Value.ToString();
                    } catch {
                    }
                }
            } else if (e.ClickedItem == originalMenu) {
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    try {
                        row.Visible = row.Cells[origIndex].Value.ToString() == row.Cells[editIndex].Value.ToString();
                    } catch {
                    }
                }
            }

            showItemNumbers();
        }



        /// <summary>
        /// Shows "total/visible" only while some rows are hidden, for example "250/12" when 12 of
        /// 250 rows are shown. With every row visible the label is cleared.
        /// </summary>
        private void showItemNumbers() {
            int visibleStringCounter = 0;

            foreach(DataGridViewRow row in dataGridView1.Rows) {
                if(row.Visible) {
                    visibleStringCounter++;
                }
            }

            if(dataGridView1.Rows.Count > visibleStringCounter) {
                lbNumber.Text = dataGridView1.Rows.Count.ToString() + "/" + visibleStringCounter.ToString();
            } else {
                lbNumber.Text = "";
            }
        }



        /// <summary>
        /// Setting DialogResult to OK closes the modal form, and FormClosing then returns without
        /// asking about unsaved changes.
        /// </summary>
        private void saveAndApplyMenu_Click(object sender, EventArgs e) {
            saveCurrentToFile();
            DialogResult = DialogResult.OK;
        }



        private void closeMenu_Click(object sender, EventArgs e) {
            Close();
        }



        /// <summary>
        /// No prompt appears when Save is disabled. Yes saves and No discards, both closing with
        /// Cancel. Any other answer from the message dialog sets e.Cancel and keeps the form open.
        /// </summary>
        private void FormTranslate_FormClosing(object sender, FormClosingEventArgs e) {
            if(DialogResult == DialogResult.OK) {
                return;
            }

            if(!saveMenu.Enabled) {
                DialogResult = DialogResult.Cancel;
                return;
            }

            FormMessage fmsg = new FormMessage("Do you want to save changes?", "", true, this);
            fmsg.ShowDialog();
            DialogResult result = fmsg.DialogResult;
            fmsg.Dispose();

            if(result == DialogResult.Yes) {
                saveCurrentToFile();
                DialogResult = DialogResult.Cancel;
                return;
            } else if(result == DialogResult.No) {
                DialogResult = DialogResult.Cancel;
                return;
            }

            e.Cancel = true;
        }



        /// <summary>
        /// Replaces the grid with the built-in text for the chosen language and saves at once, so
        /// the previous file is backed up first. An item with no assigned text leaves textToSave
        /// empty, and addData then resets every row to its original text before the save.
        /// </summary>
        private void baseMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string textToSave = "";

            if(e.ClickedItem == hungarianMenu) {
                textToSave = Properties.Resources.simplechanger_lang_hu;
            } else if(e.ClickedItem == brazilianPortugueseMenu) {
            } else if(e.ClickedItem == koreanMenu) {
                textToSave = Properties.Resources.simplechanger_lang_kr;
            } else if(e.ClickedItem == spanishMenu) {
                textToSave = Properties.Resources.simplechanger_lang_es;
            } else if(e.ClickedItem == frenchMenu) {
                textToSave = Properties.Resources.simplechanger_lang_fr;
            } else if(e.ClickedItem == polishMenu) {
                textToSave = Properties.Resources.simplechanger_lang_pl;
            } else if(e.ClickedItem == simplifiedChineseMenu) {
                textToSave = Properties.Resources.simplechanger_lang_zhcn;
            } else if(e.ClickedItem == germanMenu) {
                textToSave = Properties.Resources.simplechanger_lang_de;
            } else if(e.ClickedItem == traditionalChineseMenu) {
                textToSave = Properties.Resources.simplechanger_lang_zhtw;
            } else if(e.ClickedItem == czechMenu) {
            } else if(e.ClickedItem == russianMenu) {
                textToSave = Properties.Resources.simplechanger_lang_ru;
            } else if(e.ClickedItem == dutchMenu) {
                textToSave = Properties.Resources.simplechanger_lang_nl;
            } else if(e.ClickedItem == italianMenu) {
                textToSave = Properties.Resources.simplechanger_lang_it;
            } else if(e.ClickedItem == persianMenu) {
            } else if(e.ClickedItem == turkishMenu) {
                textToSave = Properties.Resources.simplechanger_lang_tr;
            } else if(e.ClickedItem == romanianMenu) {
                textToSave = Properties.Resources.simplechanger_lang_ro;
            } else if(e.ClickedItem == japaneseMenu) {
                textToSave = Properties.Resources.simplechanger_lang_ja;
            }


            addData(textToSave);
            saveCurrentToFile();
        }



        /// <summary>
        /// Opens the help web page with the system's default handler, and any failure to start it
        /// is reported.
        /// </summary>
        private void helpMenu_Click(object sender, EventArgs e) {
            try {
                System.Diagnostics.Process.Start("https://www.translation-help.example/index.php/translation");
            } catch(Exception exc) {
                FormMessage.ExceptionTextOut(exc);
            }
        }



        /// <summary>
        /// Fills only rows whose translation still equals the original, so existing edits are never
        /// overwritten. The count covers rows whose text actually changed.
        /// </summary>
        private void importMenu_Click(object sender, EventArgs e) {

            try {

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Text File|*.txt|All Files|*.*";
                ofd.FileName = "";

                if(ofd.ShowDialog() != DialogResult.OK) {
                    return;
                }

                string[] lines = File.ReadAllLines(ofd.FileName);
                string allLines = string.Join("", lines);
                // A file counts as a language file only if its text contains that key name
                // somewhere. Otherwise the status label reports it and nothing is read.
                if(!allLines.Contains("restoreFontsAndRestartMenu")) {
                    lbId.Text = "Not recognized";
                    return;
                }

                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach(string line in lines) {
                    try {
                        string[] lineArray = line.Split(LangClass.langSeparator.ToCharArray(), 2);

                        if(lineArray.Count() != 2) {
                            continue;
                        }

                        if(string.IsNullOrWhiteSpace(lineArray[0]) || string.IsNullOrWhiteSpace(lineArray[1])) {
                            continue;
                        }

                        // The first line for a key wins. A later duplicate is skipped here, or, if
                        // it differs only by spaces, its Add throws and the catch drops it.
                        if(dict.ContainsKey(lineArray[0])) {
                            continue;
                        }

                        dict.Add(lineArray[0].Trim(), lineArray[1].Trim());
                    } catch {
                    }
                }

                int importCounter = 0;

                foreach(DataGridViewRow row in dataGridView1.Rows) {
                    try {
                        if(row.Cells[origIndex].Value.ToString() != row.Cells[editIndex].Value.ToString()) {
                            continue;
                        }

                        string keyString = row.Cells[origIndex].Tag.ToString();
                        if(dict.ContainsKey(keyString) && row.Cells[editIndex].Value.ToString() != dict[keyString]) {
                            row.Cells[editIndex].Value = dict[keyString];
                            importCounter++;
                        }
                    } catch {
                    }
                }

                // Saving is enabled only when something was imported. The status images and the
                // count are updated in every case.
                if(importCounter > 0) {
                    saveMenu.Enabled = true;

                    if(savedSettings.currentLanguage == (int)LanguagesEnum.Custom) {
                        saveAndApplyMenu.Enabled = true;
                    }
                }

                checkRows();
                lbId.Text = "Imported: " + importCounter.ToString();

            } catch(Exception exc) {
                FormMessage.ExceptionTextOut(exc);
            }
        }

    }
}
