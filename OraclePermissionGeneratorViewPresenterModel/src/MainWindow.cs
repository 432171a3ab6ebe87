using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using OraclePermissionGeneratorDataModel;
using OraclePermissionGeneratorDataInterfaceModel;
using OraclePermissionGeneratorViewPresenterModel;
using OraclePermissionGeneratorPersistenceModel;
using GenericClassLibrary;

namespace OraclePermissionGeneratorViewPresenterModel
{
	/// <summary>
	/// The main window interface the OraclePermissionGeneratorPresenter is using.
	/// </summary>
	public partial class MainWindow : ThreadSafeForm, IMainContainerView
	{
		#region Constructor(s)

		/// <summary>
		/// Constructor.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();

			// The adapters wrap the grids, so they can only be built after InitializeComponent has
			// created objectGrid and permissionGrid.
			this._objectView = new ObjectViewToDataGridViewAdapter(this.objectGrid);

			this._permissionView = new PermissionViewToDataGridViewAdapter(this.permissionGrid);
		}

		#endregion

		#region Public Property(s)

		/// <summary>
		/// The object view of the main window.
		/// </summary>
		public IObjectView ObjectView
		{
			get
			{
				return this._objectView;
			}
		}

		/// <summary>
		/// The permission view of the main window.
		/// </summary>
		public IPermissionView PermissionView
		{
			get
			{
				return this._permissionView;
			}
		}

		#endregion

		#region Public Method(s)

		/// <summary>
		/// Associate a presenter with the view.
		/// </summary>
		/// <param name="presenter">Presenter to associate.</param>
		public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
		{
			this._presenter = presenter;

			// Only the permission view receives the presenter here. The permission grid's checkbox
			// events also call the presenter directly from this form.
			this._permissionView.SetPresenter(presenter);
		}

		/// <summary>
		/// Set the title of the main container.
		/// </summary>
		/// <param name="title">Title to set to.</param>
		public void SetTitle(string title)
		{
			CheckInvokeAndExecute(delegate() { this.Text = title; });
		}

		/// <summary>
		/// Disable user input.
		/// </summary>
		public override void Disable()
		{
			// Disable runs the base first and Enable runs it last, so the two are mirror images of
			// each other.
			base.Disable();

			CheckInvokeAndExecute(delegate()
						{
							this.addObjectButton.Enabled = false;

							this.removeObjectButton.Enabled = false;

							this.mainWindowMenuStrip.Enabled = false;
						});
		}

		/// <summary>
		/// Enable user input.
		/// </summary>
		public override void Enable()
		{
			CheckInvokeAndExecute(delegate()
						{
							this.addObjectButton.Enabled = true;

							this.removeObjectButton.Enabled = true;

							this.mainWindowMenuStrip.Enabled = true;
							
							// Returns keyboard focus to the object grid once input is allowed
							// again.
							this.objectGrid.Focus();
						});

			base.Enable();
		}

		/// <summary>
		/// Display an error message.
		/// </summary>
		/// <param name="errorMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <param name="errorSeverityLevel">Severity level associated with the message.</param>
		public void DisplayErrorMessage(String errorMessage, String caption, ErrorLoggingModel.ErrorSeverity errorSeverityLevel)
		{
			// Invoke is synchronous: a worker thread calling this blocks until the user dismisses
			// the message box.
			DisplayErrorMessageDelegate del = new DisplayErrorMessageDelegate(ImplementDisplayErrorMessage);

			// Are we on the UI thread?
			if (this.InvokeRequired)
			{
				// Add it to the UI thread's queue
				this.Invoke(del, new object[] { errorMessage, caption, errorSeverityLevel });
			}
			// We're on the UI thread, we can display the error message
			else
			{
				del(errorMessage, caption, errorSeverityLevel);
			}
		}

		/// <summary>
		/// Display an Yes/No question message.
		/// </summary>
		/// <param name="questionMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <returns>true if answer is 'yes' and false otherwise.</returns>
		public Boolean DisplayQuestionMessage(String questionMessage, String caption)
		{
			DisplayQuestionMessageDelegate del = new DisplayQuestionMessageDelegate(ImplementDisplayQuestionMessage);

			// Default answer is false.
			Boolean result = false;

			// Are we on the UI thread?
			if (this.InvokeRequired)
			{
				// Add it to the UI thread's queue
				result = (Boolean)this.Invoke(del, new object[] { questionMessage, caption });
			}
			// We're on the UI thread, we can display the question message
			else
			{
				result = del(questionMessage, caption);
			}

			return result;
		}

