namespace simplechanger {
    partial class FormTranslate {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.baseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.brazilianPortugueseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.czechMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.englishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.germanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hungarianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.italianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.persianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.polishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.romanianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.russianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.traditionalChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.turkishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAndApplyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.showMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.originalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.editedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.allMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbId = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyIdMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOriginalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCustomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baseMenu,
            this.saveMenu,
            this.saveAndApplyMenu,
            this.showMenu,
            this.importMenu,
            this.toolStripTextBox1,
            this.helpMenu,
            this.closeMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(640, 33);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // baseMenu
            // 
            this.baseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brazilianPortugueseMenu,
            this.czechMenu,
            this.dutchMenu,
            this.englishMenu,
            this.frenchMenu,
            this.germanMenu,
            this.hungarianMenu,
            this.italianMenu,
            this.japaneseMenu,
            this.koreanMenu,
            this.persianMenu,
            this.polishMenu,
            this.romanianMenu,
            this.russianMenu,
            this.simplifiedChineseMenu,
            this.spanishMenu,
            this.traditionalChineseMenu,
            this.turkishMenu});
            this.baseMenu.Name = "baseMenu";
            this.baseMenu.Size = new System.Drawing.Size(57, 29);
            this.baseMenu.Text = "Base";
            this.baseMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.baseMenu_DropDownItemClicked);
            // 
            // brazilianPortugueseMenu
            // 
            this.brazilianPortugueseMenu.Image = global::simplechanger.Properties.Resources.ptbr;
            this.brazilianPortugueseMenu.Name = "brazilianPortugueseMenu";
            this.brazilianPortugueseMenu.Size = new System.Drawing.Size(238, 26);
            this.brazilianPortugueseMenu.Text = "Brazilian Portuguese";
            // 
            // czechMenu
            // 
            this.czechMenu.Image = global::simplechanger.Properties.Resources.cs;
            this.czechMenu.Name = "czechMenu";
            this.czechMenu.Size = new System.Drawing.Size(238, 26);
            this.czechMenu.Text = "Czech";
            // 
            // dutchMenu
            // 
            this.dutchMenu.Image = global::simplechanger.Properties.Resources.nl;
            this.dutchMenu.Name = "dutchMenu";
            this.dutchMenu.Size = new System.Drawing.Size(238, 26);
            this.dutchMenu.Text = "Dutch";
            // 
            // englishMenu
            // 
            this.englishMenu.Image = global::simplechanger.Properties.Resources.en;
            this.englishMenu.Name = "englishMenu";
            this.englishMenu.Size = new System.Drawing.Size(238, 26);
            this.englishMenu.Text = "English";
            // 
            // frenchMenu
            // 
            this.frenchMenu.Image = global::simplechanger.Properties.Resources.fr;
            this.frenchMenu.Name = "frenchMenu";
            this.frenchMenu.Size = new System.Drawing.Size(238, 26);
            this.frenchMenu.Text = "French";
            // 
            // germanMenu
            // 
            this.germanMenu.Image = global::simplechanger.Properties.Resources.de;
            this.germanMenu.Name = "germanMenu";
            this.germanMenu.Size = new System.Drawing.Size(238, 26);
            this.germanMenu.Text = "German";
            // 
            // hungarianMenu
            // 
            this.hungarianMenu.Image = global::simplechanger.Properties.Resources.hu;
            this.hungarianMenu.Name = "hungarianMenu";
            this.hungarianMenu.Size = new System.Drawing.Size(238, 26);
            this.hungarianMenu.Text = "Hungarian";
            // 
            // italianMenu
            // 
            this.italianMenu.Image = global::simplechanger.Properties.Resources.it;
            this.italianMenu.Name = "italianMenu";
            this.italianMenu.Size = new System.Drawing.Size(238, 26);
            this.italianMenu.Text = "Italian";
            // 
            // koreanMenu
            // 
            this.koreanMenu.Image = global::simplechanger.Properties.Resources.kr;
            this.koreanMenu.Name = "koreanMenu";
            this.koreanMenu.Size = new System.Drawing.Size(238, 26);
            this.koreanMenu.Text = "Korean";
            // 
            // persianMenu
            // 
            this.persianMenu.Image = global::simplechanger.Properties.Resources.fa;
            this.persianMenu.Name = "persianMenu";
            this.persianMenu.Size = new System.Drawing.Size(238, 26);
            this.persianMenu.Text = "Persian";
            // 
            // polishMenu
            // 
            this.polishMenu.Image = global::simplechanger.Properties.Resources.pl;
            this.polishMenu.Name = "polishMenu";
            this.polishMenu.Size = new System.Drawing.Size(238, 26);
            this.polishMenu.Text = "Polish";
            // 
            // romanianMenu
            // 
            this.romanianMenu.Image = global::simplechanger.Properties.Resources.ro;
            this.romanianMenu.Name = "romanianMenu";
            this.romanianMenu.Size = new System.Drawing.Size(238, 26);
            this.romanianMenu.Text = "Romanian";
            // 
            // russianMenu
            // 
            this.russianMenu.Image = global::simplechanger.Properties.Resources.ru;
            this.russianMenu.Name = "russianMenu";
            this.russianMenu.Size = new System.Drawing.Size(238, 26);
            this.russianMenu.Text = "Russian";
            // 
            // simplifiedChineseMenu
            // 
            this.simplifiedChineseMenu.Image = global::simplechanger.Properties.Resources.zhcn;
            this.simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            this.simplifiedChineseMenu.Size = new System.Drawing.Size(238, 26);
            this.simplifiedChineseMenu.Text = "Simplified Chinese";
            // 
            // spanishMenu
            // 
            this.spanishMenu.Image = global::simplechanger.Properties.Resources.es;
            this.spanishMenu.Name = "spanishMenu";
            this.spanishMenu.Size = new System.Drawing.Size(238, 26);
            this.spanishMenu.Text = "Spanish";
            // 
            // traditionalChineseMenu
            // 
            this.traditionalChineseMenu.Image = global::simplechanger.Properties.Resources.zhtw;
            this.traditionalChineseMenu.Name = "traditionalChineseMenu";
            this.traditionalChineseMenu.Size = new System.Drawing.Size(238, 26);
            this.traditionalChineseMenu.Text = "Traditional Chinese";
            // 
            // turkishMenu
            // 
            this.turkishMenu.Image = global::simplechanger.Properties.Resources.tr;
            this.turkishMenu.Name = "turkishMenu";
            this.turkishMenu.Size = new System.Drawing.Size(238, 26);
            this.turkishMenu.Text = "Turkish";
            // 
            // saveMenu
            // 
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(58, 29);
            this.saveMenu.Text = "Save";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // saveAndApplyMenu
            // 
            this.saveAndApplyMenu.Name = "saveAndApplyMenu";
            this.saveAndApplyMenu.Size = new System.Drawing.Size(140, 29);
            this.saveAndApplyMenu.Text = "Save and Apply";
            this.saveAndApplyMenu.Click += new System.EventHandler(this.saveAndApplyMenu_Click);
            // 
            // showMenu
            // 
            this.showMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originalMenu,
            this.editedMenu,
            this.toolStripSeparator2,
            this.allMenu});
            this.showMenu.Name = "showMenu";
            this.showMenu.Size = new System.Drawing.Size(64, 29);
            this.showMenu.Text = "Show";
            this.showMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.showMenu_DropDownItemClicked);
            // 
            // originalMenu
            // 
            this.originalMenu.Image = global::simplechanger.Properties.Resources.redsignal;
            this.originalMenu.Name = "originalMenu";
            this.originalMenu.Size = new System.Drawing.Size(142, 26);
            this.originalMenu.Text = "Original";
            // 
            // editedMenu
            // 
            this.editedMenu.Image = global::simplechanger.Properties.Resources.greensignal;
            this.editedMenu.Name = "editedMenu";
            this.editedMenu.Size = new System.Drawing.Size(142, 26);
            this.editedMenu.Text = "Edited";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // allMenu
            // 
            this.allMenu.Name = "allMenu";
            this.allMenu.Size = new System.Drawing.Size(142, 26);
            this.allMenu.Text = "All";
            // 
            // importMenu
            // 
            this.importMenu.Name = "importMenu";
            this.importMenu.Size = new System.Drawing.Size(74, 29);
            this.importMenu.Text = "Import";
            this.importMenu.Click += new System.EventHandler(this.importMenu_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 29);
            this.toolStripTextBox1.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // helpMenu
            // 
            this.helpMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(58, 29);
            this.helpMenu.Text = "Help";
            this.helpMenu.Click += new System.EventHandler(this.helpMenu_Click);
            // 
            // closeMenu
            // 
            this.closeMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeMenu.Name = "closeMenu";
            this.closeMenu.Size = new System.Drawing.Size(63, 29);
            this.closeMenu.Text = "Close";
            this.closeMenu.Click += new System.EventHandler(this.closeMenu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbId,
            this.lbNumber});
            this.statusStrip1.Location = new System.Drawing.Point(0, 250);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(640, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbId
            // 
            this.lbId.Name = "lbId";
            this.lbId.Size = new System.Drawing.Size(27, 21);
            this.lbId.Text = "ID";
            this.lbId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber
            // 
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(598, 21);
            this.lbNumber.Spring = true;
            this.lbNumber.Text = "Number";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 33);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(640, 217);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyIdMenu,
            this.copyOriginalMenu,
            this.copyCustomMenu,
            this.toolStripSeparator1,
            this.pasteMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // copyIdMenu
            // 
            this.copyIdMenu.Name = "copyIdMenu";
            this.copyIdMenu.Size = new System.Drawing.Size(185, 26);
            this.copyIdMenu.Text = "Copy ID";
            // 
            // copyOriginalMenu
            // 
            this.copyOriginalMenu.Name = "copyOriginalMenu";
            this.copyOriginalMenu.Size = new System.Drawing.Size(185, 26);
            this.copyOriginalMenu.Text = "Copy Original";
            // 
            // copyCustomMenu
            // 
            this.copyCustomMenu.Name = "copyCustomMenu";
            this.copyCustomMenu.Size = new System.Drawing.Size(185, 26);
            this.copyCustomMenu.Text = "Copy Custom";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // pasteMenu
            // 
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.Size = new System.Drawing.Size(185, 26);
            this.pasteMenu.Text = "Paste";
            // 
            // japaneseMenu
            // 
            this.japaneseMenu.Image = global::simplechanger.Properties.Resources.ja;
            this.japaneseMenu.Name = "japaneseMenu";
            this.japaneseMenu.Size = new System.Drawing.Size(238, 26);
            this.japaneseMenu.Text = "Japanese";
            // 
            // FormTranslate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 276);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTranslate";
            this.ShowInTaskbar = false;
            this.Text = "FormTranslate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTranslate_FormClosing);
            this.Load += new System.EventHandler(this.FormTranslate_Load);
            this.Resize += new System.EventHandler(this.FormTranslate_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem baseMenu;
        private System.Windows.Forms.ToolStripMenuItem englishMenu;
        private System.Windows.Forms.ToolStripMenuItem hungarianMenu;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripStatusLabel lbId;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyIdMenu;
        private System.Windows.Forms.ToolStripMenuItem copyOriginalMenu;
        private System.Windows.Forms.ToolStripMenuItem copyCustomMenu;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem showMenu;
        private System.Windows.Forms.ToolStripMenuItem originalMenu;
        private System.Windows.Forms.ToolStripMenuItem editedMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem allMenu;
        private System.Windows.Forms.ToolStripStatusLabel lbNumber;
        private System.Windows.Forms.ToolStripMenuItem saveAndApplyMenu;
        private System.Windows.Forms.ToolStripMenuItem closeMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem pasteMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenu;
        private System.Windows.Forms.ToolStripMenuItem brazilianPortugueseMenu;
        private System.Windows.Forms.ToolStripMenuItem koreanMenu;
        private System.Windows.Forms.ToolStripMenuItem spanishMenu;
        private System.Windows.Forms.ToolStripMenuItem frenchMenu;
        private System.Windows.Forms.ToolStripMenuItem polishMenu;
        private System.Windows.Forms.ToolStripMenuItem simplifiedChineseMenu;
        private System.Windows.Forms.ToolStripMenuItem germanMenu;
        private System.Windows.Forms.ToolStripMenuItem traditionalChineseMenu;
        private System.Windows.Forms.ToolStripMenuItem czechMenu;
        private System.Windows.Forms.ToolStripMenuItem russianMenu;
        private System.Windows.Forms.ToolStripMenuItem dutchMenu;
        private System.Windows.Forms.ToolStripMenuItem italianMenu;
        private System.Windows.Forms.ToolStripMenuItem persianMenu;
        private System.Windows.Forms.ToolStripMenuItem turkishMenu;
        private System.Windows.Forms.ToolStripMenuItem romanianMenu;
        private System.Windows.Forms.ToolStripMenuItem japaneseMenu;
    }
}
