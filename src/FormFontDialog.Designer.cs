namespace simplechanger {
    partial class FormFontDialog {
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
            this.fontListBox = new System.Windows.Forms.ListBox();
            this.sizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.boldCheckBox = new System.Windows.Forms.CheckBox();
            this.allFontsCheckBox = new System.Windows.Forms.CheckBox();
            this.sampleTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sizeUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // fontListBox
            // 
            this.fontListBox.IntegralHeight = false;
            this.fontListBox.Location = new System.Drawing.Point(10, 10);
            this.fontListBox.Name = "fontListBox";
            this.fontListBox.Size = new System.Drawing.Size(280, 230);
            this.fontListBox.Sorted = true;
            this.fontListBox.TabIndex = 0;
            this.fontListBox.SelectedIndexChanged += new System.EventHandler(this.fontChanged);
            // 
            // sizeUpDown
            // 
            this.sizeUpDown.Location = new System.Drawing.Point(305, 10);
            this.sizeUpDown.Name = "sizeUpDown";
            this.sizeUpDown.Size = new System.Drawing.Size(80, 20);
            this.sizeUpDown.TabIndex = 1;
            this.sizeUpDown.ValueChanged += new System.EventHandler(this.fontChanged);
            // 
            // boldCheckBox
            // 
            this.boldCheckBox.AutoSize = true;
            this.boldCheckBox.Location = new System.Drawing.Point(305, 45);
            this.boldCheckBox.Name = "boldCheckBox";
            this.boldCheckBox.TabIndex = 2;
            this.boldCheckBox.Text = "Bold";
            this.boldCheckBox.CheckedChanged += new System.EventHandler(this.fontChanged);
            // 
            // allFontsCheckBox
            // 
            this.allFontsCheckBox.AutoSize = true;
            this.allFontsCheckBox.Location = new System.Drawing.Point(305, 75);
            this.allFontsCheckBox.Name = "allFontsCheckBox";
            this.allFontsCheckBox.TabIndex = 3;
            this.allFontsCheckBox.Text = "All fonts";
            this.allFontsCheckBox.CheckedChanged += new System.EventHandler(this.allFontsCheckBox_CheckedChanged);
            // 
            // sampleTextBox
            // 
            this.sampleTextBox.Location = new System.Drawing.Point(10, 250);
            this.sampleTextBox.Multiline = true;
            this.sampleTextBox.Name = "sampleTextBox";
            this.sampleTextBox.Size = new System.Drawing.Size(480, 70);
            this.sampleTextBox.TabIndex = 4;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(300, 330);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(400, 330);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // FormFontDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 368);
            this.Controls.Add(this.fontListBox);
            this.Controls.Add(this.sizeUpDown);
            this.Controls.Add(this.boldCheckBox);
            this.Controls.Add(this.allFontsCheckBox);
            this.Controls.Add(this.sampleTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFontDialog";
            this.ShowInTaskbar = false;
            this.Text = "FormFontDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFontDialog_FormClosed);
            this.Load += new System.EventHandler(this.FormFontDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sizeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox fontListBox;
        private System.Windows.Forms.NumericUpDown sizeUpDown;
        private System.Windows.Forms.CheckBox boldCheckBox;
        private System.Windows.Forms.CheckBox allFontsCheckBox;
        private System.Windows.Forms.TextBox sampleTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
