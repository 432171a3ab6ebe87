namespace OraclePermissionGeneratorViewPresenterModel
{
    partial class AddStringMapperWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MappedFromLabel = new System.Windows.Forms.Label();
            this.MappedToLabel = new System.Windows.Forms.Label();
            this.MappedFromTextBox = new System.Windows.Forms.TextBox();
            this.MappedToTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MappedFromLabel
            // 
            this.MappedFromLabel.AutoSize = true;
            this.MappedFromLabel.Location = new System.Drawing.Point(9, 7);
            this.MappedFromLabel.Name = "MappedFromLabel";
            this.MappedFromLabel.Size = new System.Drawing.Size(35, 13);
            this.MappedFromLabel.TabIndex = 0;
            this.MappedFromLabel.Text = "label1";
            // 
            // MappedToLabel
            // 
            this.MappedToLabel.AutoSize = true;
            this.MappedToLabel.Location = new System.Drawing.Point(9, 50);
            this.MappedToLabel.Name = "MappedToLabel";
            this.MappedToLabel.Size = new System.Drawing.Size(35, 13);
            this.MappedToLabel.TabIndex = 2;
            this.MappedToLabel.Text = "label2";
            // 
            // MappedFromTextBox
            // 
            this.MappedFromTextBox.Location = new System.Drawing.Point(12, 24);
            this.MappedFromTextBox.Name = "MappedFromTextBox";
            this.MappedFromTextBox.Size = new System.Drawing.Size(242, 20);
            this.MappedFromTextBox.TabIndex = 1;
            // 
            // MappedToTextBox
            // 
            this.MappedToTextBox.Location = new System.Drawing.Point(12, 67);
            this.MappedToTextBox.Name = "MappedToTextBox";
            this.MappedToTextBox.Size = new System.Drawing.Size(242, 20);
            this.MappedToTextBox.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(40, 102);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(157, 102);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AddStringMapperWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(271, 140);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.MappedToTextBox);
            this.Controls.Add(this.MappedFromTextBox);
            this.Controls.Add(this.MappedToLabel);
            this.Controls.Add(this.MappedFromLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddStringMapperWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddStringMapperWindow";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddStringMapperWindow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label MappedFromLabel;
        private System.Windows.Forms.Label MappedToLabel;
        private System.Windows.Forms.TextBox MappedFromTextBox;
        private System.Windows.Forms.TextBox MappedToTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
    }
}