		/// <summary>
		/// Disable the Add/Remove Object View checkbox events.
		/// </summary>
		public void DisableObjectViewAddRemoveFlagEvents()
		{
			// Lets the presenter set Add/Remove checkbox values in code without each change coming
			// back as a user edit. Removing a handler that is not attached does nothing.
			this.objectGrid.CellValueChanged -= new DataGridViewCellEventHandler(this.objectGrid_CellValueChanged);
		}

		/// <summary>
		/// Enable the Add/Remove Object View checkbox events.
		/// </summary>
		public void EnableObjectViewAddRemoveFlagEvents()
		{
			// The designer already attaches this handler once. Each call here adds another
			// subscription, so calls must follow a matching DisableObjectViewAddRemoveFlagEvents.
			// Otherwise every change reaches the presenter twice.
			this.objectGrid.CellValueChanged += new DataGridViewCellEventHandler(this.objectGrid_CellValueChanged);
		}

		#endregion

		//========================================================================================================

		#region Private Method(s)

		/// <summary>
		/// Display an error message.  Used for synchronization on the UI thread.
		/// </summary>
		/// <param name="errorMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <param name="errorSeverityLevel">Severity level associated with the message.</param>
		private void ImplementDisplayErrorMessage(String errorMessage, String caption, ErrorLoggingModel.ErrorSeverity errorSeverityLevel)
		{
			// A severity not listed below leaves the message box without an icon.
			MessageBoxIcon icon = MessageBoxIcon.None;

			switch (errorSeverityLevel)
			{
				// Critical and Serious share the Hand icon, Warning uses Exclamation and
				// Information Asterisk.
				case ErrorLoggingModel.ErrorSeverity.Critical:
					icon = MessageBoxIcon.Hand;
					break;
				case ErrorLoggingModel.ErrorSeverity.Serious:
					icon = MessageBoxIcon.Hand;
					break;
				case ErrorLoggingModel.ErrorSeverity.Warning:
					icon = MessageBoxIcon.Exclamation;
					break;
				case ErrorLoggingModel.ErrorSeverity.Information:
					icon = MessageBoxIcon.Asterisk;
					break;
			}

			// Passing this as owner makes the box modal to the main window.
			MessageBox.Show(this, errorMessage, caption, MessageBoxButtons.OK, icon);
		}

