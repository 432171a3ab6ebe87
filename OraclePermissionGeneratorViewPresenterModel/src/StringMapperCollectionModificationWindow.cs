/*
 * A modal dialog that lists string mappings in a read-only two-column grid and lets the user
 * request additions and removals, while the grid itself is changed only by calls made back into
 * this window. Add, on the button and in the context menu, calls the assigned
 * ShowAddViewOperation. Remove calls RemoveStringMapperOperation with the current row's two
 * values. The grid is updated through Populate, AddStringMapper and RemoveStringMapper, each of
 * which checks the grid's InvokeRequired before running its Implement method. Columns are always
 * looked up by the names in the two constants.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    using System;
    using OraclePermissionGeneratorDataModel;
    using System.Windows.Forms;

    public partial class StringMapperCollectionModificationWindow : ThreadSafeForm, IStringMapperCollectionModificationView
    {
        #region Constants

        /// <summary>
        /// Must match the Name of the grid columns set in the designer; with any other value
        /// Columns[name] returns null and every lookup throws NullReferenceException.
        /// </summary>
        private const string mappedFromColumnName = "MappedFrom";
        private const string mappedToColumnName = "MappedTo";

        #endregion

        #region Declarations

        private IOraclePermissionGeneratorPresenter _presenter;

        private string mappedFromTitle;
        private string mappedToTitle;
        private StringMapperOperationDelegate removeStringMapperOperation;
        private ChildViewShowDelegate showAddViewOperation;

        #endregion

        #region Properties

        public string ViewTitle
        {
            set
            {
                // Unlike the add window's setters, these title setters run their work through
                // CheckInvokeAndExecute.
                CheckInvokeAndExecute(
                    delegate()
                    {
                        Text = value;
                    }
                );
            }
        }

        public string MappedFromTitle
        {
            set
            {
                CheckInvokeAndExecute(
                    delegate()
                    {
                        mappedFromTitle = value;
                        StringMapperCollectionGrid.Columns[mappedFromColumnName].HeaderText = mappedFromTitle;
                    }
                );
            }
        }

        public string MappedToTitle
        {
            set
            {
                CheckInvokeAndExecute(
                    delegate()
                    {
                        mappedToTitle = value;
                        StringMapperCollectionGrid.Columns[mappedToColumnName].HeaderText = mappedToTitle;
                    }
                );
            }
        }

        public StringMapperOperationDelegate RemoveStringMapperOperation
        {
            set
            {
                removeStringMapperOperation = value;
            }
        }

        public ChildViewShowDelegate ShowAddViewOperation
        {
            set
            {
                showAddViewOperation = value;
            }
        }

        public CloseViewDelegate CloseViewOperation
        {
            set
            {
                // Stores the given delegate's Invoke in formCloseOperation, inherited from
                // ThreadSafeForm.
                formCloseOperation = value.Invoke;
            }
        }

        #endregion

        #region Constructor

        public StringMapperCollectionModificationWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        public override void Enable()
        {
            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = true;
                    StringMapperCollectionGrid.Enabled = true;
                    AddButton.Enabled = true;
                    RemoveButton.Enabled = true;
                    CloseButton.Enabled = true;
                    // Focus goes to the grid so keyboard selection works straight away.
                    StringMapperCollectionGrid.Focus();
                }
            );

            base.Enable();
        }

        public override void Disable()
        {
            // The base is disabled before the controls, the reverse of the order in Enable.
            base.Disable();

            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = false;
                    StringMapperCollectionGrid.Enabled = false;
                    AddButton.Enabled = false;
                    RemoveButton.Enabled = false;
                    CloseButton.Enabled = false;
                }
            );
        }

        public void Populate(IStringMapperCollection inputStringMapperCollection)
        {
            PopulateDelegate delegateMethod = new PopulateDelegate(ImplementPopulate);
            // Checks the grid's own InvokeRequired; Invoke waits until ImplementPopulate has
            // finished on the grid's thread, and an exception thrown there is passed back to the
            // caller.
            if (StringMapperCollectionGrid.InvokeRequired)
            {
                StringMapperCollectionGrid.Invoke(delegateMethod, new object[] { inputStringMapperCollection });
            }
            else
            {
                delegateMethod(inputStringMapperCollection);
            }
        }

        public void Show()
        {
            formClosingFlag = false;

            CheckInvokeAndExecute(
                delegate()
                {
                    StringMapperCollectionGrid.Select();
                    ShowDialog(_presenter.MainContainerView as IWin32Window);
                }
            );
        }

        public void AddStringMapper(IStringMapper inputStringMapper)
        {
            AddStringMapperDelegate delegateMethod = new AddStringMapperDelegate(ImplementAddStringMapper);
            if (StringMapperCollectionGrid.InvokeRequired)
            {
                StringMapperCollectionGrid.Invoke(delegateMethod, new object[] { inputStringMapper });
            }
            else
            {
                delegateMethod(inputStringMapper);
            }
        }

        public void RemoveStringMapper(string mappedFrom, string mappedTo)
        {
            RemoveStringMapperDelegate delegateMethod = new RemoveStringMapperDelegate(ImplementRemoveStringMapper);
            if (StringMapperCollectionGrid.InvokeRequired)
            {
                StringMapperCollectionGrid.Invoke(delegateMethod, new object[] { mappedFrom, mappedTo });
            }
            else
            {
                delegateMethod(mappedFrom, mappedTo);
            }
        }

        #endregion

        #region Private Methods

        private void ImplementPopulate(IStringMapperCollection inputStringMapperCollection)
        {
            // Clearing first makes this a full replace: an empty collection leaves an empty grid,
            // and two calls in a row do not duplicate rows.
            StringMapperCollectionGrid.Rows.Clear();

            foreach (IStringMapper inputStringMapper in inputStringMapperCollection)
            {
                AddStringMapperToDataGridView(inputStringMapper);
            }
        }

        private void ImplementAddStringMapper(IStringMapper inputStringMapper)
        {
            AddStringMapperToDataGridView(inputStringMapper);
        }

        private void ImplementRemoveStringMapper(string mappedFrom, string mappedTo)
        {
            DataGridViewRow matchingRow = null;

            // Every row is scanned and the last match is kept, so with duplicate pairs only one
            // row goes: rows (A,B) and (A,B) and a call with A and B leave a single (A,B) row.
            foreach (DataGridViewRow row in StringMapperCollectionGrid.Rows)
            {
                // Both operands are typed as string, so == compares contents; a null cell value
                // matches a null argument.
                if (((string)row.Cells[StringMapperCollectionGrid.Columns[mappedFromColumnName].Index].Value == mappedFrom) && ((string)row.Cells[StringMapperCollectionGrid.Columns[mappedToColumnName].Index].Value == mappedTo))
                {
                    matchingRow = row;
                }
            }

            if (matchingRow != null)
            {
                StringMapperCollectionGrid.Rows.Remove(matchingRow);
            }
            else
            {
                // No row is removed when nothing matches; the exception names mappedFrom as its
                // parameter.
                throw new ArgumentException("Row with mapped from value '" + mappedFrom + "', and mapped to value '" + mappedTo + "' could not be found in the DataGridView.", "mappedFrom");
            }
        }

        private void AddStringMapperToDataGridView(IStringMapper inputStringMapper)
        {
            DataGridViewRow gridRow = new DataGridViewRow();
            // CreateCells gives the row one cell for each grid column, so the indexes looked up
            // below are valid.
            gridRow.CreateCells(StringMapperCollectionGrid);

            gridRow.Cells[StringMapperCollectionGrid.Columns[mappedFromColumnName].Index].Value = inputStringMapper.MappedFrom;
            gridRow.Cells[StringMapperCollectionGrid.Columns[mappedToColumnName].Index].Value = inputStringMapper.MappedTo;

            StringMapperCollectionGrid.Rows.Add(gridRow);

            // AllowUserToAddRows is off, so the last row is the one just added and not a new-row
            // placeholder; its mapped-from cell is marked selected.
            StringMapperCollectionGrid.Rows[(StringMapperCollectionGrid.Rows.Count - 1)].Cells[mappedFromColumnName].Selected = true;
        }

        #endregion

        #region Event Handlers

        #region Control Event Handlers

        private void AddButton_Click(object sender, System.EventArgs e)
        {
            // Leaves the grid as it is; rows are added only through AddStringMapper or Populate.
            showAddViewOperation();
        }

        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            // With no current cell, as in an empty grid, the delegate receives two nulls;
            // otherwise the current row's values are read by column name.
            if (StringMapperCollectionGrid.CurrentCell == null)
            {
                removeStringMapperOperation(null, null);
            }
            else
            {
                removeStringMapperOperation((string)StringMapperCollectionGrid.CurrentRow.Cells[mappedFromColumnName].Value, (string)StringMapperCollectionGrid.CurrentRow.Cells[mappedToColumnName].Value);
            }
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #endregion

        #region Context Menu Event Handlers

        private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            showAddViewOperation();
        }

        private void removeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same logic as RemoveButton_Click, so the menu and the button pass the same values.
            if (StringMapperCollectionGrid.CurrentCell == null)
            {
                removeStringMapperOperation(null, null);
            }
            else
            {
                removeStringMapperOperation((string)StringMapperCollectionGrid.CurrentRow.Cells[mappedFromColumnName].Value, (string)StringMapperCollectionGrid.CurrentRow.Cells[mappedToColumnName].Value);
            }
        }

        private void StringMapperCollectionGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a click on a column header, which is ignored.
            if (e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Moving the current cell first makes the menu's Remove act on the
                    // right-clicked row rather than on the earlier selection.
                    StringMapperCollectionGrid.CurrentCell = StringMapperCollectionGrid[e.ColumnIndex, e.RowIndex];
                    System.Drawing.Rectangle cellRectangle = StringMapperCollectionGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // e.X and e.Y are relative to the clicked cell, so adding the cell's Left and
                    // Top gives grid coordinates: a cell at (175, 22) clicked at (10, 5) opens the
                    // menu at (185, 27).
                    StringMapperCollectionGridContextMenu.Show(((Control)sender), (cellRectangle.Left + e.X), (cellRectangle.Top + e.Y));
                }
            }
        }

        private void StringMapperCollectionModificationWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 is caught even while the grid has focus; Handled stops
            // further processing.
            if (e.KeyCode == Keys.F1)
            {
                _presenter.ShowHelpTopic(this);
                e.Handled = true;
            }
        }

        #endregion

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate types for Control.Invoke, matching the signatures of the Implement methods they
        /// wrap.
        /// </summary>
        private delegate void AddStringMapperDelegate(IStringMapper inputStringMapper);
        private delegate void PopulateDelegate(IStringMapperCollection inputStringMapperCollection);
        private delegate void RemoveStringMapperDelegate(string mappedFrom, string mappedTo);
        #endregion
    }
}
