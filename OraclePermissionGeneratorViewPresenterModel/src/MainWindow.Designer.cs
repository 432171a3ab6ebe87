namespace OraclePermissionGeneratorViewPresenterModel
{
	partial class MainWindow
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.permissionGrid = new System.Windows.Forms.DataGridView();
			this.PermissionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EnabledCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.objectGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setAddAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setRemoveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainWindowMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generatePrivilegeRolloutScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateSynonymRolloutScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generatePrivilegeRollbackScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateSynonymRollbackScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setDefaultObjectOwnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMasterRoleToUserListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMasterObjectTypeToPermissionListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectGrid = new System.Windows.Forms.DataGridView();
			this.objectGroupBox = new System.Windows.Forms.GroupBox();
			this.permissionGroupBox = new System.Windows.Forms.GroupBox();
			this.operationsGroupBox = new System.Windows.Forms.GroupBox();
			this.removeObjectButton = new System.Windows.Forms.Button();
			this.addObjectButton = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.permissionGrid)).BeginInit();
			this.objectGridContextMenu.SuspendLayout();
			this.mainWindowMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectGrid)).BeginInit();
			this.objectGroupBox.SuspendLayout();
			this.permissionGroupBox.SuspendLayout();
			this.operationsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// permissionGrid
			// 
			this.permissionGrid.AllowUserToAddRows = false;
			this.permissionGrid.AllowUserToDeleteRows = false;
			this.permissionGrid.AllowUserToResizeColumns = false;
			this.permissionGrid.AllowUserToResizeRows = false;
			this.permissionGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.permissionGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.permissionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.permissionGrid.ColumnHeadersVisible = false;
			this.permissionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PermissionName,
            this.EnabledCheckBox});
			this.permissionGrid.Location = new System.Drawing.Point(9, 17);
			this.permissionGrid.MultiSelect = false;
			this.permissionGrid.Name = "permissionGrid";
			this.permissionGrid.RowHeadersVisible = false;
			this.permissionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.permissionGrid.Size = new System.Drawing.Size(131, 152);
			this.permissionGrid.TabIndex = 3;
			this.permissionGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.permissionGrid_CellValueChanged);
			this.permissionGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.permissionGrid_CurrentCellDirtyStateChanged);
			// 
			// PermissionName
			// 
			this.PermissionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.PermissionName.HeaderText = "Permission";
			this.PermissionName.Name = "PermissionName";
			this.PermissionName.ReadOnly = true;
			this.PermissionName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.PermissionName.ToolTipText = "Permission";
			this.PermissionName.Width = 91;
			// 
			// EnabledCheckBox
			// 
			this.EnabledCheckBox.HeaderText = "Enabled";
			this.EnabledCheckBox.Name = "EnabledCheckBox";
			this.EnabledCheckBox.ToolTipText = "Enabled";
			this.EnabledCheckBox.Width = 35;
			// 
			// objectGridContextMenu
			// 
			this.objectGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addObjectToolStripMenuItem,
            this.removeObjectToolStripMenuItem,
            this.setAddAllToolStripMenuItem,
            this.setRemoveAllToolStripMenuItem});
			this.objectGridContextMenu.Name = "objectGridContextMenu";
			this.objectGridContextMenu.Size = new System.Drawing.Size(149, 92);
			// 
			// addObjectToolStripMenuItem
			// 
			this.addObjectToolStripMenuItem.Name = "addObjectToolStripMenuItem";
			this.addObjectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.addObjectToolStripMenuItem.Text = "Add Object";
			this.addObjectToolStripMenuItem.Click += new System.EventHandler(this.addObjectToolStripMenuItem_Click);
			// 
			// removeObjectToolStripMenuItem
			// 
			this.removeObjectToolStripMenuItem.Name = "removeObjectToolStripMenuItem";
			this.removeObjectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.removeObjectToolStripMenuItem.Text = "Remove Object";
			this.removeObjectToolStripMenuItem.Click += new System.EventHandler(this.removeObjectToolStripMenuItem_Click);
			// 
			// setAddAllToolStripMenuItem
			// 
			this.setAddAllToolStripMenuItem.Name = "setAddAllToolStripMenuItem";
			this.setAddAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.setAddAllToolStripMenuItem.Text = "Set Add All";
			this.setAddAllToolStripMenuItem.Click += new System.EventHandler(this.setAddAllToolStripMenuItem_Click);
			// 
			// setRemoveAllToolStripMenuItem
			// 
			this.setRemoveAllToolStripMenuItem.Name = "setRemoveAllToolStripMenuItem";
			this.setRemoveAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.setRemoveAllToolStripMenuItem.Text = "Set Remove All";
			this.setRemoveAllToolStripMenuItem.Click += new System.EventHandler(this.setRemoveAllToolStripMenuItem_Click);
			// 
			// mainWindowMenuStrip
			// 
			this.mainWindowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.objectToolStripMenuItem,
            this.scriptToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.mainWindowMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.mainWindowMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.mainWindowMenuStrip.Name = "mainWindowMenuStrip";
			this.mainWindowMenuStrip.Size = new System.Drawing.Size(1023, 24);
			this.mainWindowMenuStrip.TabIndex = 7;
			this.mainWindowMenuStrip.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.openToolStripMenuItem.Text = "Open...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.saveAsToolStripMenuItem.Text = "Save As...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// objectToolStripMenuItem
			// 
			this.objectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
			this.objectToolStripMenuItem.Name = "objectToolStripMenuItem";
			this.objectToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
			this.objectToolStripMenuItem.Text = "Object";
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.addToolStripMenuItem.Text = "Add...";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// scriptToolStripMenuItem
			// 
			this.scriptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generatePrivilegeRolloutScriptToolStripMenuItem,
            this.generateSynonymRolloutScriptToolStripMenuItem,
            this.generatePrivilegeRollbackScriptToolStripMenuItem,
            this.generateSynonymRollbackScriptToolStripMenuItem});
			this.scriptToolStripMenuItem.Name = "scriptToolStripMenuItem";
			this.scriptToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.scriptToolStripMenuItem.Text = "Script";
			// 
			// generatePrivilegeRolloutScriptToolStripMenuItem
			// 
			this.generatePrivilegeRolloutScriptToolStripMenuItem.Name = "generatePrivilegeRolloutScriptToolStripMenuItem";
			this.generatePrivilegeRolloutScriptToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
			this.generatePrivilegeRolloutScriptToolStripMenuItem.Text = "Generate Privilege Rollout Script...";
			this.generatePrivilegeRolloutScriptToolStripMenuItem.Click += new System.EventHandler(this.generatePrivilegeRolloutScriptToolStripMenuItem_Click);
			// 
			// generateSynonymRolloutScriptToolStripMenuItem
			// 
			this.generateSynonymRolloutScriptToolStripMenuItem.Name = "generateSynonymRolloutScriptToolStripMenuItem";
			this.generateSynonymRolloutScriptToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
			this.generateSynonymRolloutScriptToolStripMenuItem.Text = "Generate Synonym Rollout Script...";
			this.generateSynonymRolloutScriptToolStripMenuItem.Click += new System.EventHandler(this.generateSynonymRolloutScriptToolStripMenuItem_Click);
			// 
			// generatePrivilegeRollbackScriptToolStripMenuItem
			// 
			this.generatePrivilegeRollbackScriptToolStripMenuItem.Name = "generatePrivilegeRollbackScriptToolStripMenuItem";
			this.generatePrivilegeRollbackScriptToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
			this.generatePrivilegeRollbackScriptToolStripMenuItem.Text = "Generate Privilege Rollback Script...";
			this.generatePrivilegeRollbackScriptToolStripMenuItem.Click += new System.EventHandler(this.generatePrivilegeRollbackScriptToolStripMenuItem_Click);
			// 
			// generateSynonymRollbackScriptToolStripMenuItem
			// 
			this.generateSynonymRollbackScriptToolStripMenuItem.Name = "generateSynonymRollbackScriptToolStripMenuItem";
			this.generateSynonymRollbackScriptToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
			this.generateSynonymRollbackScriptToolStripMenuItem.Text = "Generate Synonym Rollback Script...";
			this.generateSynonymRollbackScriptToolStripMenuItem.Click += new System.EventHandler(this.generateSynonymRollbackScriptToolStripMenuItem_Click);
			// 
			// dataToolStripMenuItem
			// 
			this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statisticsToolStripMenuItem,
            this.setDefaultObjectOwnerToolStripMenuItem,
            this.editMasterRoleToUserListToolStripMenuItem,
            this.editMasterObjectTypeToPermissionListToolStripMenuItem});
			this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
			this.dataToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
			this.dataToolStripMenuItem.Text = "Data";
			// 
			// statisticsToolStripMenuItem
			// 
			this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
			this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
			this.statisticsToolStripMenuItem.Text = "Statistics...";
			this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.statisticsToolStripMenuItem_Click);
			// 
			// setDefaultObjectOwnerToolStripMenuItem
			// 
			this.setDefaultObjectOwnerToolStripMenuItem.Name = "setDefaultObjectOwnerToolStripMenuItem";
			this.setDefaultObjectOwnerToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
			this.setDefaultObjectOwnerToolStripMenuItem.Text = "Set Default Object Owner...";
			this.setDefaultObjectOwnerToolStripMenuItem.Click += new System.EventHandler(this.setDefaultObjectOwnerToolStripMenuItem_Click);
			// 
			// editMasterRoleToUserListToolStripMenuItem
			// 
			this.editMasterRoleToUserListToolStripMenuItem.Name = "editMasterRoleToUserListToolStripMenuItem";
			this.editMasterRoleToUserListToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
			this.editMasterRoleToUserListToolStripMenuItem.Text = "Edit Master Role To User List...";
			this.editMasterRoleToUserListToolStripMenuItem.Click += new System.EventHandler(this.editMasterRoleToUserListToolStripMenuItem_Click);
			// 
			// editMasterObjectTypeToPermissionListToolStripMenuItem
			// 
			this.editMasterObjectTypeToPermissionListToolStripMenuItem.Name = "editMasterObjectTypeToPermissionListToolStripMenuItem";
			this.editMasterObjectTypeToPermissionListToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
			this.editMasterObjectTypeToPermissionListToolStripMenuItem.Text = "Edit Master Object Type To Permission List...";
			this.editMasterObjectTypeToPermissionListToolStripMenuItem.Click += new System.EventHandler(this.editMasterObjectTypeToPermissionListToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.tutorialToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.contentsToolStripMenuItem.Text = "Contents";
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// tutorialToolStripMenuItem
			// 
			this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
			this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.tutorialToolStripMenuItem.Text = "Tutorial";
			this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// objectGrid
			// 
			this.objectGrid.AllowDrop = true;
			this.objectGrid.AllowUserToAddRows = false;
			this.objectGrid.AllowUserToDeleteRows = false;
			this.objectGrid.AllowUserToResizeColumns = false;
			this.objectGrid.AllowUserToResizeRows = false;
			this.objectGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.objectGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.objectGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.objectGrid.DefaultCellStyle = dataGridViewCellStyle1;
			this.objectGrid.Location = new System.Drawing.Point(9, 17);
			this.objectGrid.MultiSelect = false;
			this.objectGrid.Name = "objectGrid";
			this.objectGrid.RowHeadersVisible = false;
			this.objectGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.objectGrid.Size = new System.Drawing.Size(826, 256);
			this.objectGrid.TabIndex = 1;
			this.objectGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectGrid_CellValueChanged);
			this.objectGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.objectGrid_CellMouseClick);
			this.objectGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.objectGrid_DragEnter);
			this.objectGrid.CurrentCellChanged += new System.EventHandler(this.objectGrid_CurrentCellChanged);
			this.objectGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.objectGrid_CurrentCellDirtyStateChanged);
			this.objectGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.objectGrid_DragDrop);
			// 
			// objectGroupBox
			// 
			this.objectGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.objectGroupBox.Controls.Add(this.objectGrid);
			this.objectGroupBox.Location = new System.Drawing.Point(8, 30);
			this.objectGroupBox.Name = "objectGroupBox";
			this.objectGroupBox.Size = new System.Drawing.Size(844, 281);
			this.objectGroupBox.TabIndex = 0;
			this.objectGroupBox.TabStop = false;
			this.objectGroupBox.Text = "Objects";
			// 
			// permissionGroupBox
			// 
			this.permissionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.permissionGroupBox.Controls.Add(this.permissionGrid);
			this.permissionGroupBox.Location = new System.Drawing.Point(865, 30);
			this.permissionGroupBox.Name = "permissionGroupBox";
			this.permissionGroupBox.Size = new System.Drawing.Size(150, 179);
			this.permissionGroupBox.TabIndex = 2;
			this.permissionGroupBox.TabStop = false;
			this.permissionGroupBox.Text = "Permissions";
			// 
			// operationsGroupBox
			// 
			this.operationsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.operationsGroupBox.Controls.Add(this.removeObjectButton);
			this.operationsGroupBox.Controls.Add(this.addObjectButton);
			this.operationsGroupBox.Location = new System.Drawing.Point(865, 223);
			this.operationsGroupBox.Name = "operationsGroupBox";
			this.operationsGroupBox.Size = new System.Drawing.Size(150, 88);
			this.operationsGroupBox.TabIndex = 4;
			this.operationsGroupBox.TabStop = false;
			this.operationsGroupBox.Text = "Operations";
			// 
			// removeObjectButton
			// 
			this.removeObjectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removeObjectButton.Location = new System.Drawing.Point(25, 50);
			this.removeObjectButton.Name = "removeObjectButton";
			this.removeObjectButton.Size = new System.Drawing.Size(100, 23);
			this.removeObjectButton.TabIndex = 6;
			this.removeObjectButton.Text = "Remove Object";
			this.removeObjectButton.UseVisualStyleBackColor = true;
			this.removeObjectButton.Click += new System.EventHandler(this.removeObjectButton_Click);
			// 
			// addObjectButton
			// 
			this.addObjectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addObjectButton.Location = new System.Drawing.Point(25, 20);
			this.addObjectButton.Name = "addObjectButton";
			this.addObjectButton.Size = new System.Drawing.Size(100, 23);
			this.addObjectButton.TabIndex = 5;
			this.addObjectButton.Text = "Add Object";
			this.addObjectButton.UseVisualStyleBackColor = true;
			this.addObjectButton.Click += new System.EventHandler(this.addObjectButton_Click);
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1023, 319);
			this.Controls.Add(this.operationsGroupBox);
			this.Controls.Add(this.objectGroupBox);
			this.Controls.Add(this.mainWindowMenuStrip);
			this.Controls.Add(this.permissionGroupBox);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.mainWindowMenuStrip;
			this.MinimumSize = new System.Drawing.Size(750, 346);
			this.Name = "MainWindow";
			this.Text = "Oracle Permission Generator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.permissionGrid)).EndInit();
			this.objectGridContextMenu.ResumeLayout(false);
			this.mainWindowMenuStrip.ResumeLayout(false);
			this.mainWindowMenuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectGrid)).EndInit();
			this.objectGroupBox.ResumeLayout(false);
			this.permissionGroupBox.ResumeLayout(false);
			this.operationsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.DataGridView permissionGrid;
		private System.Windows.Forms.ContextMenuStrip objectGridContextMenu;
		private System.Windows.Forms.ToolStripMenuItem addObjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeObjectToolStripMenuItem;
		private System.Windows.Forms.MenuStrip mainWindowMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem objectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generateSynonymRolloutScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generatePrivilegeRollbackScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generateSynonymRollbackScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generatePrivilegeRolloutScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.DataGridView objectGrid;
		private System.Windows.Forms.GroupBox objectGroupBox;
		private System.Windows.Forms.GroupBox permissionGroupBox;
		private System.Windows.Forms.GroupBox operationsGroupBox;
		private System.Windows.Forms.Button removeObjectButton;
		private System.Windows.Forms.Button addObjectButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn PermissionName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn EnabledCheckBox;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setDefaultObjectOwnerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editMasterRoleToUserListToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editMasterObjectTypeToPermissionListToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setAddAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setRemoveAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;

		private IObjectView _objectView;
		private IPermissionView _permissionView;
		private IOraclePermissionGeneratorPresenter _presenter;
	}
}
