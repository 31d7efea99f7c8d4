namespace simplechanger {
    partial class FormAbout {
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.aboutPage = new System.Windows.Forms.TabPage();
            this.lbDeveloper = new System.Windows.Forms.Label();
            this.lbProduct = new System.Windows.Forms.Label();
            this.translatorsPage = new System.Windows.Forms.TabPage();
            this.translatorsGrid = new System.Windows.Forms.DataGridView();
            this.activationPage = new System.Windows.Forms.TabPage();
            this.activateButton = new System.Windows.Forms.Button();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.lbState = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.aboutPage.SuspendLayout();
            this.translatorsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.translatorsGrid)).BeginInit();
            this.activationPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.aboutPage);
            this.tabControl1.Controls.Add(this.translatorsPage);
            this.tabControl1.Controls.Add(this.activationPage);
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(460, 260);
            this.tabControl1.TabIndex = 0;
            // 
            // aboutPage
            // 
            this.aboutPage.Controls.Add(this.lbDeveloper);
            this.aboutPage.Controls.Add(this.lbProduct);
            this.aboutPage.Name = "aboutPage";
            this.aboutPage.TabIndex = 0;
            this.aboutPage.Text = "About";
            // 
            // lbDeveloper
            // 
            this.lbDeveloper.AutoSize = true;
            this.lbDeveloper.Location = new System.Drawing.Point(20, 60);
            this.lbDeveloper.Name = "lbDeveloper";
            this.lbDeveloper.TabIndex = 1;
            // 
            // lbProduct
            // 
            this.lbProduct.AutoSize = true;
            this.lbProduct.Location = new System.Drawing.Point(20, 25);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.TabIndex = 0;
            // 
            // translatorsPage
            // 
            this.translatorsPage.Controls.Add(this.translatorsGrid);
            this.translatorsPage.Name = "translatorsPage";
            this.translatorsPage.TabIndex = 1;
            this.translatorsPage.Text = "Translators";
            // 
            // translatorsGrid
            // 
            this.translatorsGrid.AllowUserToAddRows = false;
            this.translatorsGrid.AllowUserToDeleteRows = false;
            this.translatorsGrid.ColumnHeadersVisible = false;
            this.translatorsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.translatorsGrid.Name = "translatorsGrid";
            this.translatorsGrid.ReadOnly = true;
            this.translatorsGrid.RowHeadersVisible = false;
            this.translatorsGrid.TabIndex = 0;
            // 
            // activationPage
            // 
            this.activationPage.Controls.Add(this.activateButton);
            this.activationPage.Controls.Add(this.keyTextBox);
            this.activationPage.Controls.Add(this.lbState);
            this.activationPage.Name = "activationPage";
            this.activationPage.TabIndex = 2;
            this.activationPage.Text = "Activation";
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(320, 64);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(110, 28);
            this.activateButton.TabIndex = 2;
            this.activateButton.Text = "Activate";
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(20, 66);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(290, 20);
            this.keyTextBox.TabIndex = 1;
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new System.Drawing.Point(20, 25);
            this.lbState.Name = "lbState";
            this.lbState.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(370, 280);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(480, 318);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.Text = "FormAbout";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.tabControl1.ResumeLayout(false);
            this.aboutPage.ResumeLayout(false);
            this.aboutPage.PerformLayout();
            this.translatorsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.translatorsGrid)).EndInit();
            this.activationPage.ResumeLayout(false);
            this.activationPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage aboutPage;
        private System.Windows.Forms.Label lbDeveloper;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.TabPage translatorsPage;
        private System.Windows.Forms.DataGridView translatorsGrid;
        private System.Windows.Forms.TabPage activationPage;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.Button closeButton;
    }
}
