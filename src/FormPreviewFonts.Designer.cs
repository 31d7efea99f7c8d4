namespace simplechanger {
    partial class FormPreviewFonts {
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
            this.showFontNameCheckBox = new System.Windows.Forms.CheckBox();
            this.previewLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // showFontNameCheckBox
            // 
            this.showFontNameCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.showFontNameCheckBox.Name = "showFontNameCheckBox";
            this.showFontNameCheckBox.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.showFontNameCheckBox.Size = new System.Drawing.Size(600, 30);
            this.showFontNameCheckBox.TabIndex = 0;
            this.showFontNameCheckBox.Text = "Show font name";
            this.showFontNameCheckBox.CheckedChanged += new System.EventHandler(this.showFontNameCheckBox_CheckedChanged);
            // 
            // previewLayoutPanel
            // 
            this.previewLayoutPanel.AutoScroll = true;
            this.previewLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.previewLayoutPanel.Name = "previewLayoutPanel";
            this.previewLayoutPanel.TabIndex = 1;
            this.previewLayoutPanel.WrapContents = false;
            // 
            // FormPreviewFonts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.previewLayoutPanel);
            this.Controls.Add(this.showFontNameCheckBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreviewFonts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPreviewFonts";
            this.Load += new System.EventHandler(this.FormPreviewFonts_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox showFontNameCheckBox;
        private System.Windows.Forms.FlowLayoutPanel previewLayoutPanel;
    }
}
