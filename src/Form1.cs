/*
 * Runs the main window for editing per-element Windows font settings and a set of numeric
 * settings, writing changed values to the current user's registry and then restarting Windows.
 * Startup goes through the constructor, which refuses to run when ClassFontChange reports
 * concurrent apps or acceptance is missing; then Form1_Load, which builds menus, row controls and
 * theme images and reads current values; then Form1_Shown, which sets initOk to turn on change
 * marking. Two TableLayoutPanels share the client area, and whichever sits at Controls[0] is
 * treated as the active one throughout. Each row's state lives in panelStructArray or
 * otherStructArray and is compared with the values first loaded. That comparison paints the red
 * markers, lists the changes, and decides what Apply writes; .sfc XML files export and import the
 * same values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Media;
using System.IO;
using System.Xml;
using System.Configuration;
using simplechanger.Properties;

namespace simplechanger
{
    public partial class Form1 : Form
    {
        public const string dateTimeToFileNameString = "yyMMddHHmmss";
        /// <summary>
        /// Removed from the product name to form the XML root element name in export, because XML
        /// element names cannot contain spaces.
        /// </summary>
        public const string space = " ";
        /// <summary>
        /// Shared handle on the persisted user settings that is read and written throughout the
        /// form; a change only survives the process after Save() is called.
        /// </summary>
        static Settings savedSettings = Settings.Default;

        /// <summary>
        /// Separates the family, size and bold fields of one font entry in .sfc files, in the order
        /// given by FontEnum.
        /// </summary>
        private const string dataSeparator = ",";

        /// <summary>
        /// Positions of the fields within a split .sfc font entry; for example "Arial,10,1" gives
        /// Name "Arial", Size "10" and Bold "1".
        /// </summary>
        enum FontEnum
        {
            Name,
            Size,
            Bold
        }

        /// <summary>
        /// Number of font rows, fixed when the form is constructed; it sizes panelStructArray, the
        /// Copy and Paste submenus and every loop over font rows.
        /// </summary>
        int rowCount = ClassFontChange.changedFontCount;

        /// <summary>
        /// Stays false until Form1_Shown. While it is false, markChangedItems and
        /// UpDown_ValueChanged do nothing, so filling the controls during Load does not mark rows
        /// as changed.
        /// </summary>
        bool initOk = false;

        /// <summary>
        /// Holds one entry per font row: its controls, its current Font and LOGFONT, and the name
        /// text loaded from the system. It is indexed by row number, and the FontTypeEnum values
        /// used by copy and paste are cast straight to these indexes.
        /// </summary>
        public static PanelStruct[] panelStructArray = null;
        /// <summary>
        /// Per-row state of the numeric settings, indexed like ClassFontChange.keyOthers.
        /// </summary>
        OthersStruct[] otherStructArray;

        /// <summary>
        /// Light and dark images for the status-strip buttons and the About item, keyed by
        /// ToolStripItem.Name and filled once in initStatusStrip1; setTheme picks one of the two
        /// sets.
        /// </summary>
        Dictionary<string, Image> lightImageDict = new Dictionary<string, Image>();
        Dictionary<string, Image> darkImageDict = new Dictionary<string, Image>();

        /// <summary>
        /// Status-strip image buttons, collected so that setTheme can reassign their images by
        /// name.
        /// </summary>
        List<ToolStripDropDownButton> toolStripDropDownButtonList = new List<ToolStripDropDownButton>();

        /// <summary>
        /// Marker colour for a row whose value differs from the loaded one. Unchanged rows use the
        /// form's BackColor, so the markers must be repainted whenever the theme changes.
        /// </summary>
        Color changedItemsColor = Color.Red;

        /// <summary>
        /// Combined with sfcFileDescription to build the open and save dialog filter, for example
        /// "ProductName|*.sfc".
        /// </summary>
        private const string sfcFileExtension = "*.sfc";
        private string sfcFileDescription = Application.ProductName;

        /// <summary>
        /// Element names of the two sections that export writes. Import ignores them and matches
        /// only the inner element names.
        /// </summary>
        private const string fontsText = "fonts";
        private const string othersText = "others";

        /// <summary>
        /// Selects which group of markers markChangedItems repaints.
        /// </summary>
        enum ChangedItemsEnum
        {
            Fonts,
            Others,
            Both
        }

        /// <summary>
        /// Stored as an int in savedSettings.restartMode and read by restartWindows. The two
        /// restart-mode menu items carry these values in their Tags.
        /// </summary>
        enum RestartModeEnum
        {
            Default,
            Windows
        }

        /// <summary>
        /// Controls and loaded value of one numeric row. originalValue is the value last read from
        /// the registry and is the baseline for change marking, the change list and Apply.
        /// </summary>
        struct OthersStruct
        {
            public PictureBox PictureBox;
            public Label Label;
            public NumericUpDown UpDown;
            public Label RangeLabel;
            public int originalValue;
        }

        /// <summary>
        /// Row chosen as the copy source, FontTypeEnum.Menu by default. Its int value is used
        /// directly as an index into panelStructArray.
        /// </summary>
        FontTypeEnum copyFontTypeEnum = FontTypeEnum.Menu;
       
        /// <summary>
        /// If ClassFontChange lists concurrent apps, shows them and exits. Otherwise shows
        /// FormAccept while acceptance is not recorded in the settings. Both exits happen before
        /// InitializeComponent, so no controls exist yet at that point.
        /// </summary>
        public Form1()
        {
            string concurrentApps = ClassFontChange.getConcurrentApps();
            if (String.IsNullOrWhiteSpace(concurrentApps))
            {
                if (!savedSettings.accept)
                {
                    FormAccept fa = new FormAccept() { TopMost = true };
                    fa.ShowDialog();
                }

                // Checked a second time because only FormAccept can set savedSettings.accept;
                // closing the dialog without doing so ends the process.
                if (!savedSettings.accept)
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show(concurrentApps, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }

            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole initialisation chain while the window is still invisible, because the
        /// designer code sets Opacity to 0 and hides the taskbar button. generalInit must run
        /// first, since it builds the rows that the later steps resize, theme and label.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (this.ShowInTaskbar) return; // already loaded: under Mono, ShowInTaskbar = true below raises Load again

            try
            {
                generalInit();
                fontSettings();
                setTheme();
                refreshItemNames();
                setActiveLayoutPanel(fontsMenu);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // Sits in the finally block, so the window still becomes visible and usable when
                // initialisation throws and the error has been reported.
                this.Opacity = 1;
                this.ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Shown fires after Load, so change marking starts only once the loaded values are in
        /// place.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            initOk = true;
        }

        /// <summary>
        /// Call order matters here. The tags and status-strip images are set up before the row
        /// arrays are allocated. The language is applied before the copy and paste menus are
        /// filled. restoreRegistry runs before backupRegistry. The default font is read before
        /// reloadFontData and normalizeFonts may fall back to it.
        /// </summary>
        private void generalInit()
        {
            this.Text = Application.ProductName;
            this.Icon = Resources.iconmulti;

            this.MinimumSize = new Size(450, 300);
            this.MaximumSize = new Size(900, 600);

            this.Size = new Size(700, 450);

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // If reading the stored size fails, the window keeps the 700 x 450 default.
            try
            {
                if (!savedSettings.formSize.IsEmpty)
                {
                    this.Size = savedSettings.formSize;
                }
            }
            catch { }

            // Inserting at index 3 before index 1 keeps the first index valid. Apply, Fonts,
            // Others, View becomes Apply, separator, Fonts, Others, separator, View, which groups
            // the two panel switches together.
            menuStrip1.Items.Insert(3, new ToolStripSeparator());
            menuStrip1.Items.Insert(1, new ToolStripSeparator());

            setTags();

            initStatusStrip1();

            // Allocated only once the row counts are known; makeFontPanel and makeOthersPanel fill
            // every slot.
            panelStructArray = new PanelStruct[rowCount];
            otherStructArray = new OthersStruct[ClassFontChange.changedOthersCount];

            menuStrip1.CanOverflow = true;
            languagesMenu.Overflow = ToolStripItemOverflow.AsNeeded;

            langInit();

            createMenu();

            // The activation state decides whether the Activate link is shown and whether Apply is
            // enabled.
            ClassKey.checkActivated();
            showActivateInfo();
            setActivatedProperties();

            // restoreRegistry runs before backupRegistry, so when the product is not activated the
            // backup is taken of the state that restoreRegistry leaves behind.
            if (!ClassKey.activated)
            {
                ClassFontChange.restoreRegistry();
            }

            ClassFontChange.backupRegistry();

            // Must come before reloadFontData and normalizeFonts, which use
            // ClassFontChange.defaultFont as their fallback.
            getDefaultFont();

            // Row styles are set up before the rows are added, and the rows must exist before
            // reloadFontData and reloadOthersData write into them.
            initLayoutPanel(fontLayoutPanel);
            makeFontPanel();

            initLayoutPanel(othersLayoutPanel);
            makeOthersPanel();

            reloadFontData();
            reloadOthersData();
        }

        /// <summary>
        /// Adds one Copy entry and one Paste entry per font row, each with the row index as its
        /// Tag; the copy and paste handlers replace these texts with the translated row labels each
        /// time the submenus open. The trailing "All" entry is the only paste entry with a null
        /// Tag, and the paste handlers use that null Tag to recognise it.
        /// </summary>
        private void createMenu()
        {
            for (int i = 0; i < rowCount; i++)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                tsmi.Text = ClassFontChange.keyFontNames[i];
                tsmi.Tag = i;
                copyMenu.DropDownItems.Add(tsmi);
                
                ToolStripMenuItem tsmi2 = new ToolStripMenuItem();
                tsmi2.Text = ClassFontChange.keyFontNames[i];
                tsmi2.Tag = i;
                pasteMenu.DropDownItems.Add(tsmi2);
            }

            pasteMenu.DropDownItems.Add(new ToolStripSeparator());

            ToolStripMenuItem tsmi3 = new ToolStripMenuItem();
            tsmi3.Text = "All";
            pasteMenu.DropDownItems.Add(tsmi3);
        }

        /// <summary>
        /// Reads each numeric setting from the current user's registry key, divides it by the row's
        /// step to get up-down units, and clamps it to the control's range; for example, a stored
        /// 30 with a step of 15 is shown as 2. Any exception while reading a row, such as the key
        /// failing to open, falls back to defaultOthers for that row.
        /// </summary>
        private void reloadOthersData()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(ClassFontChange.srcPath);
            for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
            {
                int intValue = 0;
                try
                {
                    intValue = System.Convert.ToInt32(rk.GetValue(ClassFontChange.keyOthers[i]));
                    intValue = intValue / ClassFontChange.stepOthers[i];
                    intValue = numericUpDownValueCheck(otherStructArray[i].UpDown, intValue);
                }
                catch
                {
                    intValue = ClassFontChange.defaultOthers[i];
                }
                
                // Value is set before originalValue, so ValueChanged still compares against the
                // old baseline; the marker is then reset explicitly just below.
                otherStructArray[i].UpDown.Value = intValue;
                otherStructArray[i].originalValue = intValue;

                otherStructArray[i].PictureBox.BackColor = this.BackColor;
            }
            // rk is null when the key could not be opened.
            rk?.Close();
        }

        /// <summary>
        /// Clamps the value into the control's range, because assigning an out-of-range Value to a
        /// NumericUpDown throws. For example, with Minimum 0 and Maximum 50, 70 becomes 50 and -3
        /// becomes 0.
        /// </summary>
        private int numericUpDownValueCheck(NumericUpDown upDown, int value)
        {
            if (value < upDown.Minimum)
            {
                value = (int)upDown.Minimum;
            }
            else if (value > upDown.Maximum)
            {
                value = (int)upDown.Maximum;
            }
            return value;
        }

        /// <summary>
        /// The restart-mode Tags are compared with savedSettings.restartMode. The Fonts and Others
        /// Tags only need to be non-null, because menuStrip1_ItemClicked ignores top-level items
        /// whose Tag is null.
        /// </summary>
        private void setTags()
        {
            defaultRestartModeMenu.Tag = RestartModeEnum.Default;
            windowsRestartModeMenu.Tag = RestartModeEnum.Windows;

            fontsMenu.Tag = "Cica";
            othersMenu.Tag = "Cica";
        }

        /// <summary>
        /// Reloads every font row from the Original window-metrics LOGFONTs and takes
        /// originalFontNames from the font before normalisation. When normalizeFonts then clamps a
        /// size, the displayed name no longer matches originalFontNames, so the row is marked as
        /// changed and Apply would write it. The list must hold at least rowCount entries.
        /// </summary>
        private void reloadFontData()
        {
            List<LOGFONT> lf = ClassFontChange.getWindowMetricsLogfonts(ClassFontChange.WindowMetricsLocal.Original);
            for (int i = 0; i < rowCount; i++)
            {
                // PanelStruct is a value type (addFontPanelRow fills it field by field without
                // construction), so this copy is written back at the end of the loop.
                PanelStruct ps = panelStructArray[i];
                ps.Logfont = lf[i];
                try
                {
                    ps.Font = ClassFontChange.logfontToFont(ps.Logfont);
                }
                catch
                {
                    ps.Font = ClassFontChange.defaultFont;
                }
                ps.originalFontNames = ClassFontChange.getFontFullName(ps.Font);
                panelStructArray[i] = ps;
            }
            normalizeFonts();
            showFontData();
        }
        
        /// <summary>
        /// Refreshes each row's displayed name from its current Font. These texts are what the
        /// change checks compare, so they must be refreshed after any font edit.
        /// </summary>
        private void showFontData()
        {
            for (int i = 0; i < rowCount; i++)
            {
                String fontFullName = ClassFontChange.getFontFullName(panelStructArray[i].Font);
                panelStructArray[i].LinkLabel.Text = fontFullName;
            }
            markChangedItems(ChangedItemsEnum.Fonts);
        }

        /// <summary>
        /// Brings any font whose rounded point size lies outside ClassFontChange's minimum and
        /// maximum back into range, keeping its family and style; for example, with a maximum of
        /// 20, a 26.4 pt font becomes 20 pt. If GDI+ substitutes a different family for the
        /// requested one, the default font's family is used instead. Errors leave the affected row
        /// unchanged.
        /// </summary>
        private void normalizeFonts()
        {
            try
            {
                int minSize = ClassFontChange.minFontSize;
                int maxSize = ClassFontChange.maxFontSize;

                for (int i = 0; i < rowCount; i++)
                {
                    try
                    {
                        Font f = panelStructArray[i].Font;
                        int size = (int)Math.Round(f.SizeInPoints);
                        if (size < minSize || size > maxSize)
                        {
                            if (size < minSize)
                            {
                                size = minSize;
                            }
                            else if (size > maxSize)
                            {
                                size = maxSize;
                            }

                            Font newFont = new Font(f.Name, size, f.Style);
                            if (newFont.Name != f.Name)
                            {
                                newFont = new Font(ClassFontChange.defaultFont.Name, size, f.Style);
                            }

                            LOGFONT lf = new LOGFONT();
                            newFont.ToLogFont(lf);

                            panelStructArray[i].Font = newFont;
                            panelStructArray[i].Logfont = lf;
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the translated row labels, then lines up the value controls in a common column.
        /// This works because the labels are AutoSize, so their Width already reflects the new text
        /// when the second pass runs. For example, labels at x 36 with the widest one 120 px wide
        /// put every LinkLabel at x 166.
        /// </summary>
        private void refreshItemNames()
        {
            try
            {
                int maxWidth = 0;
                for (int i = 0; i < rowCount; i++)
                {
                    try
                    {
                        // Label texts are looked up by wintoolsNames, while the hover text uses
                        // keyFontNames and windowsNames.
                        string lText = LangClass.getTextFromDict(ClassFontChange.wintoolsNames[i]);
                        panelStructArray[i].Label.Text = lText;
                        if (panelStructArray[i].Label.Width > maxWidth)
                        {
                            maxWidth = panelStructArray[i].Label.Width;
                        }
                    }
                    catch { }
                }

                for (int i = 0; i < rowCount; i++)
                {
                    try
                    {
                        PanelStruct ps = panelStructArray[i];
                        ps.LinkLabel.Location = new Point(ps.Label.Location.X + maxWidth + 10, 0);
                    }
                    catch { }
                }


                // Numeric rows are aligned the same way, and each range label sits 80 px to the
                // right of its up-down. An up-down at x 166 that is 80 px wide puts its range
                // label at x 326.
                maxWidth = 0;
                for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
                {
                    string lText = LangClass.getTextFromDict(ClassFontChange.keyOthers[i]);
                    otherStructArray[i].Label.Text = lText;
                    if (otherStructArray[i].Label.Width > maxWidth)
                    {
                        maxWidth = otherStructArray[i].Label.Width;
                    }
                }

                for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
                {
                    try
                    {
                        OthersStruct os = otherStructArray[i];
                        os.UpDown.Location = new Point(os.Label.Location.X + maxWidth + 10, 0);

                        os.RangeLabel.Location = new Point(os.UpDown.Location.X + os.UpDown.Width + 80, 0);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the numeric rows from scratch; otherStructArray must already be allocated with
        /// changedOthersCount slots.
        /// </summary>
        private void makeOthersPanel()
        {
            othersLayoutPanel.Controls.Clear();
            for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
            {
                addOthersPanelRow(i);
            }
        }

        /// <summary>
        /// Builds one numeric row: a 6 x 18 marker, the name label, an up-down bounded by
        /// minimumOthers and maximumOthers, and a "min - max" label. Every control carries the row
        /// index in its Tag for the event handlers. The positions set here are provisional until
        /// refreshItemNames realigns them.
        /// </summary>
        private void addOthersPanelRow(int currentRowCount)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            othersLayoutPanel.Controls.Add(panel, 0, currentRowCount);

            PictureBox pb = new PictureBox();
            pb.Size = new Size(6, 18);
            pb.Location = new Point(18, 2);
            pb.Tag = currentRowCount;
            panel.Controls.Add(pb);

            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(36, 0);
            label.Tag = currentRowCount;
            label.MouseEnter += new EventHandler(LabelOthers_MouseEnter);
            label.MouseLeave += new EventHandler(LabelOthers_MouseLeave);
            panel.Controls.Add(label);

            NumericUpDown numericUpDown = new NumericUpDown();
            numericUpDown.Width = 80;
            numericUpDown.Location = new Point(label.Location.X + label.Width + 2, 0);
            numericUpDown.Tag = currentRowCount;
            numericUpDown.Minimum = ClassFontChange.minimumOthers[currentRowCount];
            numericUpDown.Maximum = ClassFontChange.maximumOthers[currentRowCount];
            numericUpDown.ValueChanged += new EventHandler(UpDown_ValueChanged);
            panel.Controls.Add(numericUpDown);

            Label label2 = new Label();
            label2.Text = ClassFontChange.minimumOthers[currentRowCount].ToString() + " - " + ClassFontChange.maximumOthers[currentRowCount].ToString();
            label2.AutoSize = true;
            label2.Location = new Point(numericUpDown.Location.X + numericUpDown.Width + 2, 0);
            label2.Tag = currentRowCount;
            panel.Controls.Add(label2);

            OthersStruct os;
            os.PictureBox = pb;
            os.Label = label;
            os.UpDown = numericUpDown;
            os.RangeLabel = label2;
            // Stays zero until reloadOthersData stores the loaded value.
            os.originalValue = 0;
            otherStructArray[currentRowCount] = os;
        }

        private void LabelOthers_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Shows the setting's registry value name in the status bar, but only while the Original
        /// Name option is switched on.
        /// </summary>
        private void LabelOthers_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (!savedSettings.originalName)
                {
                    return;
                }

                Label label = sender as Label;
                int row = (int)label.Tag;
                lbInfo.Text = ClassFontChange.keyOthers[row];
            }
            catch { }
        }

        /// <summary>
        /// Marks the row red while its value differs from the loaded one, and clears the mark when
        /// the user returns to that value.
        /// </summary>
        private void UpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }

                NumericUpDown upDown = sender as NumericUpDown;
                int row = (int)upDown.Tag;
                OthersStruct os = otherStructArray[row];
                os.PictureBox.BackColor = os.originalValue == (int)upDown.Value ? this.BackColor : changedItemsColor;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds all font rows; panelStructArray must already hold rowCount slots.
        /// </summary>
        private void makeFontPanel()
        {
            fontLayoutPanel.Controls.Clear();
            for (int i = 0; i < rowCount; i++)
            {
                addFontPanelRow(i);
            }
        }

        /// <summary>
        /// Builds one font row: a marker, the name label, and a LinkLabel that shows the font and
        /// opens the font dialog when clicked. Font stays null and originalFontNames stays empty
        /// until reloadFontData runs.
        /// </summary>
        private void addFontPanelRow(int currentRowCount)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            fontLayoutPanel.Controls.Add(panel, 0, currentRowCount);

            PictureBox pb = new PictureBox();
            pb.Size = new Size(6, 18);
            pb.Location = new Point(18, 2);
            pb.Tag = currentRowCount;
            panel.Controls.Add(pb);

            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(36, 0);
            label.Tag = currentRowCount;
            label.MouseEnter += new EventHandler(FontLabel_MouseEnter);
            label.MouseLeave += new EventHandler(FontLabel_MouseLeave);
            panel.Controls.Add(label);

            LinkLabel linkLabel = new LinkLabel();
            linkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabel.Click += new EventHandler(LinkLabel_Click);
            linkLabel.AutoSize = true;
            linkLabel.Location = new Point(label.Location.X + label.Width + 2, 0);
            linkLabel.Tag = currentRowCount;
            panel.Controls.Add(linkLabel);

            PanelStruct ps;
            ps.Label = label;
            ps.LinkLabel = linkLabel;
            ps.PictureBox = pb;
            ps.Logfont = new LOGFONT();
            ps.Font = null;
            ps.originalFontNames = "";
            panelStructArray[currentRowCount] = ps;

        }

        private void FontLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// With the Original Name option on, shows the row's registry value name and system name in
        /// the status bar, joined by " / ".
        /// </summary>
        private void FontLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (!savedSettings.originalName)
                {
                    return;
                }

                Label label = sender as Label;
                int row = (int)label.Tag;
                string sinfo = ClassFontChange.keyFontNames[row];
                sinfo += " / ";
                sinfo += ClassFontChange.windowsNames[row];
                lbInfo.Text = sinfo;
            }
            catch { }
        }

        /// <summary>
        /// Opens FormFontDialog on the row's current font. The dialog hands back its choice through
        /// its Tag, and the choice is ignored unless the result is OK and the Tag holds a Font.
        /// </summary>
        private void LinkLabel_Click(object sender, EventArgs e)
        {
            try
            {
                int currentRowcount = (int)((LinkLabel)sender).Tag;

                using (FormFontDialog form = new FormFontDialog(panelStructArray[currentRowcount].Font))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog(this);

                    if (form.DialogResult == DialogResult.OK)
                    {
                        if (form.Tag == null)
                        {
                            return;
                        }

                        if (!(form.Tag is Font))
                        {
                            return;
                        }

                        panelStructArray[currentRowcount].Font = form.Tag as Font;
                        // A fresh LOGFONT is filled from the chosen Font, so the bytes that Apply
                        // writes match the font that is displayed.
                        panelStructArray[currentRowcount].Logfont = new LOGFONT();
                        panelStructArray[currentRowcount].Font.ToLogFont(panelStructArray[currentRowcount].Logfont);
                        showFontData();
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Replaces the designer's 2 x 2 styles with one auto-sized column and rows of equal
        /// percentage height; for example, 8 rows get 12.5% each. The row count depends on which
        /// panel is passed in.
        /// </summary>
        private void initLayoutPanel(TableLayoutPanel layoutPanel)
        {
            layoutPanel.ColumnStyles.Clear();
            layoutPanel.RowStyles.Clear();
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Padding = new Padding(0, 20, 0, 10);

            layoutPanel.ColumnStyles.Add(new ColumnStyle());

            int currentRowCount = layoutPanel == fontLayoutPanel ? rowCount : ClassFontChange.changedOthersCount;
            
            for (int i = 0; i < currentRowCount; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / currentRowCount));
            }
        }

        /// <summary>
        /// Uses the second LOGFONT of the Backup metrics as the fallback font. If this fails,
        /// ClassFontChange.defaultFont keeps whatever value it already had.
        /// </summary>
        private void getDefaultFont()
        {
            try
            {
                ClassFontChange.defaultFont = ClassFontChange.logfontToFont(ClassFontChange.getWindowMetricsLogfonts(ClassFontChange.WindowMetricsLocal.Backup)[1]);
            }
            catch { }
        }

        /// <summary>
        /// Styles the status strip. For every image drop-down button, it wires the shared click and
        /// hover handlers and stores a light and a dark image. Dictionary.Add throws on a repeated
        /// Name, so this method may run only once.
        /// </summary>
        private void initStatusStrip1()
        {
            lbActivate.ImageAlign = ContentAlignment.MiddleLeft;
            lbActivate.TextImageRelation = TextImageRelation.ImageBeforeText;
            lbActivate.Margin = new Padding(5, 3, 0, 2);
            lbActivate.IsLink = true;
            lbActivate.LinkBehavior = LinkBehavior.HoverUnderline;

            statusStrip1.MaximumSize = new Size(0, 28);
            statusStrip1.MinimumSize = new Size(0, 28);

            this.lbInfo.Spring = true;
            this.lbInfo.Text = "";

            toolStripDarkLight.Margin = new Padding(20, 2, 0, 0);

            foreach (ToolStripItem item in statusStrip1.Items)
            {
                if (item is ToolStripDropDownButton)
                {
                    item.Padding = new Padding(4, 0, 4, 0);
                    item.Click += new EventHandler(toolStripButtonItem_Click);
                    item.MouseEnter += new EventHandler(imageButton_MouseEnter);
                    item.MouseLeave += new EventHandler(imageButton_MouseLeave);

                    toolStripDropDownButtonList.Add((ToolStripDropDownButton)item);
                    Bitmap bm = (Bitmap)item.Image;
                    // The dark image of the theme button is recoloured from a separate resource,
                    // not from the button's light image.
                    if (item == toolStripDarkLight)
                    {
                        bm = Resources.darklightdark;
                    }
                  

                    lightImageDict.Add(item.Name, item.Image);
                    darkImageDict.Add(item.Name, ClassMyImages.ChangeToColor(bm, Theme.foreColorDark));
                }
            }

            // The About icon lives on the menu strip rather than the status strip, so it is added
            // to the theme dictionaries separately.
            lightImageDict.Add(aboutMenu.Name, aboutMenu.Image);
            darkImageDict.Add(aboutMenu.Name, ClassMyImages.ChangeToColor((Bitmap)aboutMenu.Image, Theme.foreColorDark));
        }

        private void imageButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Shows the hovered button's action in the status bar; the refresh text names whichever
        /// panel is currently on top.
        /// </summary>
        private void imageButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender == toolStripRefresh)
                {
                    string reloadText = LangClass.getTextFromDict("Reload");
                    // BringToFront moves a control to index 0 of Controls, so Controls[0] is the
                    // panel currently shown. The form uses this test wherever it needs the active
                    // panel.
                    if (this.Controls[0] == fontLayoutPanel)
                    {
                        lbInfo.Text = reloadText + " - " + fontsMenu.Text;
                    }
                    else
                    {
                        lbInfo.Text = reloadText + " - " + othersMenu.Text;
                    }
                }
                else if (sender == toolStripDarkLight)
                {
                    lbInfo.Text = darkThemeMenu.Text;
                }
                else if (sender == toolStripPreview)
                {
                    lbInfo.Text = previewFontsMenu.Text;
                }
                else if (sender == toolStripIncrease)
                {
                    lbInfo.Text = LangClass.getTextFromDict("IncreaseFont");
                }
                else if (sender == toolStripDecrease)
                {
                    lbInfo.Text = LangClass.getTextFromDict("DecreaseFont");
                }
                else if (sender == toolStripBold)
                {
                    lbInfo.Text = LangClass.getTextFromDict("BoldNormal");
                }
            }
            catch { }
        }

        /// <summary>
        /// Dispatches clicks on the status-strip buttons. The theme button goes through
        /// darkThemeMenu, so the setting is toggled and saved in one place.
        /// </summary>
        private void toolStripButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton item = (ToolStripDropDownButton)sender;
                if (item == toolStripDarkLight)
                {
                    darkThemeMenu.PerformClick();
                }
                else if (item == toolStripRefresh)
                {
                    if (this.Controls[0] == fontLayoutPanel)
                    {
                        reloadFontData();
                    }
                    else
                    {
                        reloadOthersData();
                    }
                }
                else if (item == toolStripIncrease)
                {
                    setAllFonts(AllFontsEnum.Increase);
                }
                else if (item == toolStripDecrease)
                {
                    setAllFonts(AllFontsEnum.Decrease);
                }
                else if (item == toolStripBold)
                {
                    setAllFonts(AllFontsEnum.Bold);
                }
                else if (item == toolStripPreview)
                {
                    showFormPreviewFonts();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        enum AllFontsEnum
        {
            Increase,
            Decrease,
            Bold
        }

        /// <summary>
        /// Applies one step to every font row, but only while the fonts panel is on top; otherwise
        /// it only ticks. Increase and Decrease change the rounded size by 1 and skip rows already
        /// at the limit. Bold gives every row one style chosen from row 1. A row is also skipped
        /// when GDI+ substitutes another family. If no row changes, a tick is played.
        /// </summary>
        private void setAllFonts(AllFontsEnum allFontsEnum)
        {
            if (this.Controls[0] != fontLayoutPanel)
            {
                actionTick();
                return;

            }

            bool isChanged = false;
            // Row 1's style decides the toggle. If it is exactly Bold, every row becomes Regular;
            // otherwise every row becomes Bold. A Bold Italic row 1 is not exactly Bold, so the
            // rows become Bold and lose italic.
            FontStyle defaultFontStyle = panelStructArray[1].Font.Style;
            defaultFontStyle = defaultFontStyle == FontStyle.Bold ? FontStyle.Regular : FontStyle.Bold;


            for (int i = 0; i < rowCount; i++)
            {
                try
                {
                    PanelStruct ps = panelStructArray[i];
                    Font f = ps.Font;

                    string newName = f.Name;
                    int newSize = (int)Math.Round(f.SizeInPoints);
                    FontStyle newStyle = f.Style;

                    switch (allFontsEnum)
                    {
                        case AllFontsEnum.Increase:
                            if (newSize >= ClassFontChange.maxFontSize)
                            {
                                continue;
                            }
                            newSize += 1;
                            break;
                        case AllFontsEnum.Decrease:
                            if (newSize <= ClassFontChange.minFontSize)
                            {
                                continue;
                            }
                            newSize -= 1;
                            break;
                        case AllFontsEnum.Bold:
                            newStyle = defaultFontStyle;
                            break;
                        default:
                            break;
                    }

                    Font newFont = new Font(newName, newSize, newStyle, GraphicsUnit.Point);
                    if (newName != newFont.Name)
                    {
                        continue;
                    }

                    string newFontname = ClassFontChange.getFontFullName(newFont);

                    LOGFONT lf = new LOGFONT();
                    newFont.ToLogFont(lf);

                    ps.Font = newFont;
                    ps.Logfont = lf;
                    ps.LinkLabel.Text = newFontname;
                    // The marker is set here directly, because showFontData is not called on this
                    // path.
                    ps.PictureBox.BackColor = ps.LinkLabel.Text == ps.originalFontNames ? this.BackColor : changedItemsColor;
                    panelStructArray[i] = ps;
                    isChanged = true;
                }
                catch { }
            }
            if (!isChanged)
            {
                actionTick();
            }

        }

        /// <summary>
        /// Plays the embedded tick sound, which serves as feedback when an action has nothing to do
        /// or is not available.
        /// </summary>
        public static void actionTick()
        {
            SoundPlayer soundPlayer = new SoundPlayer(Resources.actiontick);
            soundPlayer.Play();
        }

        /// <summary>
        /// Shows the Activate link only close to expiry: from 25 remaining days when keyMaxDays
        /// equals the shareware period, and from 15 days otherwise. The day count is appended while
        /// it is above zero, and the red signal image appears at 5 days or fewer. For example, 20
        /// days shows "Activate [20]" without an image, and 0 days shows "Activate" with the image.
        /// </summary>
        private void showActivateInfo()
        {
            lbActivate.Visible = false;

            if (ClassKey.keyStruct.remainingDays > 25)
            {
                return;
            }

            if (ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days && ClassKey.keyStruct.remainingDays > 15)
            {
                return;
            }

            lbActivate.Visible = true;

            lbActivate.Text = LangClass.getTextFromDict("Activate");
            if (ClassKey.keyStruct.remainingDays > 0)
            {
                lbActivate.Text += " [" + ClassKey.keyStruct.remainingDays.ToString() + "]";
            }

            if (ClassKey.keyStruct.remainingDays > 5)
            {

                lbActivate.Image = null;
            }
            else
            {

                lbActivate.Image = Resources.redsignal;
            }
        }

        /// <summary>
        /// Apply is enabled and shows the pipa image recoloured green only when the product is
        /// activated; otherwise it is disabled and shows a red cross.
        /// </summary>
        private void setActivatedProperties()
        {
            if (ClassKey.activated)
            {

                applyMenu.Image = ClassMyImages.ChangeToColor(Resources.pipa, Color.Green);

            }
            else
            {

                applyMenu.Image = ClassMyImages.getCross(Color.Red);
            }

            applyMenu.Enabled = ClassKey.activated;
        }

        /// <summary>
        /// Does nothing while the window is minimised. The Activate label is refreshed afterwards
        /// because the dialog may have changed the activation state.
        /// </summary>
        private void showAboutForm(AboutEnum startMode = AboutEnum.About)
        {
            if (WindowState == FormWindowState.Minimized) return;

            FormAbout f = new FormAbout(startMode);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);

            showActivateInfo();
        }



        /// <summary>
        /// Excludes the language entries and the two reload entries from translation, because their
        /// texts are built when their menus open. It then builds the language menu and applies the
        /// saved language when that language is not 0.
        /// </summary>
        private void langInit()
        {
            LangClass.ignoredItems.Add(englishMenu.Name);
            LangClass.ignoredItems.Add(hungarianMenu.Name);
            LangClass.ignoredItems.Add(customMenu.Name);
            LangClass.ignoredItems.Add(koreanMenu.Name);
            LangClass.ignoredItems.Add(spanishMenu.Name);
            LangClass.ignoredItems.Add(frenchMenu.Name);
            LangClass.ignoredItems.Add(polishMenu.Name);
            LangClass.ignoredItems.Add(simplifiedChineseMenu.Name);
            LangClass.ignoredItems.Add(germanMenu.Name);
            LangClass.ignoredItems.Add(traditionalChineseMenu.Name);
            LangClass.ignoredItems.Add(russianMenu.Name);
            LangClass.ignoredItems.Add(dutchMenu.Name);
            LangClass.ignoredItems.Add(italianMenu.Name);
            LangClass.ignoredItems.Add(turkishMenu.Name);
            LangClass.ignoredItems.Add(romanianMenu.Name);
            LangClass.ignoredItems.Add(japaneseMenu.Name);
            LangClass.ignoredItems.Add(reloadFontsMenu.Name);
            LangClass.ignoredItems.Add(reloadOthersMenu.Name);
            addIgnoredItems();
            LangClass.langMenuInit(this.languagesMenu);

            if (savedSettings.currentLanguage != 0)
            {
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
            }
        }

        private void addIgnoredItems()
        {

        }

        /// <summary>
        /// Applies Theme's font sizing to the form, and explicitly to both strips.
        /// </summary>
        private void fontSettings()
        {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
            statusStrip1.Font = Theme.getFont(statusStrip1);
        }

        /// <summary>
        /// Applies Theme's colours and makes the Activate link colours follow the form's ForeColor.
        /// It then swaps the status and About images to the current theme's set and repaints the
        /// markers, since unchanged markers are painted in the form's BackColor.
        /// </summary>
        private void setTheme()
        {

            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);

            lbActivate.LinkColor = this.ForeColor;
            lbActivate.VisitedLinkColor = this.ForeColor;
            lbActivate.ActiveLinkColor = this.ForeColor;

            Dictionary<string, Image> imageDict = savedSettings.darkTheme ? darkImageDict : lightImageDict;
            foreach (ToolStripDropDownButton item in toolStripDropDownButtonList)
            {
                item.Image = imageDict[item.Name];
            }

            aboutMenu.Image = imageDict[aboutMenu.Name];

            markChangedItems(ChangedItemsEnum.Both);
        }

        /// <summary>
        /// Compares each displayed font name with originalFontNames and each up-down value with
        /// originalValue, for the selected groups only.
        /// </summary>
        private void markChangedItems(ChangedItemsEnum changedItems)
        {
            if (!initOk)
            {
                return;
            }

            if (changedItems == ChangedItemsEnum.Fonts || changedItems == ChangedItemsEnum.Both)
            {
                foreach (PanelStruct ps in panelStructArray)
                {
                    ps.PictureBox.BackColor = ps.LinkLabel.Text == ps.originalFontNames ? this.BackColor : changedItemsColor;
                }
            }

            if (changedItems == ChangedItemsEnum.Others || changedItems == ChangedItemsEnum.Both)
            {
                foreach (OthersStruct os in otherStructArray)
                {
                    os.PictureBox.BackColor = (int)os.UpDown.Value == os.originalValue ? this.BackColor : changedItemsColor;
                }
            }
        }

        /// <summary>
        /// Rewrites the entry texts, prefixed with language codes, each time the menu opens. It
        /// highlights the entry whose int Tag equals the saved language and leaves entries with a
        /// null Tag alone.
        /// </summary>
        private void languagesMenu_DropDownOpening(object sender, EventArgs e)
        {
            englishMenu.Text = "[en] " + LangClass.getTextFromDict("English");
            hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
            koreanMenu.Text = "[ko] " + LangClass.getTextFromDict("Korean");
            spanishMenu.Text = "[es] " + LangClass.getTextFromDict("Spanish");
            frenchMenu.Text = "[fr] " + LangClass.getTextFromDict("French");
            polishMenu.Text = "[pl] " + LangClass.getTextFromDict("Polish");
            simplifiedChineseMenu.Text = "[zh-CN] " + LangClass.getTextFromDict("SimplifiedChinese");
            germanMenu.Text = "[de] " + LangClass.getTextFromDict("German");
            traditionalChineseMenu.Text = "[zh-TW] " + LangClass.getTextFromDict("TraditionalChinese");
            russianMenu.Text = "[ru] " + LangClass.getTextFromDict("Russian");
            dutchMenu.Text = "[nl] " + LangClass.getTextFromDict("Dutch");
            italianMenu.Text = "[it] " + LangClass.getTextFromDict("Italian");
            turkishMenu.Text = "[tr] " + LangClass.getTextFromDict("Turkish");
            romanianMenu.Text = "[ro] " + LangClass.getTextFromDict("Romanian");
            japaneseMenu.Text = "[ja] " + LangClass.getTextFromDict("Japanese");
            customMenu.Text = LangClass.getTextFromDict("CustomLanguage");

            foreach (ToolStripItem item in languagesMenu.DropDownItems)
            {
                if (!(item is ToolStripSeparator) && item.Tag != null)
                {
                    try
                    {
                        if ((int)item.Tag == savedSettings.currentLanguage)
                        {
                            item.BackgroundImage = ClassMyImages.menuBackImage(item as ToolStripMenuItem, Color.Red);
                        }
                        else
                        {
                            item.BackgroundImage = null;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// An entry with a null Tag saves the custom file and opens the translation editor. Any
        /// other entry stores its Tag as the current language, then reapplies the texts and
        /// refreshes everything that depends on them.
        /// </summary>
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                languagesMenu.HideDropDown();
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }

                LangClass.languageChangedInit();

                if (languagesMenu.Enabled)
                {
                    if (e.ClickedItem.Tag == null)
                    {
                        LangClass.saveCustomFile();
                        FormTranslate f = new FormTranslate();
                        f.ShowDialog(this);

                        if (f.DialogResult == DialogResult.OK)
                        { LangClass.currentLanguageOut(this); }
                    }
                    else
                    {
                        savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
                        savedSettings.Save();

                        if (e.ClickedItem == customMenu)
                        {
                            LangClass.saveCustomFile();
                        }

                        LangClass.currentLanguageOut(this);
                        refreshItemNames();
                        // Recomputed together with showFontData below, so the displayed names and
                        // the original names are produced the same way at the same moment.
                        refreshOriginalFontNames();
                        // Redraws the Fonts and Others background images after their texts have
                        // changed.
                        markActiveLayoutPanel();
                        showFontData();
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds only originalFontNames from the Original metrics and leaves the user's pending
        /// edits in place.
        /// </summary>
        private void refreshOriginalFontNames()
        {
            List<LOGFONT> lf = ClassFontChange.getWindowMetricsLogfonts(ClassFontChange.WindowMetricsLocal.Original);
            for (int i = 0; i < rowCount; i++)
            {
                try
                {
                    Font f = ClassFontChange.logfontToFont(lf[i]);
                    panelStructArray[i].originalFontNames = ClassFontChange.getFontFullName(f);
                }
                catch { }
            }
        }

        private void lbActivate_Click(object sender, EventArgs e)
        {

            try
            {
                showAboutForm(AboutEnum.Activation);
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void aboutMenu_Click(object sender, EventArgs e)
        {
            try
            {
                showAboutForm(AboutEnum.About);
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Without activation, only ticks. Otherwise it lists the changed rows numbered from 1,
        /// asks for confirmation, and writes only those rows to the registry. Fonts are written as
        /// LOGFONT bytes under keyFontNames. Numeric rows are written as value times step under
        /// keyOthers, so 2 with a step of 15 is stored as "30". Windows is then restarted.
        /// </summary>
        private void applyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ClassKey.activated)
                {
                    actionTick();
                    return;
                }

                List<string> changedItems = getChangedItems();
                if (changedItems.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Environment.NewLine);
                    sb.Append(LangClass.getTextFromDict("ApplySettings"));
                    sb.Append(Environment.NewLine);
                    sb.Append(Environment.NewLine);
                    sb.Append(LangClass.getTextFromDict("ChangedItems"));
                    sb.Append(": ");
                    sb.Append(Environment.NewLine);

                    for(int i = 0;i < changedItems.Count;i++)
                    {
                        sb.Append(i + 1);
                        sb.Append(". ");
                        sb.Append(changedItems[i]);
                        sb.Append(Environment.NewLine);
                    }
                    

                    if (ClassFontChange.areYouSure(sb.ToString(), this))
                    {
                        // CreateSubKey opens the key for writing and creates it when it is absent.
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(ClassFontChange.srcPath);
                        for (int i = 0; i < rowCount; i++)
                        {
                            PanelStruct ps = panelStructArray[i];
                            // Uses the same tests as getChangedItems, so exactly the items listed
                            // in the confirmation are written.
                            if (ps.originalFontNames != ps.LinkLabel.Text)
                            {
                                rk.SetValue(ClassFontChange.keyFontNames[i], ClassFontChange.logfontToByteArray(ps.Logfont));
                            }
                        }

                        for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
                        {
                            OthersStruct os = otherStructArray[i];
                            if (os.originalValue != os.UpDown.Value)
                            {
                                rk.SetValue(ClassFontChange.keyOthers[i], ((int)(os.UpDown.Value * ClassFontChange.stepOthers[i])).ToString());
                            }
                        }

                        rk.Flush();
                        rk.Close();

                        restartWindows();
                    }
                }
                else
                {
                    string noChangeMessage = Environment.NewLine + LangClass.getTextFromDict("NoChange");

                    FormMessage f = new FormMessage(applyMenu.Text, noChangeMessage, false, this);
                    f.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// In Default mode, runs shutdown.exe with "/g /t 0", which restarts immediately. The other
        /// mode creates the COM object registered under the given CLSID and calls its
        /// ShutdownWindows method through late binding.
        /// </summary>
        private void restartWindows()
        {
            
            if (savedSettings.restartMode == (int)RestartModeEnum.Default)
            {
                string command = "/g /t 0";
                Process theProcess = new Process();
                theProcess.StartInfo.CreateNoWindow = true;
                theProcess.StartInfo.UseShellExecute = false;
                theProcess.StartInfo.FileName = "shutdown";
                theProcess.StartInfo.Arguments = command;
                theProcess.Start();
            }
            else
            {
                object shutdown = Activator.CreateInstance(Type.GetTypeFromCLSID(Guid.Parse("13709620-C279-11CE-A49E-444553540000")));
                shutdown.GetType().InvokeMember("ShutdownWindows", System.Reflection.BindingFlags.InvokeMethod, null, shutdown, new object[] { });
            }
        }

        /// <summary>
        /// Collects a "label: value" text for every font row whose displayed name differs from the
        /// original and every numeric row whose value differs from the loaded one. An empty list
        /// means Apply would write nothing.
        /// </summary>
        private List<string> getChangedItems()
        {
            List<string> changedItemList = new List<string>();

            for (int i = 0; i < rowCount; i++)
            {
                PanelStruct ps = panelStructArray[i];
                if (ps.originalFontNames != ps.LinkLabel.Text)
                {
                    changedItemList.Add(ps.Label.Text + ": " + ps.LinkLabel.Text);
                }
            }

            for (int i = 0; i < ClassFontChange.changedOthersCount; i++)
            {
                OthersStruct os = otherStructArray[i];
                if (os.originalValue != os.UpDown.Value)
                {
                    changedItemList.Add(os.Label.Text + ": " + ((int)os.UpDown.Value).ToString());
                }
            }

            return changedItemList;
        }

        private void advancedMenu_DropDownOpening(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Closes the menu cascade first, then acts on the clicked item. Restore restarts only when
        /// restoreRegistry reports success. Reset and Upgrade change the saved settings and close
        /// the form once the user confirms.
        /// </summary>
        private void advancedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);

                if (e.ClickedItem == restoreFontsAndRestartMenu)
                {
                    if (ClassFontChange.areYouSure(restoreFontsAndRestartMenu.Text, this))
                    {
                        if (!ClassFontChange.restoreRegistry())
                        {
                            FormMessage f = new FormMessage("Restore failed", "", false, this);
                            f.ShowDialog(this);
                            return;
                        }

                        restartWindows();
                    }
                }
                else if (e.ClickedItem == saveGenericMenu)
                {
                    ClassFontChange.saveGeneric();
                }
                else if (e.ClickedItem == resetSettingsMenu)
                {
                    if (ClassFontChange.areYouSure(resetSettingsMenu.Text, this))
                    {
                        savedSettings.Reset();
                        this.Close();
                    }
                }
                else if (e.ClickedItem == upgradeSettingsMenu)
                {
                    if (ClassFontChange.areYouSure(upgradeSettingsMenu.Text, this))
                    {
                        savedSettings.Upgrade();
                        this.Close();
                    }
                }
                else if (e.ClickedItem == openUserconfigMenu)
                {
                    // Opens the folder that holds the per-user configuration file.
                    Process.Start(Path.GetDirectoryName(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath));
                }
                else if (e.ClickedItem == exportMenu)
                {
                    export();
                }
                else if (e.ClickedItem == importMenu)
                {
                    import();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Reads an .sfc XML file and applies every element whose name matches a font key or a
        /// numeric key, wherever it appears; other elements are ignored. A font entry such as
        /// "Arial,10,1" becomes Arial 10 pt Bold, and is skipped when GDI+ substitutes another
        /// family. Numeric entries hold up-down values, not step-multiplied ones, and are clamped
        /// to range. A malformed element is skipped without stopping the rest. Nothing reaches the
        /// registry until Apply.
        /// </summary>
        private void import()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = sfcFileDescription + "|" + sfcFileExtension;

            if (ofd.ShowDialog() != DialogResult.OK) return;

            using (XmlReader reader = XmlReader.Create(ofd.FileName))
            {
                while (reader.Read())
                {
                    try
                    {
                        if (reader.IsStartElement())
                        {
                            if (ClassFontChange.keyFontNames.Contains(reader.Name))
                            {
                                string nodeData = reader.ReadString();
                                int index = Array.FindIndex(ClassFontChange.keyFontNames, x => x == reader.Name);

                                string[] fontElements = nodeData.Split(char.Parse(dataSeparator));
                                string newFontName = fontElements[(int)FontEnum.Name];
                                int newFontSize = Convert.ToInt32(fontElements[(int)FontEnum.Size]);
                                // Only "1" means bold; any other text gives Regular.
                                FontStyle newFontStyle = fontElements[(int)FontEnum.Bold] == "1" ? FontStyle.Bold : FontStyle.Regular;

                                Font newFont = new Font(newFontName, newFontSize, newFontStyle, GraphicsUnit.Point);
                                if (newFont.Name != newFontName)
                                {
                                    continue;
                                }

                                LOGFONT lf = new LOGFONT();
                                newFont.ToLogFont(lf);

                                string newFontFullName = ClassFontChange.getFontFullName(newFont);

                                PanelStruct ps = panelStructArray[index];
                                ps.Font = newFont;
                                ps.Logfont = lf;
                                ps.LinkLabel.Text = newFontFullName;
                                ps.PictureBox.BackColor = ps.LinkLabel.Text == ps.originalFontNames ? this.BackColor : changedItemsColor;

                                panelStructArray[index] = ps;
                            }

                            else if (ClassFontChange.keyOthers.Contains(reader.Name))
                            {
                                string nodeData = reader.ReadString();
                                int index = Array.FindIndex(ClassFontChange.keyOthers, x => x == reader.Name);
                                int newValue = Convert.ToInt32(nodeData);
                                // Setting Value raises ValueChanged, which updates the row's
                                // marker.
                                otherStructArray[index].UpDown.Value = numericUpDownValueCheck(otherStructArray[index].UpDown, newValue);
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Warns first when there are unapplied edits, because the file records the values now on
        /// screen rather than those in the registry. It writes header comments, a root element
        /// named after the product without spaces, a fonts section with "family,size,bold" per row,
        /// and an others section with raw up-down values, which is the format import reads.
        /// </summary>
        private void export()
        {
            if (getChangedItems().Any())
            {
                if (!ClassFontChange.areYouSure(LangClass.getTextFromDict("UnsavedItems"), this))
                {
                    return;
                }
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = sfcFileDescription + "|" + sfcFileExtension;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            XmlWriter writer = XmlWriter.Create(sfd.FileName, settings);
            writer.WriteStartDocument();
            writer.WriteComment(Application.CompanyName);
            writer.WriteComment(Application.ProductName);
            writer.WriteComment(Application.ProductVersion);
            writer.WriteComment(DateTime.Now.ToString());

            writer.WriteStartElement(Application.ProductName.Replace(space, ""));

            writer.WriteStartElement(fontsText);
            foreach (PanelStruct ps in panelStructArray)
            {
                try
                {
                    Font f = ps.Font;
                    // The row index comes from the label's Tag and selects the element name.
                    int currentRowCount = (int)ps.Label.Tag;

                    string strFamily = f.Name;
                    string strSize = ((int)Math.Round(f.SizeInPoints)).ToString();
                    string strBold = f.Bold ? "1" : "0";
                    string strFontname = ClassFontChange.keyFontNames[currentRowCount];
                    string strOutput = strFamily + dataSeparator + strSize + dataSeparator + strBold;
                    writer.WriteElementString(strFontname, strOutput);
                }
                catch { }
            }
            writer.WriteEndElement();

            writer.WriteStartElement(othersText);
            foreach (OthersStruct os in otherStructArray)
            {
                try
                {
                    int currentRowCount = (int)os.Label.Tag;
                    string element = ClassFontChange.keyOthers[currentRowCount];
                    string nodeData = ((int)os.UpDown.Value).ToString();
                    writer.WriteElementString(element, nodeData);
                }
                catch { }
            }
            writer.WriteEndElement();

            writer.Close();
        }

        /// <summary>
        /// When a leaf item is clicked, walks OwnerItem up to the top-level item and hides its
        /// drop-down, or closes the owning context menu, so the whole cascade disappears. Items
        /// that open submenus are left open.
        /// </summary>
        public static void closeRootMenu(ToolStripItem clickedItem)
        {
            try
            {
                if (clickedItem is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)clickedItem;
                    if (!menuItem.HasDropDownItems)
                    {
                        ToolStripItem rootItem = menuItem;
                        while (rootItem.OwnerItem != null)
                        {
                            rootItem = rootItem.OwnerItem;
                        }
                        if (rootItem is ToolStripMenuItem)
                        {
                            if (rootItem.Owner is ContextMenuStrip)
                            {
                                ((ContextMenuStrip)rootItem.Owner).Close();
                            }
                            else
                            {
                                ((ToolStripMenuItem)rootItem).HideDropDown();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks the entry whose Tag equals the saved restart mode.
        /// </summary>
        private void restartModeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripMenuItem item in restartModeMenu.DropDownItems)
                {
                    try
                    {
                        item.Checked = (int)item.Tag == savedSettings.restartMode;
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves the clicked entry's Tag as the restart mode that restartWindows will use.
        /// </summary>
        private void restartModeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                savedSettings.restartMode = (int)e.ClickedItem.Tag;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Syncs the check marks with the settings and enables the reload and preview entries
        /// according to which panel is on top.
        /// </summary>
        private void viewMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                darkThemeMenu.Checked = savedSettings.darkTheme;
                alwaysOnTopMenu.Checked = this.TopMost;
                reloadFontsMenu.Enabled = this.Controls[0] == fontLayoutPanel;
                reloadOthersMenu.Enabled = this.Controls[0] == othersLayoutPanel;

                string reloadText = LangClass.getTextFromDict("Reload");
                reloadFontsMenu.Text = reloadText + " - " + fontsMenu.Text;
                reloadOthersMenu.Text = reloadText + " - " + othersMenu.Text;

                previewFontsMenu.Enabled = this.Controls[0] == fontLayoutPanel;
                originalNameMenu.Checked = savedSettings.originalName;
            }
            catch { }
        }

        /// <summary>
        /// Always on Top is not saved. The theme, original-name and window-size choices are written
        /// to the settings, and generalInit applies the saved size at the next start.
        /// </summary>
        private void viewMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == alwaysOnTopMenu)
                {
                    this.TopMost = !this.TopMost;
                }
                else if (e.ClickedItem == darkThemeMenu)
                {
                    savedSettings.darkTheme = !savedSettings.darkTheme;
                    savedSettings.Save();
                    setTheme();
                }
                else if (e.ClickedItem == reloadFontsMenu)
                {
                    reloadFontData();
                }
                else if (e.ClickedItem == reloadOthersMenu)
                {
                    reloadOthersData();
                }
                else if (e.ClickedItem == previewFontsMenu)
                {
                    showFormPreviewFonts();
                }
                else if (e.ClickedItem == originalNameMenu)
                {
                    savedSettings.originalName = !savedSettings.originalName;
                    savedSettings.Save();
                }
                else if (e.ClickedItem == saveSizeMenu)
                {
                    savedSettings.formSize = this.Size;
                    savedSettings.Save();
                    lbInfo.Text = saveSizeMenu.Text + ": " +  this.Size.Width.ToString() + " x " + this.Size.Height.ToString();
                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Available only on the fonts panel; elsewhere it ticks.
        /// </summary>
        private void showFormPreviewFonts()
        {
            if (this.Controls[0] != fontLayoutPanel)
            {
                actionTick();
                return;

            }

            FormPreviewFonts f = new FormPreviewFonts();
            f.Text = Application.ProductName + " - " + previewFontsMenu.Text;
            f.ShowDialog(this);
        }

        /// <summary>
        /// Clears the status text on any top-level click, and switches panels only for items that
        /// have a Tag.
        /// </summary>
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                lbInfo.Text = "";

                if (e.ClickedItem.Tag == null)
                {
                    return;
                }

                setActiveLayoutPanel(e.ClickedItem);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Brings the chosen panel to the front, which makes it Controls[0], then redraws the menu
        /// markings.
        /// </summary>
        private void setActiveLayoutPanel(ToolStripItem menu)
        {
            if (menu == fontsMenu)
            {
                fontLayoutPanel.BringToFront();
                markActiveLayoutPanel();
            }
            else if (menu == othersMenu)
            {
                othersLayoutPanel.BringToFront();
                markActiveLayoutPanel();
            }
        }

        /// <summary>
        /// The active panel's menu gets a red line image and the other one a gray line.
        /// </summary>
        private void markActiveLayoutPanel()
        {
            if (this.Controls[0] == fontLayoutPanel)
            {
                fontsMenu.BackgroundImage = ClassMyImages.menuBackLine(fontsMenu, Color.Red);
                othersMenu.BackgroundImage = ClassMyImages.menuBackLine(othersMenu, Color.Gray);
            }
            else
            {
                othersMenu.BackgroundImage = ClassMyImages.menuBackLine(othersMenu, Color.Red);
                fontsMenu.BackgroundImage = ClassMyImages.menuBackLine(fontsMenu, Color.Gray);
            }
        }

        /// <summary>
        /// Retitles the entries with the current row labels and checks the copy source; the int Tag
        /// is cast to FontTypeEnum for that comparison.
        /// </summary>
        private void copyMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripMenuItem item in copyMenu.DropDownItems)
                {
                    try
                    {
                        item.Text = panelStructArray[(int)item.Tag].Label.Text;
                        item.Checked = (FontTypeEnum)item.Tag == copyFontTypeEnum;
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Only records the source row; nothing is copied until a paste.
        /// </summary>
        private void copyMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                copyFontTypeEnum = (FontTypeEnum)e.ClickedItem.Tag;
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Disables every target that already shows the source's font name, including the source
        /// row itself, and enables All only when more than one target remains. For example, with 8
        /// rows of which 3 share the source font, 5 targets stay enabled and All is enabled.
        /// </summary>
        private void pasteMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                string sourceLogFontName = panelStructArray[(int)copyFontTypeEnum].LinkLabel.Text;
                int enabledCount = 0;
                ToolStripItem tsAllMenu = null;

                foreach (ToolStripItem item in pasteMenu.DropDownItems)
                {
                    try
                    {
                        if (item is ToolStripSeparator)
                        {
                            continue;
                        }

                        if (item.Tag == null)
                        {
                            item.Text = LangClass.getTextFromDict("All");
                            tsAllMenu = item;
                        }
                        else
                        {
                            int index = (int)item.Tag;
                            item.Text = panelStructArray[index].Label.Text;
                            item.Enabled = panelStructArray[index].LinkLabel.Text != sourceLogFontName;
                            if (item.Enabled)
                            {
                                enabledCount++;
                            }
                        }
                    }
                    catch { }
                }

                tsAllMenu.Enabled = enabledCount > 1;
            }
            catch { }
        }

        /// <summary>
        /// All pastes into every row; pasteSelectedFont skips the source row itself.
        /// </summary>
        private void pasteMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }

                if (e.ClickedItem.Tag == null)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        pasteSelectedFont(i);
                    }
                }
                else
                {
                    pasteSelectedFont((int)e.ClickedItem.Tag);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Copies the source row's Font, LOGFONT and name text into the target and updates the
        /// target's marker. Afterwards both rows refer to the same Font object.
        /// </summary>
        private void pasteSelectedFont(int targetIndex)
        {
            int sourceIndex = (int)copyFontTypeEnum;
            if(sourceIndex == targetIndex)
            {
                return;
            }

            PanelStruct psSource = panelStructArray[sourceIndex];
            PanelStruct psTarget = panelStructArray[targetIndex];

            psTarget.Font = psSource.Font;
            psTarget.Logfont = psSource.Logfont;
            psTarget.LinkLabel.Text = psSource.LinkLabel.Text;
            psTarget.PictureBox.BackColor = psTarget.LinkLabel.Text == psTarget.originalFontNames ? this.BackColor : changedItemsColor;
            panelStructArray[targetIndex] = psTarget;

        }

        /// <summary>
        /// Copy and Paste act on font rows, so both are enabled only while the fonts panel is on
        /// top.
        /// </summary>
        private void editMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach(ToolStripItem item in editMenu.DropDownItems)
                {
                    try
                    {
                        item.Enabled = this.Controls[0] == fontLayoutPanel;
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
