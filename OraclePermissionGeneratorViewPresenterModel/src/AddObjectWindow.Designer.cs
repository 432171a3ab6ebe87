namespace OraclePermissionGeneratorViewPresenterModel
{
    partial class AddObjectWindow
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
            this.ObjectNameLabel = new System.Windows.Forms.Label();
            this.ObjectNameTextBox = new System.Windows.Forms.TextBox();
            this.ObjectTypeLabel = new System.Windows.Forms.Label();
            this.ObjectTypeComboBox = new System.Windows.Forms.ComboBox();
            this.ObjectOwnerLabel = new System.Windows.Forms.Label();
            this.ObjectOwnerTextBox = new System.Windows.Forms.TextBox();
            this.AddCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveCheckBox = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ObjectNameLabel
            // 
            this.ObjectNameLabel.AutoSize = true;
            this.ObjectNameLabel.Location = new System.Drawing.Point(9, 7);
            this.ObjectNameLabel.Name = "ObjectNameLabel";
            this.ObjectNameLabel.TabIndex = 0;
            this.ObjectNameLabel.Text = "Object Name";
            // 
            // ObjectNameTextBox
            // 
            this.ObjectNameTextBox.Location = new System.Drawing.Point(12, 24);
            this.ObjectNameTextBox.Name = "ObjectNameTextBox";
            this.ObjectNameTextBox.Size = new System.Drawing.Size(242, 20);
            this.ObjectNameTextBox.TabIndex = 1;
            // 
            // ObjectTypeLabel
            // 
            this.ObjectTypeLabel.AutoSize = true;
            this.ObjectTypeLabel.Location = new System.Drawing.Point(9, 50);
            this.ObjectTypeLabel.Name = "ObjectTypeLabel";
            this.ObjectTypeLabel.TabIndex = 2;
            this.ObjectTypeLabel.Text = "Object Type";
            // 
            // ObjectTypeComboBox
            // 
            this.ObjectTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectTypeComboBox.Location = new System.Drawing.Point(12, 67);
            this.ObjectTypeComboBox.Name = "ObjectTypeComboBox";
            this.ObjectTypeComboBox.Size = new System.Drawing.Size(242, 21);
            this.ObjectTypeComboBox.TabIndex = 3;
            // 
            // ObjectOwnerLabel
            // 
            this.ObjectOwnerLabel.AutoSize = true;
            this.ObjectOwnerLabel.Location = new System.Drawing.Point(9, 93);
            this.ObjectOwnerLabel.Name = "ObjectOwnerLabel";
            this.ObjectOwnerLabel.TabIndex = 4;
            this.ObjectOwnerLabel.Text = "Object Owner";
            // 
            // ObjectOwnerTextBox
            // 
            this.ObjectOwnerTextBox.Location = new System.Drawing.Point(12, 110);
            this.ObjectOwnerTextBox.Name = "ObjectOwnerTextBox";
            this.ObjectOwnerTextBox.Size = new System.Drawing.Size(242, 20);
            this.ObjectOwnerTextBox.TabIndex = 5;
            // 
            // AddCheckBox
            // 
            this.AddCheckBox.AutoSize = true;
            this.AddCheckBox.Location = new System.Drawing.Point(12, 139);
            this.AddCheckBox.Name = "AddCheckBox";
            this.AddCheckBox.TabIndex = 6;
            this.AddCheckBox.Text = "Add";
            this.AddCheckBox.UseVisualStyleBackColor = true;
            // 
            // RemoveCheckBox
            // 
            this.RemoveCheckBox.AutoSize = true;
            this.RemoveCheckBox.Location = new System.Drawing.Point(130, 139);
            this.RemoveCheckBox.Name = "RemoveCheckBox";
            this.RemoveCheckBox.TabIndex = 7;
            this.RemoveCheckBox.Text = "Remove";
            this.RemoveCheckBox.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(40, 168);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(157, 168);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AddObjectWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(271, 206);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RemoveCheckBox);
            this.Controls.Add(this.AddCheckBox);
            this.Controls.Add(this.ObjectOwnerTextBox);
            this.Controls.Add(this.ObjectOwnerLabel);
            this.Controls.Add(this.ObjectTypeComboBox);
            this.Controls.Add(this.ObjectTypeLabel);
            this.Controls.Add(this.ObjectNameTextBox);
            this.Controls.Add(this.ObjectNameLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddObjectWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Object";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddObjectWindow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ObjectNameLabel;
        private System.Windows.Forms.TextBox ObjectNameTextBox;
        private System.Windows.Forms.Label ObjectTypeLabel;
        private System.Windows.Forms.ComboBox ObjectTypeComboBox;
        private System.Windows.Forms.Label ObjectOwnerLabel;
        private System.Windows.Forms.TextBox ObjectOwnerTextBox;
        private System.Windows.Forms.CheckBox AddCheckBox;
        private System.Windows.Forms.CheckBox RemoveCheckBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
    }
}
