/*
 * Builds an English text table from the names and texts of controls and menu items on the app's
 * forms. It then swaps in a translated table, parsed from a resource string or from a "key = text"
 * file next to the program, and writes those texts back onto the controls. languageChangedInit
 * must run before currentLanguageOut, because it harvests the original table and sets the flag
 * that lets translation go ahead. DictClass holds the shared tables: langDictOrig keeps the
 * original texts, langDictOther keeps the parsed translation, and langDict points at whichever one
 * is active. A lookup falls back to the original text when the translation lacks a key.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using simplechanger.Properties;

namespace simplechanger
{
    class LangClass
    {
        /// <summary>
        /// Holds currentLanguage; Save persists the reset made when a language cannot be loaded.
        /// </summary>
        private static Settings savedSettings = Settings.Default;
        /// <summary>
        /// Looked up by name among the open forms once, at the class's first use; every member that
        /// touches the main form's menus relies on this reference.
        /// </summary>
        private static Form1 Form1 = (Form1)Application.OpenForms["Form1"];
        public static string languageFileName = "";
        /// <summary>
        /// Both are set by languageChangedInit and stay empty until then.
        /// </summary>
        public static string languageFileFullPath = "";
        /// <summary>
        /// Set only after the original table was built and the languages menu is still enabled;
        /// currentLanguageOut refuses to translate while this is false.
        /// </summary>
        private static bool languageChanged = false;
        /// <summary>
        /// Names listed here are kept out of the original table, so buildlangDictOther drops them
        /// and they are never translated.
        /// </summary>
        public static List<string> ignoredItems = new List<string>();
        /// <summary>
        /// Only the first occurrence on a line splits key from text, so a text may itself contain
        /// this character.
        /// </summary>
        public const string langSeparator = "=";
        /// <summary>
        /// GetType() is compared for equality, so only controls whose runtime type is exactly one
        /// of these are harvested or translated; subclasses do not match.
        /// </summary>
        private static Type[] controlTypes = new Type[] { typeof(RadioButton), typeof(CheckBox), typeof(Button), typeof(GroupBox), typeof(TabPage) };

        /// <summary>
        /// Tags each languages menu entry with the first LanguagesEnum value whose name appears,
        /// case-insensitively, in the entry's name; for example, an item named "hungarianMenuItem"
        /// is tagged Hungarian. Entries that match nothing keep the English tag, while separators
        /// and the translate entry get no tag at all.
        /// </summary>
        public static void langMenuInit(ToolStripMenuItem rootMenu)
        {
            try
            {
                List<LanguagesEnum> langEnumList = Enum.GetValues(typeof(LanguagesEnum)).Cast<LanguagesEnum>().ToList();
                foreach (ToolStripItem item in rootMenu.DropDownItems)
                {
                    if (!(item is ToolStripSeparator) && item != Form1.translateMenu)
                    {
                        item.Tag = LanguagesEnum.English;
                        for (int i = 0; i < langEnumList.Count; i++)
                        {
                            if (item.Name.ToLower().Contains(langEnumList[i].ToString().ToLower()))
                            {
                                item.Tag = langEnumList[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure while tagging disables the whole languages menu.
                Form1.languagesMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Does its work until one run succeeds; after that, every call returns at once.
        /// </summary>
        public static void languageChangedInit()
        {
            if (languageChanged) return;
            // For a process named "simplechanger", this gives "simplechanger-lang.txt" in the
            // program's startup folder.
            languageFileName = Process.GetCurrentProcess().ProcessName + "-lang.txt";
            languageFileFullPath = Path.Combine(Application.StartupPath, languageFileName);
            initLangDictOrig();
            // initLangDictOrig disables the menu when harvesting the main form fails; the flag
            // then stays false and translation stays off.
            if (!Form1.languagesMenu.Enabled) return;
            languageChanged = true;
        }

        /// <summary>
        /// Chooses the table for the saved language, puts the matching entry's image on the
        /// languages menu, and then applies the table to the form and all its controls.
        /// </summary>
        public static void currentLanguageOut(Form form)
        {
            // Without an original table there is nothing to translate against, so the menu is
            // turned off and the form is left as it is.
            if (!languageChanged)
            {
                Form1.languagesMenu.Enabled = false;
                return;
            }
            try
            {
                switch ((LanguagesEnum)savedSettings.currentLanguage)
                {
                    case LanguagesEnum.English:
                        // English uses the harvested texts directly, so no parsing is needed.
                        DictClass.langDict = DictClass.langDictOrig;
                        break;
                    case LanguagesEnum.Hungarian:
                        // Each built-in language is parsed from its resource text into
                        // langDictOther, which then becomes the active table.
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_hu);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Korean:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_kr);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Spanish:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_es);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.French:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_fr);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Polish:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_pl);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.SimplifiedChinese:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_zhcn);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.German:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_de);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.TraditionalChinese:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_zhtw);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Russian:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_ru);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Dutch:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_nl);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Italian:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_it);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Turkish:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_tr);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Romanian:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_ro);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    case LanguagesEnum.Japanese:
                        buildlangDictOther(simplechanger.Properties.Resources.simplechanger_lang_ja);
                        DictClass.langDict = DictClass.langDictOther;
                        break;
                    // Reads the file that saveCustomFile writes; if it is gone, the setting falls
                    // back to 0 and is saved, so later runs do not look for the file again.
                    case LanguagesEnum.Custom:
                        if (File.Exists(languageFileFullPath))
                        {
                            buildlangDictOther(File.ReadAllText(languageFileFullPath));
                            DictClass.langDict = DictClass.langDictOther;
                        }
                        else
                        {
                            DictClass.langDict = DictClass.langDictOrig;
                            savedSettings.currentLanguage = 0;
                            savedSettings.Save();
                        }
                        break;
                    default:
                        DictClass.langDict = DictClass.langDictOrig;
                        break;
                }
                // The English image stays on the menu unless an entry tagged with the saved
                // language is found.
                Form1.languagesMenu.Image = global::simplechanger.Properties.Resources.en;
                foreach (ToolStripItem item in Form1.languagesMenu.DropDownItems)
                {
                    try
                    {
                        if (item.Tag == null) continue;
                        // A null tag is skipped; a failed cast on any other entry is caught, and
                        // that entry is skipped too.
                        if ((int)item.Tag == savedSettings.currentLanguage)
                        {
                            Form1.languagesMenu.Image = item.Image;
                            break;
                        }
                    }
                    catch { }
                }
            }
            catch
            {
                // Any failure above restores the English table, the English icon and the setting.
                DictClass.langDict = DictClass.langDictOrig;
                Form1.languagesMenu.Image = global::simplechanger.Properties.Resources.en;
                savedSettings.currentLanguage = 0;
                savedSettings.Save();
            }
            // Runs even after the fallback, so the form always shows the texts of the active
            // table.
            applyLangDict(form);
        }

        /// <summary>
        /// Walks the control tree depth first and sets Text only on listed control types whose name
        /// is a key in langDict; menu strips go to applyLangDictForStripItems. Controls without a
        /// key keep their current text.
        /// </summary>
        public static void applyLangDict(Control control)
        {
            if (controlTypes.Contains(control.GetType()) && DictClass.langDict.ContainsKey(control.Name))
            {
                control.Text = DictClass.langDict[control.Name];
            }
            else if (control is MenuStrip)
            {
                applyLangDictForStripItems(((MenuStrip)control).Items);
            }
            foreach (Control c in control.Controls)
            {
                applyLangDict(c);
            }
        }

        /// <summary>
        /// Sets each menu item's text from langDict by name and recurses into its submenus; items
        /// that are not menu items are skipped along with anything below them.
        /// </summary>
        private static void applyLangDictForStripItems(ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem mItem = item as ToolStripMenuItem;
                    if (DictClass.langDict.ContainsKey(mItem.Name))
                    {
                        mItem.Text = DictClass.langDict[mItem.Name];
                    }
                    if (mItem.HasDropDownItems)
                    {
                        applyLangDictForStripItems(mItem.DropDownItems);
                    }
                }
            }
        }

        /// <summary>
        /// Fills langDictOrig from the main form first, then from a message form and a font dialog
        /// created only so their initial texts can be read, each disposed right after. A failure on
        /// the main form disables the languages menu and stops; failures on the other two are
        /// ignored.
        /// </summary>
        private static void initLangDictOrig()
        {
            try
            {
                addFormToLangDictOrig(Form1);
            }
            catch
            {
                Form1.languagesMenu.Enabled = false;
                return;
            }
            try
            {
                FormMessage formMessage = new FormMessage("", "", false);
                addFormToLangDictOrig(formMessage);
                formMessage.Dispose();
            }
            catch { }
            try
            {
                FormFontDialog formFontDialog = new FormFontDialog();
                addFormToLangDictOrig(formFontDialog);
                formFontDialog.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// An exactly listed type with a non-blank name and text that is not ignored is stored. A
        /// menu strip is read through addStripItems unless its own name is ignored. Children are
        /// visited even when their parent was skipped.
        /// </summary>
        private static void addFormToLangDictOrig(Control control)
        {
            if (controlTypes.Contains(control.GetType()) && !string.IsNullOrWhiteSpace(control.Name)
                && !string.IsNullOrWhiteSpace(control.Text) && !ignoredItems.Contains(control.Name))
            {
                addItemToLangDictOrig(control.Name, control.Text);
            }
            else if (control is MenuStrip && !ignoredItems.Contains(control.Name))
            {
                addStripItems(((MenuStrip)control).Items);
            }
            foreach (Control c in control.Controls)
            {
                addFormToLangDictOrig(c);
            }
        }

        private static void addStripItems(ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                if (!string.IsNullOrWhiteSpace(item.Text) && item is ToolStripMenuItem && !ignoredItems.Contains(item.Name))
                {
                    ToolStripMenuItem mItem = item as ToolStripMenuItem;
                    // Single-character texts and image-only items are not stored, but their
                    // submenus are still walked; an ignored or blank item stops the walk below it.
                    if (item.Text.Length > 1 && item.DisplayStyle != ToolStripItemDisplayStyle.Image)
                    {
                        addItemToLangDictOrig(item.Name, item.Text);
                    }
                    if (mItem.HasDropDownItems)
                    {
                        addStripItems(mItem.DropDownItems);
                    }
                }
            }
        }

        /// <summary>
        /// The first value for a key wins, so the same name found on a later form is dropped; blank
        /// keys are never stored.
        /// </summary>
        private static void addItemToLangDictOrig(string key, string value)
        {
            if (!string.IsNullOrWhiteSpace(key) && !DictClass.langDictOrig.ContainsKey(key))
            {
                DictClass.langDictOrig.Add(key, value);
            }
        }

        /// <summary>
        /// Writes the original table as UTF-8 "key = value" lines to the custom language path,
        /// which is the file currentLanguageOut reads for the custom language. An existing file is
        /// never overwritten, and errors are shown through FormMessage.
        /// </summary>
        public static void saveCustomFile()
        {
            try
            {
                if (File.Exists(languageFileFullPath)) return;
                StringBuilder builder = new StringBuilder(10000);
                foreach (var item in DictClass.langDictOrig)
                {
                    // Produces lines such as "buttonOk = OK"; buildlangDictOther trims both sides
                    // when reading them back.
                    builder.Append($"{item.Key} {langSeparator} {item.Value}{Environment.NewLine}");
                }
                File.WriteAllText(languageFileFullPath, builder.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds langDictOther from "key = text" lines, keeping only keys that langDictOrig
        /// knows. It then fills each key still absent with its original text, so the result has an
        /// entry for every original key.
        /// </summary>
        public static void buildlangDictOther(string langText)
        {
            DictClass.langDictOther.Clear();
            // Splitting on CR and LF separately turns each CRLF into an extra empty line; such
            // lines yield one part and are skipped.
            foreach (string line in langText.Split(Environment.NewLine.ToCharArray()))
            {
                try
                {
                    // Splits into at most two parts: for "labelA = x = y", the text becomes "x =
                    // y" after trimming.
                    string[] words = line.Split(langSeparator.ToCharArray(), 2);
                    if (words.Count() != 2) continue;
                    words[0] = words[0].Trim();
                    // Unknown keys and blank texts are dropped. A repeated key makes Add throw,
                    // and the catch skips it, so the first occurrence wins.
                    if (DictClass.langDictOrig.ContainsKey(words[0]) && !string.IsNullOrWhiteSpace(words[1]))
                    {
                        DictClass.langDictOther.Add(words[0], words[1].Trim());
                    }
                }
                catch { }
            }
            // After this loop, every untranslated key shows its original English text.
            foreach (var item in DictClass.langDictOrig.ToList())
            {
                if (!DictClass.langDictOther.ContainsKey(item.Key))
                {
                    DictClass.langDictOther.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Returns "Text missing" when the key was never harvested. Otherwise it returns the
        /// langDict value, or the original text when langDict lacks the key or the lookup throws.
        /// </summary>
        public static string getTextFromDict(string textKey)
        {
            string text = "";
            if (DictClass.langDictOrig.ContainsKey(textKey))
            {
                text = DictClass.langDictOrig[textKey];
            }
            else
            {
                return "Text missing";
            }
            try
            {
                if (DictClass.langDict.ContainsKey(textKey))
                {
                    text = DictClass.langDict[textKey];
                }
            }
            catch
            {
                text = DictClass.langDictOrig[textKey];
            }
            return text;
        }

    }
}