		/// <summary>
		/// Display a Yes/No question message.  Used for synchronization on the UI thread.
		/// </summary>
		/// <param name="questionMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <returns>true if answer is 'yes' and false otherwise.</returns>
		private Boolean ImplementDisplayQuestionMessage(String questionMessage, String caption)
		{
			DialogResult answer = MessageBox.Show(this, questionMessage, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (answer == DialogResult.Yes)
			{
				return true;
			}

			// Any answer other than Yes counts as no.
			return false;
		}

		/// <summary>
		/// Checks if inputSuffix is a suffix of inputString.
		/// </summary>
		/// <param name="inputString">String to check.</param>
		/// <param name="inputSuffix">Desired suffix to look for.</param>
		/// <returns>true if inputSuffix is a suffix of inputString, false otherwise.</returns>
		private Boolean StringSuffixCheck(String inputString, String inputSuffix)
		{
			// An empty suffix would match every string, so it is rejected instead of returning
			// true.
			if (inputSuffix.Length == 0)
			{
				throw new ArgumentException("Parameter 'inputSuffix' is blank.", "inputSuffix");
			}

			// Check if the inputString is long enough to have the inputSuffix suffix
			if (inputString.Length > 0 && inputString.Length > inputSuffix.Length)
			{
				// Check the names
				if (inputString.Substring(inputString.Length - inputSuffix.Length, inputSuffix.Length) == inputSuffix)
				{
					// The comparison is ordinal and case-sensitive. The length check above
					// requires inputString to be strictly longer than the suffix, so a column
					// named just "_Permissions" is not a role column and a role name is never
					// empty.
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Extract the role name part from the column name.
		/// </summary>
		/// <param name="inputColumn">Column to extract the role name from.</param>
		/// <returns>The role name part of the column or null if the column doesn't have the role suffix.</returns>
		private String GetRoleNameFromColumn(DataGridViewColumn inputColumn)
		{
			// Check if the column with the role suffix
			if (StringSuffixCheck(inputColumn.Name, roleColumnNameSuffix))
			{
				// Parse the role name out
				return inputColumn.Name.Substring(0, inputColumn.Name.Length - roleColumnNameSuffix.Length);
			}

            // No role was selected on the column name
            return null;
		}

		/// <summary>
		/// Name of the Object Name Column.
		/// </summary>
		const String objectNameColumnName = "ObjectName";

		/// <summary>
		/// Name of the Role Column Suffix.
		/// </summary>
		const String roleColumnNameSuffix = "_Permissions";

		/// <summary>
		/// Name of the Add Column.
		/// </summary>
		const String addColumnName = "Add";

		/// <summary>
		/// Name of the Remove Column.
		/// </summary>
		const String removeColumnName = "Remove";

		/// <summary>
		/// Event handler for the Permission DataGridView.  Called when a checkbox is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">DataGridView's data.</param>
		private void permissionGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Checkbox cells only raise CellValueChanged once the edit is committed, which
			// normally waits until focus leaves the cell. Committing on the dirty-state change
			// makes each click reach permissionGrid_CellValueChanged at once.
			this.permissionGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Event handler for the Permission DataGridView.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">DataGridView's data.</param>
		private void permissionGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Is the checkbox checked?
			if (this.permissionGrid.CurrentCell != null)
			{
				// The cast assumes the current cell is the EnabledCheckBox cell. PermissionName is
				// read-only, so user edits can only come from the checkbox column.
				if ((Boolean)this.permissionGrid.CurrentCell.EditedFormattedValue == true)
				{
					// The permission is identified by the PermissionName cell of the same row, not
					// by the checkbox cell.
					this._presenter.AddPermission((String)this.permissionGrid.CurrentRow.Cells["PermissionName"].Value);
				}
				else
				{
					this._presenter.RemovePermission((String)this.permissionGrid.CurrentRow.Cells["PermissionName"].Value);
				}
			}
		}

		/// <summary>
		/// Event handler for the Object DataGridView.  Called when a checkbox is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">DataGridView's data.</param>
		private void objectGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Same reason as for the permission grid: without this commit the Add, Remove and role
			// checkboxes would report their change only after the user moved to another cell.
			this.objectGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Event handler for the Object DataGridView.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">DataGridView's data.</param>
		private void objectGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Check if we're changing the Add or Remove flag, rather then the Role Assignment
			if (e.ColumnIndex == this.objectGrid.Columns[addColumnName].Index ||
				e.ColumnIndex == this.objectGrid.Columns[removeColumnName].Index)
			{
				// Parse the sender to see which checkbox changed, the add or remove one
				String checkBoxType = this.objectGrid.Columns[e.ColumnIndex].Name;

				// Retrieve the object's name
				String objectName = (String)this.objectGrid.Rows[e.RowIndex].Cells[MainWindow.objectNameColumnName].Value;

				// Perform the action
				Boolean checkBoxChecked = (Boolean)this.objectGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;

				// The outer check limits the column to Add or Remove, so the else branch always
				// means Remove.
				if (checkBoxType == addColumnName)
				{
					// EditedFormattedValue already holds the new state, because the dirty-state
					// handler committed the edit before this event fired.
					this._presenter.SetAddFlag(objectName, checkBoxChecked);
				}
				else
				{
					this._presenter.SetRemoveFlag(objectName, checkBoxChecked);
				}
			}
		}

		/// <summary>
		/// Event handler for the Object DataGridView.  Called when a row or column header changes or
		/// when either new object, or both object and user were selected.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">DataGridView's data.</param>
		private void objectGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			// Are we on a row?
			if (this.objectGrid.CurrentRow != null && this.objectGrid.CurrentRow.Index >= 0)
			{
				// Retrieve the object's name
				String objectName = (String)this.objectGrid.CurrentRow.Cells[MainWindow.objectNameColumnName].Value;

				// Retrieve the role's name
				String roleName = this.GetRoleNameFromColumn(this.objectGrid.Columns[this.objectGrid.CurrentCell.ColumnIndex]);

				// roleName is null when the current cell is the object name, Add or Remove column.
				// Only columns named "<role>_Permissions" yield a role; for example
				// "DBA_Permissions" gives "DBA".
				this._presenter.SelectObject(objectName, roleName);
			}
            else
            {
                // With no current row, for example after the grid is emptied, the presenter is
                // told that nothing is selected.
                this._presenter.SelectObject(null, null);
            }
		}

        /// <summary>
        /// Event handler for the Object DataGridView.  Called when a cell was clicked.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">DataGridView's data.</param>
        private void objectGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is the column header row, so right-clicking a header opens no menu.
            if (e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The bulk "Set Add All" and "Set Remove All" items appear only on the Add and
                    // Remove columns. The add and remove object items stay visible everywhere.
                    if (e.ColumnIndex == this.objectGrid.Columns[addColumnName].Index || e.ColumnIndex == this.objectGrid.Columns[removeColumnName].Index)
                    {
                        this.setAddAllToolStripMenuItem.Visible = true;
                        this.setRemoveAllToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        this.setAddAllToolStripMenuItem.Visible = false;
                        this.setRemoveAllToolStripMenuItem.Visible = false;
                    }

					// Moving the current cell first raises CurrentCellChanged. That way the
					// presenter's selected object and role match the clicked cell before the menu
					// opens.
					this.objectGrid.CurrentCell = this.objectGrid[e.ColumnIndex, e.RowIndex];

					// The cell rectangle is in grid coordinates, while e.X and e.Y are relative to
					// the cell. Their sum is a point inside the grid: a cell at 120,40 clicked at
					// 5,7 shows the menu at 125,47.
					System.Drawing.Rectangle cellRectangle = objectGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

					// sender is objectGrid, so the point is interpreted relative to the grid.
					this.objectGridContextMenu.Show((Control)sender, cellRectangle.Left + e.X, cellRectangle.Top + e.Y);
				}
            }
        }

		#endregion

		//========================================================================================================

		#region Form UI Event Handlers

        /// <summary>
        /// Called when the add item popup menu item is selected.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Main container's data.</param>
        private void addObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu, the Object menu and the Add Object button all call the same
            // presenter method, and the three Remove entries likewise share RemoveObject.
            this._presenter.ShowAddObjectView();
        }

        /// <summary>
        /// Called when the remove item popup menu item is selected.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Main container's data.</param>
        private void removeObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._presenter.RemoveObject();
        }

        /// <summary>
        /// Called when the add object menu item is clicked.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Main container's data.</param>
		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
            this._presenter.ShowAddObjectView();
		}

        /// <summary>
        /// Called when the remove object menu item is clicked.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Main container's data.</param>
		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.RemoveObject();
		}

		/// <summary>
		/// Called when the open menu item is selected.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.OpenFile();
		}

		/// <summary>
		/// Called when the save as item popup menu item is selected.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Differs from the Save handler only in the first argument.
			this._presenter.SaveFile(true, true);
		}

		/// <summary>
		/// Called when the generate privilege rollout script tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void generatePrivilegeRolloutScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Privilege scripts take a second argument that the synonym script handlers do not
			// pass.
			this._presenter.GeneratePrivilegeScript(ScriptType.ROLLOUT, true);
		}

		/// <summary>
		/// Called when the generate privilege rollback script tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void generatePrivilegeRollbackScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.GeneratePrivilegeScript(ScriptType.ROLLBACK, true);
		}

		/// <summary>
		/// Called when the generate synonym rollout script tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void generateSynonymRolloutScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.GenerateSynonymScript(ScriptType.ROLLOUT);
		}

		/// <summary>
		/// Called when the generate synonym rollback script tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void generateSynonymRollbackScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.GenerateSynonymScript(ScriptType.ROLLBACK);
		}

		/// <summary>
		/// Called when the save item popup menu item is selected.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.SaveFile(false, true);
		}

		/// <summary>
		/// Called when the exit item popup menu item is selected.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The FormClosing handler calls Exit only while ExitInitiated is false.
			this._presenter.Exit(true);
		}

		/// <summary>
		/// Called when the form is verifying if it is ok to close.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">The event arguments.</param>
		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Was Exit() called directly or just through a user closing the form?
			if (!this._presenter.ExitInitiated)
			{
				// We were directly closed.  Exit() did not get called, so call it.
				this._presenter.Exit(true);
			}
		}

		/// <summary>
		/// Called when the remove Object button is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void removeObjectButton_Click(object sender, EventArgs e)
		{
			this._presenter.RemoveObject();
		}

		/// <summary>
		/// Called when the Add Object button is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void addObjectButton_Click(object sender, EventArgs e)
		{
			this._presenter.ShowAddObjectView();
		}

		/// <summary>
		/// Called when the about tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowAboutView();
		}

		/// <summary>
		/// Called when the statistics tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowStatisticsView();
		}

		/// <summary>
		/// Called when the set default object owner tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void setDefaultObjectOwnerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowSetDefaultObjectOwnerView();
		}

		/// <summary>
		/// Called when the Edit Master Role To User List menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void editMasterRoleToUserListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowRoleToUserMapModificationView();
		}

		/// <summary>
		/// Called when the Edit Master Object Type To Permission List menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void editMasterObjectTypeToPermissionListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowObjectTypeToPermissionMapModificationView();
		}

		/// <summary>
		/// Called when the set add all tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
        private void setAddAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Applies to every object in the project, not only to the right-clicked row.
			this._presenter.AllObjectsSetAddFlag();
        }

		/// <summary>
		/// Called when the set remove all tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
        private void setRemoveAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
			this._presenter.AllObjectsSetRemoveFlag();
        }

		/// <summary>
		/// Called when the content tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is passed as the parent for the help display.
            this._presenter.ShowHelpTopic(this);
        }

		/// <summary>
		/// Called when the tutorial tool strip menu item is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._presenter.ShowHelpTutorial(this);
		}

		/// <summary>
		/// Called when a key is pressed while the window has focus.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void MainWindow_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so F1 reaches this handler even while a grid or
			// button has focus. Setting Handled stops the key from being processed further.
			if (e.KeyCode == Keys.F1)
			{
				// Show them the help
				this._presenter.ShowHelpTopic(this);

				// Tell the control that we've handled the keypress
				e.Handled = true;
			}
		}

		/// <summary>
		/// Called when the item is dragged into the object grid view.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void objectGrid_DragEnter(object sender, DragEventArgs e)
		{
			// Check to see if the data type being draged is a file.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Retrieve the data as a list of filenames
				String[] filenames = (String[])e.Data.GetData(DataFormats.FileDrop);

				// Check if we have 1 file and the file being dragged is an .xml files
				if (filenames.Length == 1 && filenames[0].EndsWith(".xml", true, CultureInfo.InvariantCulture))
				{
					// Indicate that they are free to drop the file here
					e.Effect = DragDropEffects.Move;
				}
			}
		}
		
		/// <summary>
		/// Called when the item is dropped.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">Main container's data.</param>
		private void objectGrid_DragDrop(object sender, DragEventArgs e)
		{
			// Retrieve the data as a list of filenames
			String[] filenames = (String[])e.Data.GetData(DataFormats.FileDrop);

			// Open the filename dropped
			this._presenter.OpenFile(filenames[0]);
		}

		#endregion

		//========================================================================================================

		#region Private Delegate(s)

		/// <summary>
		/// Delegate used for (Invoking)/(Synchronization) the display of error messages.
		/// </summary>
		/// <param name="errorMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <param name="errorSeverityLevel">Severity level associated with the message.</param>
		private delegate void DisplayErrorMessageDelegate(String errorMessage, String caption, ErrorLoggingModel.ErrorSeverity errorSeverityLevel);

		/// <summary>
		/// Delegate used for (Invoking)/(Synchronization) the display Yes/No question messages.
		/// </summary>
		/// <param name="errorMessage">Message to display.</param>
		/// <param name="caption">Message caption.</param>
		/// <returns>true if answer is 'yes' and false otherwise.</returns>
		private delegate Boolean DisplayQuestionMessageDelegate(String errorMessage, String caption);

		#endregion
	}
}
