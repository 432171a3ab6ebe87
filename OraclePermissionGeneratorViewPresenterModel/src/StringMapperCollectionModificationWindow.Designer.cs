namespace OraclePermissionGeneratorViewPresenterModel
{
    partial class StringMapperCollectionModificationWindow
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
            this.components = new System.ComponentModel.Container();
            this.AddButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.StringMapperCollectionGrid = new System.Windows.Forms.DataGridView();
            this.MappedFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MappedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloseButton = new System.Windows.Forms.Button();
            this.StringMapperCollectionGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.StringMapperCollectionGrid)).BeginInit();
            this.StringMapperCollectionGridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(29, 214);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(75, 23);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(126, 214);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(75, 23);
            this.RemoveButton.TabIndex = 2;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // StringMapperCollectionGrid
            // 
            this.StringMapperCollectionGrid.AllowUserToAddRows = false;
            this.StringMapperCollectionGrid.AllowUserToDeleteRows = false;
            this.StringMapperCollectionGrid.AllowUserToResizeColumns = false;
            this.StringMapperCollectionGrid.AllowUserToResizeRows = false;
            this.StringMapperCollectionGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StringMapperCollectionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StringMapperCollectionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MappedFrom,
            this.MappedTo});
            this.StringMapperCollectionGrid.Location = new System.Drawing.Point(12, 12);
            this.StringMapperCollectionGrid.MultiSelect = false;
            this.StringMapperCollectionGrid.Name = "StringMapperCollectionGrid";
            this.StringMapperCollectionGrid.ReadOnly = true;
            this.StringMapperCollectionGrid.RowHeadersVisible = false;
            this.StringMapperCollectionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StringMapperCollectionGrid.Size = new System.Drawing.Size(355, 188);
            this.StringMapperCollectionGrid.TabIndex = 0;
            this.StringMapperCollectionGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.StringMapperCollectionGrid_CellMouseClick);
            // 
            // MappedFrom
            // 
            this.MappedFrom.HeaderText = "Column1";
            this.MappedFrom.Name = "MappedFrom";
            this.MappedFrom.ReadOnly = true;
            this.MappedFrom.Width = 175;
            // 
            // MappedTo
            // 
            this.MappedTo.HeaderText = "Column1";
            this.MappedTo.Name = "MappedTo";
            this.MappedTo.ReadOnly = true;
            this.MappedTo.Width = 175;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(275, 214);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // StringMapperCollectionGridContextMenu
            // 
            this.StringMapperCollectionGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.StringMapperCollectionGridContextMenu.Name = "StringMapperCollectionGridContextMenu";
            this.StringMapperCollectionGridContextMenu.Size = new System.Drawing.Size(114, 48);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // StringMapperCollectionModificationWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(379, 255);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.StringMapperCollectionGrid);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.AddButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StringMapperCollectionModificationWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StringMapperCollectionModificationForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StringMapperCollectionModificationWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.StringMapperCollectionGrid)).EndInit();
            this.StringMapperCollectionGridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.DataGridView StringMapperCollectionGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn MappedFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn MappedTo;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.ContextMenuStrip StringMapperCollectionGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    }
}
