namespace OpenTDv63.UserInterface.Forms {
    partial class OutputBox {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.consoleRichTextBox = new System.Windows.Forms.RichTextBox();
            this.copyToClipboard = new System.Windows.Forms.Button();
            this.saveToFile = new System.Windows.Forms.Button();
            this.captionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // consoleRichTextBox
            // 
            this.consoleRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.consoleRichTextBox.BackColor = System.Drawing.Color.Black;
            this.consoleRichTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.consoleRichTextBox.ForeColor = System.Drawing.Color.White;
            this.consoleRichTextBox.Location = new System.Drawing.Point(3, 42);
            this.consoleRichTextBox.Name = "consoleRichTextBox";
            this.consoleRichTextBox.Size = new System.Drawing.Size(647, 539);
            this.consoleRichTextBox.TabIndex = 0;
            this.consoleRichTextBox.Text = "";
            // 
            // copyToClipboard
            // 
            this.copyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyToClipboard.Location = new System.Drawing.Point(526, 3);
            this.copyToClipboard.Name = "copyToClipboard";
            this.copyToClipboard.Size = new System.Drawing.Size(59, 33);
            this.copyToClipboard.TabIndex = 3;
            this.copyToClipboard.Text = "Copy";
            this.copyToClipboard.UseVisualStyleBackColor = true;
            this.copyToClipboard.Click += new System.EventHandler(this.copyToClipboard_Click);
            // 
            // saveToFile
            // 
            this.saveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveToFile.Location = new System.Drawing.Point(591, 3);
            this.saveToFile.Name = "saveToFile";
            this.saveToFile.Size = new System.Drawing.Size(59, 33);
            this.saveToFile.TabIndex = 4;
            this.saveToFile.Text = "Save";
            this.saveToFile.UseVisualStyleBackColor = true;
            this.saveToFile.Click += new System.EventHandler(this.saveToFile_Click);
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.Location = new System.Drawing.Point(3, 19);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(0, 17);
            this.captionLabel.TabIndex = 5;
            // 
            // OutputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.saveToFile);
            this.Controls.Add(this.copyToClipboard);
            this.Controls.Add(this.consoleRichTextBox);
            this.MinimumSize = new System.Drawing.Size(150, 130);
            this.Name = "ConsoleBox";
            this.Size = new System.Drawing.Size(653, 584);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox consoleRichTextBox;
        private System.Windows.Forms.Button copyToClipboard;
        private System.Windows.Forms.Button saveToFile;
        private System.Windows.Forms.Label captionLabel;
    }

    partial class OutputDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputDialog));
            this.outputBox = new OpenTDv63.UserInterface.Forms.OutputBox();
            this.SuspendLayout();
            // 
            // outputBox
            // 
            this.outputBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputBox.Caption = "";
            this.outputBox.CopyButtonEnabled = true;
            this.outputBox.Location = new System.Drawing.Point(9, 10);
            this.outputBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.outputBox.MinimumSize = new System.Drawing.Size(112, 106);
            this.outputBox.Name = "outputBox";
            this.outputBox.SaveButtonEnabled = true;
            this.outputBox.Size = new System.Drawing.Size(545, 453);
            this.outputBox.TabIndex = 0;
            // 
            // OutputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 469);
            this.ControlBox = false;
            this.Controls.Add(this.outputBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "OutputDialog";
            this.Text = "OpenTD Output";
            this.ResumeLayout(false);

        }

        #endregion

        private OutputBox outputBox;
    }
}
