namespace OraclePermissionGeneratorViewPresenterModel
{
    partial class SetDefaultObjectOwnerWindow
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
            this.DefaultObjectOwnerLabel = new System.Windows.Forms.Label();
            this.DefaultObjectOwnerTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DefaultObjectOwnerLabel
            // 
            this.DefaultObjectOwnerLabel.AutoSize = true;
            this.DefaultObjectOwnerLabel.Location = new System.Drawing.Point(9, 7);
            this.DefaultObjectOwnerLabel.Name = "DefaultObjectOwnerLabel";
            this.DefaultObjectOwnerLabel.Size = new System.Drawing.Size(109, 13);
            this.DefaultObjectOwnerLabel.TabIndex = 0;
            this.DefaultObjectOwnerLabel.Text = "Default Object Owner";
            // 
            // DefaultObjectOwnerTextBox
            // 
            this.DefaultObjectOwnerTextBox.Location = new System.Drawing.Point(12, 24);
            this.DefaultObjectOwnerTextBox.Name = "DefaultObjectOwnerTextBox";
            this.DefaultObjectOwnerTextBox.Size = new System.Drawing.Size(242, 20);
            this.DefaultObjectOwnerTextBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(40, 59);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(157, 59);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SetDefaultObjectOwnerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(271, 99);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DefaultObjectOwnerTextBox);
            this.Controls.Add(this.DefaultObjectOwnerLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDefaultObjectOwnerWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Default Object Owner";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDefaultObjectOwnerWindow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label DefaultObjectOwnerLabel;
        private System.Windows.Forms.TextBox DefaultObjectOwnerTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
    }
}
