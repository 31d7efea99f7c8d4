namespace simplechanger
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.applyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreFontsAndRestartMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveGenericMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.resetSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openUserconfigMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.englishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hungarianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.italianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.polishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.romanianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.russianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.turkishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.traditionalChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.germanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.customMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.translateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbActivate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDarkLight = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripPreview = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripRefresh = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripIncrease = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDecrease = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBold = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.fontLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fontsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.darkThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadFontsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadOthersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.originalNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restartModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultRestartModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsRestartModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.previewFontsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.saveSizeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyMenu,
            this.fontsMenu,
            this.othersMenu,
            this.viewMenu,
            this.editMenu,
            this.advancedMenu,
            this.aboutMenu,
            this.languagesMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // applyMenu
            // 
            this.applyMenu.Name = "applyMenu";
            this.applyMenu.Size = new System.Drawing.Size(67, 25);
            this.applyMenu.Text = "Apply";
            this.applyMenu.Click += new System.EventHandler(this.applyMenu_Click);
            // 
            // advancedMenu
            // 
            this.advancedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restartModeMenu,
            this.toolStripSeparator4,
            this.restoreFontsAndRestartMenu,
            this.saveGenericMenu,
            this.toolStripSeparator5,
            this.resetSettingsMenu,
            this.upgradeSettingsMenu,
            this.openUserconfigMenu,
            this.toolStripSeparator2,
            this.exportMenu,
            this.importMenu});
            this.advancedMenu.Name = "advancedMenu";
            this.advancedMenu.Size = new System.Drawing.Size(98, 25);
            this.advancedMenu.Text = "Advanced";
            this.advancedMenu.DropDownOpening += new System.EventHandler(this.advancedMenu_DropDownOpening);
            this.advancedMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.advancedMenu_DropDownItemClicked);
            // 
            // restoreFontsAndRestartMenu
            // 
            this.restoreFontsAndRestartMenu.Name = "restoreFontsAndRestartMenu";
            this.restoreFontsAndRestartMenu.Size = new System.Drawing.Size(296, 26);
            this.restoreFontsAndRestartMenu.Text = "Restore Fonts and Restart PC";
            // 
            // saveGenericMenu
            // 
            this.saveGenericMenu.Name = "saveGenericMenu";
            this.saveGenericMenu.Size = new System.Drawing.Size(296, 26);
            this.saveGenericMenu.Text = "Save Generic Restore File";
            // 
            // resetSettingsMenu
            // 
            this.resetSettingsMenu.Name = "resetSettingsMenu";
            this.resetSettingsMenu.Size = new System.Drawing.Size(296, 26);
            this.resetSettingsMenu.Text = "Reset Settings and Close";
            // 
            // openUserconfigMenu
            // 
            this.openUserconfigMenu.Name = "openUserconfigMenu";
            this.openUserconfigMenu.Size = new System.Drawing.Size(296, 26);
            this.openUserconfigMenu.Text = "Open user.config";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(293, 6);
            // 
            // exportMenu
            // 
            this.exportMenu.Name = "exportMenu";
            this.exportMenu.Size = new System.Drawing.Size(296, 26);
            this.exportMenu.Text = "Export";
            // 
            // importMenu
            // 
            this.importMenu.Name = "importMenu";
            this.importMenu.Size = new System.Drawing.Size(296, 26);
            this.importMenu.Text = "Import";
            // 
            // aboutMenu
            // 
            this.aboutMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.aboutMenu.Image = global::simplechanger.Properties.Resources.about;
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(28, 25);
            this.aboutMenu.Text = "About";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
            // 
            // languagesMenu
            // 
            this.languagesMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.languagesMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.languagesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.germanMenu,
            this.englishMenu,
            this.spanishMenu,
            this.frenchMenu,
            this.hungarianMenu,
            this.italianMenu,
            this.japaneseMenu,
            this.koreanMenu,
            this.dutchMenu,
            this.polishMenu,
            this.romanianMenu,
            this.russianMenu,
            this.turkishMenu,
            this.simplifiedChineseMenu,
            this.traditionalChineseMenu,
            this.customMenu,
            this.toolStripSeparator1,
            this.translateMenu});
            this.languagesMenu.Image = global::simplechanger.Properties.Resources.en;
            this.languagesMenu.Name = "languagesMenu";
            this.languagesMenu.Size = new System.Drawing.Size(28, 25);
            this.languagesMenu.Text = "Languages";
            this.languagesMenu.DropDownOpening += new System.EventHandler(this.languagesMenu_DropDownOpening);
            this.languagesMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languagesMenu_DropDownItemClicked);

            this.englishMenu.Image = global::simplechanger.Properties.Resources.en;
            this.englishMenu.Name = "englishMenu";
            this.englishMenu.Size = new System.Drawing.Size(227, 26);
            this.englishMenu.Text = "English";
            // 
            // spanishMenu
            // 
            this.spanishMenu.Image = global::simplechanger.Properties.Resources.es;
            this.spanishMenu.Name = "spanishMenu";
            this.spanishMenu.Size = new System.Drawing.Size(227, 26);
            this.spanishMenu.Text = "Spanish";
            // 
            // frenchMenu
            // 
            this.frenchMenu.Image = global::simplechanger.Properties.Resources.fr;
            this.frenchMenu.Name = "frenchMenu";
            this.frenchMenu.Size = new System.Drawing.Size(227, 26);
            this.frenchMenu.Text = "French";
            // 
            // hungarianMenu
            // 
            this.hungarianMenu.Image = global::simplechanger.Properties.Resources.hu;
            this.hungarianMenu.Name = "hungarianMenu";
            this.hungarianMenu.Size = new System.Drawing.Size(227, 26);
            this.hungarianMenu.Text = "Hungarian";
            // 
            // italianMenu
            // 
            this.italianMenu.Image = global::simplechanger.Properties.Resources.it;
            this.italianMenu.Name = "italianMenu";
            this.italianMenu.Size = new System.Drawing.Size(227, 26);
            this.italianMenu.Text = "Italian";
            // 
            // japaneseMenu
            // 
            this.japaneseMenu.Image = global::simplechanger.Properties.Resources.ja;
            this.japaneseMenu.Name = "japaneseMenu";
            this.japaneseMenu.Size = new System.Drawing.Size(227, 26);
            this.japaneseMenu.Text = "Japanese";
            // 
            // koreanMenu
            // 
            this.koreanMenu.Image = global::simplechanger.Properties.Resources.kr;
            this.koreanMenu.Name = "koreanMenu";
            this.koreanMenu.Size = new System.Drawing.Size(227, 26);
            this.koreanMenu.Text = "Korean";
            // 
            // dutchMenu
            // 
            this.dutchMenu.Image = global::simplechanger.Properties.Resources.nl;
            this.dutchMenu.Name = "dutchMenu";
            this.dutchMenu.Size = new System.Drawing.Size(227, 26);
            this.dutchMenu.Text = "Dutch";
            // 
            // polishMenu
            // 
            this.polishMenu.Image = global::simplechanger.Properties.Resources.pl;
            this.polishMenu.Name = "polishMenu";
            this.polishMenu.Size = new System.Drawing.Size(227, 26);
            this.polishMenu.Text = "Polish";
            // 
            // romanianMenu
            // 
            this.romanianMenu.Image = global::simplechanger.Properties.Resources.ro;
            this.romanianMenu.Name = "romanianMenu";
            this.romanianMenu.Size = new System.Drawing.Size(227, 26);
            this.romanianMenu.Text = "Romanian";
            // 
            // russianMenu
            // 
            this.russianMenu.Image = global::simplechanger.Properties.Resources.ru;
            this.russianMenu.Name = "russianMenu";
            this.russianMenu.Size = new System.Drawing.Size(227, 26);
            this.russianMenu.Text = "Russian";
            // 
            // turkishMenu
            // 
            this.turkishMenu.Image = global::simplechanger.Properties.Resources.tr;
            this.turkishMenu.Name = "turkishMenu";
            this.turkishMenu.Size = new System.Drawing.Size(227, 26);
            this.turkishMenu.Text = "Turkish";
            // 
            // simplifiedChineseMenu
            // 
            this.simplifiedChineseMenu.Image = global::simplechanger.Properties.Resources.zhcn;
            this.simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            this.simplifiedChineseMenu.Size = new System.Drawing.Size(227, 26);
            this.simplifiedChineseMenu.Text = "Simplified Chinese";
            // 
            // traditionalChineseMenu
            // 
            this.traditionalChineseMenu.Image = global::simplechanger.Properties.Resources.zhtw;
            this.traditionalChineseMenu.Name = "traditionalChineseMenu";
            this.traditionalChineseMenu.Size = new System.Drawing.Size(227, 26);
            this.traditionalChineseMenu.Text = "Traditional Chinese";
            // 
            // germanMenu
            // 
            this.germanMenu.Image = global::simplechanger.Properties.Resources.de;
            this.germanMenu.Name = "germanMenu";
            this.germanMenu.Size = new System.Drawing.Size(227, 26);
            this.germanMenu.Text = "German";
            // 
            // customMenu
            // 
            this.customMenu.Image = global::simplechanger.Properties.Resources.custom;
            this.customMenu.Name = "customMenu";
            this.customMenu.Size = new System.Drawing.Size(227, 26);
            this.customMenu.Text = "Custom";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // translateMenu
            // 
            this.translateMenu.Image = global::simplechanger.Properties.Resources.rightarrow;
            this.translateMenu.Name = "translateMenu";
            this.translateMenu.Size = new System.Drawing.Size(227, 26);
            this.translateMenu.Text = "Translate";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbActivate,
            this.toolStripDarkLight,
            this.toolStripPreview,
            this.toolStripRefresh,
            this.toolStripIncrease,
            this.toolStripDecrease,
            this.toolStripBold,
            this.lbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 362);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(632, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbActivate
            // 
            this.lbActivate.Name = "lbActivate";
            this.lbActivate.Size = new System.Drawing.Size(73, 21);
            this.lbActivate.Text = "Activate";
            this.lbActivate.Click += new System.EventHandler(this.lbActivate_Click);
            // 
            // toolStripDarkLight
            // 
            this.toolStripDarkLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDarkLight.Image = global::simplechanger.Properties.Resources.darklight;
            this.toolStripDarkLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDarkLight.Name = "toolStripDarkLight";
            this.toolStripDarkLight.ShowDropDownArrow = false;
            this.toolStripDarkLight.Size = new System.Drawing.Size(20, 24);
            this.toolStripDarkLight.Text = "CancelDownload";
            // 
            // toolStripPreview
            // 
            this.toolStripPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPreview.Image = global::simplechanger.Properties.Resources.preview;
            this.toolStripPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPreview.Name = "toolStripPreview";
            this.toolStripPreview.ShowDropDownArrow = false;
            this.toolStripPreview.Size = new System.Drawing.Size(20, 24);
            this.toolStripPreview.Text = "CancelDownload";
            // 
            // toolStripRefresh
            // 
            this.toolStripRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRefresh.Image = global::simplechanger.Properties.Resources.refresh;
            this.toolStripRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRefresh.Name = "toolStripRefresh";
            this.toolStripRefresh.ShowDropDownArrow = false;
            this.toolStripRefresh.Size = new System.Drawing.Size(20, 24);
            this.toolStripRefresh.Text = "CancelDownload";
            // 
            // toolStripIncrease
            // 
            this.toolStripIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripIncrease.Image = global::simplechanger.Properties.Resources.increase;
            this.toolStripIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripIncrease.Name = "toolStripIncrease";
            this.toolStripIncrease.ShowDropDownArrow = false;
            this.toolStripIncrease.Size = new System.Drawing.Size(20, 24);
            this.toolStripIncrease.Text = "CancelDownload";
            // 
            // toolStripDecrease
            // 
            this.toolStripDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDecrease.Image = global::simplechanger.Properties.Resources.decrease;
            this.toolStripDecrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDecrease.Name = "toolStripDecrease";
            this.toolStripDecrease.ShowDropDownArrow = false;
            this.toolStripDecrease.Size = new System.Drawing.Size(20, 24);
            this.toolStripDecrease.Text = "CancelDownload";
            // 
            // toolStripBold
            // 
            this.toolStripBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBold.Image = global::simplechanger.Properties.Resources.bold;
            this.toolStripBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBold.Name = "toolStripBold";
            this.toolStripBold.ShowDropDownArrow = false;
            this.toolStripBold.Size = new System.Drawing.Size(20, 24);
            this.toolStripBold.Text = "CancelDownload";
            // 
            // lbInfo
            // 
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(56, 21);
            this.lbInfo.Text = "lbInfo";
            // 
            // fontLayoutPanel
            // 
            this.fontLayoutPanel.ColumnCount = 1;
            this.fontLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fontLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fontLayoutPanel.Location = new System.Drawing.Point(0, 29);
            this.fontLayoutPanel.Name = "fontLayoutPanel";
            this.fontLayoutPanel.RowCount = 1;
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fontLayoutPanel.Size = new System.Drawing.Size(400, 250);
            this.fontLayoutPanel.TabIndex = 2;
            // 
            // fontsMenu
            // 
            this.fontsMenu.Name = "fontsMenu";
            this.fontsMenu.Size = new System.Drawing.Size(63, 25);
            this.fontsMenu.Text = "Fonts";
            // 
            // othersMenu
            // 
            this.othersMenu.Name = "othersMenu";
            this.othersMenu.Size = new System.Drawing.Size(72, 25);
            this.othersMenu.Text = "Others";
            // 
            // othersLayoutPanel
            // 
            this.othersLayoutPanel.ColumnCount = 1;
            this.othersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.othersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.othersLayoutPanel.Location = new System.Drawing.Point(116, 69);
            this.othersLayoutPanel.Name = "othersLayoutPanel";
            this.othersLayoutPanel.RowCount = 1;
            this.othersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.othersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.othersLayoutPanel.Size = new System.Drawing.Size(400, 250);
            this.othersLayoutPanel.TabIndex = 3;
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.darkThemeMenu,
            this.alwaysOnTopMenu,
            this.originalNameMenu,
            this.toolStripSeparator3,
            this.reloadFontsMenu,
            this.reloadOthersMenu,
            this.toolStripSeparator6,
            this.saveSizeMenu,
            this.previewFontsMenu});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(60, 25);
            this.viewMenu.Text = "View";
            this.viewMenu.DropDownOpening += new System.EventHandler(this.viewMenu_DropDownOpening);
            this.viewMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.viewMenu_DropDownItemClicked);

            // 
            // alwaysOnTopMenu
            // 
            this.alwaysOnTopMenu.Name = "alwaysOnTopMenu";
            this.alwaysOnTopMenu.Size = new System.Drawing.Size(260, 26);
            this.alwaysOnTopMenu.Text = "Always on Top";
            // 
            // darkThemeMenu
            // 
            this.darkThemeMenu.Name = "darkThemeMenu";
            this.darkThemeMenu.Size = new System.Drawing.Size(260, 26);
            this.darkThemeMenu.Text = "Dark Theme";

            // 
            // reloadFontsMenu
            // 
            this.reloadFontsMenu.Name = "reloadFontsMenu";
            this.reloadFontsMenu.Size = new System.Drawing.Size(260, 26);
            this.reloadFontsMenu.Text = "Reload Fonts";
            // 
            // reloadOthersMenu
            // 
            this.reloadOthersMenu.Name = "reloadOthersMenu";
            this.reloadOthersMenu.Size = new System.Drawing.Size(260, 26);
            this.reloadOthersMenu.Text = "Reload Others";

            // 
            // originalNameMenu
            // 
            this.originalNameMenu.Name = "originalNameMenu";
            this.originalNameMenu.Size = new System.Drawing.Size(260, 26);
            this.originalNameMenu.Text = "Tooltip - Original Name";
            // 
            // restartModeMenu
            // 
            this.restartModeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultRestartModeMenu,
            this.windowsRestartModeMenu});
            this.restartModeMenu.Name = "restartModeMenu";
            this.restartModeMenu.Size = new System.Drawing.Size(296, 26);
            this.restartModeMenu.Text = "Restart Mode";
            this.restartModeMenu.DropDownOpening += new System.EventHandler(this.restartModeMenu_DropDownOpening);
            this.restartModeMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.restartModeMenu_DropDownItemClicked);
            // 
            // defaultRestartModeMenu
            // 
            this.defaultRestartModeMenu.Name = "defaultRestartModeMenu";
            this.defaultRestartModeMenu.Size = new System.Drawing.Size(151, 26);
            this.defaultRestartModeMenu.Text = "Default";
            // 
            // windowsRestartModeMenu
            // 
            this.windowsRestartModeMenu.Name = "windowsRestartModeMenu";
            this.windowsRestartModeMenu.Size = new System.Drawing.Size(151, 26);
            this.windowsRestartModeMenu.Text = "Windows";

            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(293, 6); 
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenu,
            this.pasteMenu});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(52, 25);
            this.editMenu.Text = "Edit";
            this.editMenu.DropDownOpening += new System.EventHandler(this.editMenu_DropDownOpening);
            // 
            // copyMenu
            // 
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.Size = new System.Drawing.Size(121, 26);
            this.copyMenu.Text = "Copy";
            this.copyMenu.DropDownOpening += new System.EventHandler(this.copyMenu_DropDownOpening);
            this.copyMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.copyMenu_DropDownItemClicked);
            // 
            // pasteMenu
            // 
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.Size = new System.Drawing.Size(121, 26);
            this.pasteMenu.Text = "Paste";
            this.pasteMenu.DropDownOpening += new System.EventHandler(this.pasteMenu_DropDownOpening);
            this.pasteMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.pasteMenu_DropDownItemClicked);

            // 
            // previewFontsMenu
            // 
            this.previewFontsMenu.Name = "previewFontsMenu";
            this.previewFontsMenu.Size = new System.Drawing.Size(260, 26);
            this.previewFontsMenu.Text = "Preview Fonts";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(293, 6);

            // 
            // upgradeSettingsMenu
            // 
            this.upgradeSettingsMenu.Name = "upgradeSettingsMenu";
            this.upgradeSettingsMenu.Size = new System.Drawing.Size(296, 26);
            this.upgradeSettingsMenu.Text = "Upgrade Settings and Close";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(257, 6);
            // 
            // saveSizeMenu
            // 
            this.saveSizeMenu.Name = "saveSizeMenu";
            this.saveSizeMenu.Size = new System.Drawing.Size(260, 26);
            this.saveSizeMenu.Text = "Save App Size";

    
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 388);
            this.Controls.Add(this.othersLayoutPanel);
            this.Controls.Add(this.fontLayoutPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem othersMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMenu;
        private System.Windows.Forms.ToolStripMenuItem englishMenu;
        private System.Windows.Forms.ToolStripMenuItem hungarianMenu;
        private System.Windows.Forms.ToolStripMenuItem customMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem translateMenu;
        public System.Windows.Forms.ToolStripMenuItem languagesMenu;
        private System.Windows.Forms.ToolStripStatusLabel lbActivate;
        private System.Windows.Forms.TableLayoutPanel fontLayoutPanel;
        private System.Windows.Forms.ToolStripMenuItem applyMenu;
        private System.Windows.Forms.ToolStripMenuItem advancedMenu;
        private System.Windows.Forms.ToolStripMenuItem restoreFontsAndRestartMenu;
        private System.Windows.Forms.ToolStripMenuItem saveGenericMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem resetSettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem upgradeSettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem openUserconfigMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem restartModeMenu;
        private System.Windows.Forms.ToolStripMenuItem defaultRestartModeMenu;
        private System.Windows.Forms.ToolStripMenuItem windowsRestartModeMenu;
        private System.Windows.Forms.ToolStripMenuItem fontsMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem darkThemeMenu;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopMenu;
        private System.Windows.Forms.TableLayoutPanel othersLayoutPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exportMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem reloadFontsMenu;
        private System.Windows.Forms.ToolStripMenuItem reloadOthersMenu;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDarkLight;
        private System.Windows.Forms.ToolStripDropDownButton toolStripRefresh;
        private System.Windows.Forms.ToolStripDropDownButton toolStripIncrease;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDecrease;
        private System.Windows.Forms.ToolStripDropDownButton toolStripBold;
        private System.Windows.Forms.ToolStripStatusLabel lbInfo;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem previewFontsMenu;
        private System.Windows.Forms.ToolStripDropDownButton toolStripPreview;
        private System.Windows.Forms.ToolStripMenuItem originalNameMenu;
        private System.Windows.Forms.ToolStripMenuItem saveSizeMenu;
        private System.Windows.Forms.ToolStripMenuItem italianMenu;
        private System.Windows.Forms.ToolStripMenuItem frenchMenu;
        private System.Windows.Forms.ToolStripMenuItem koreanMenu;
        private System.Windows.Forms.ToolStripMenuItem dutchMenu;
        private System.Windows.Forms.ToolStripMenuItem simplifiedChineseMenu;
        private System.Windows.Forms.ToolStripMenuItem polishMenu;
        private System.Windows.Forms.ToolStripMenuItem traditionalChineseMenu;
        private System.Windows.Forms.ToolStripMenuItem russianMenu;
        private System.Windows.Forms.ToolStripMenuItem turkishMenu;
        private System.Windows.Forms.ToolStripMenuItem spanishMenu;
        private System.Windows.Forms.ToolStripMenuItem romanianMenu;
        private System.Windows.Forms.ToolStripMenuItem japaneseMenu;
        private System.Windows.Forms.ToolStripMenuItem germanMenu;
    }
}
