/*
 * Presents Oracle object permission sets in a WinForms DataGridView, with one row per object and
 * one column per role. Each public method checks InvokeRequired and, when called from another
 * thread, hands its Implement method to the grid's thread with the synchronous Control.Invoke.
 * Otherwise it runs the method directly. Setup builds the fixed columns ObjectName, ObjectType,
 * Add and Remove. Role columns are then inserted between ObjectType and Add, and roleColumnCount
 * tracks how many there are. Rows are found by the text in their ObjectName cell, and the bulk
 * Add/Remove flag methods need SetPresenter to have been called first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorViewPresenterModel
{
  /// <summary>
  /// Works on the grid held in the base class field _underlyingDataGridView; this class adds no
  /// grid of its own.
  /// </summary>
  public class ObjectViewToDataGridViewAdapter : ViewToDataGridViewAdapter, IObjectView
  {
    /// <summary>
    /// Each delegate has the same signature as one Implement method, so Control.Invoke can call it
    /// with the argument packed in an object array.
    /// </summary>
    private delegate void AddRoleDelegate(string roleName);
    private delegate void AddUpdateObjectDelegate(IGenerateableOracleObjectPermissionSet inputObject);
    private delegate void PopulateDelegate(List<IGenerateableOracleObjectPermissionSet> objects);
    private delegate void RemoveObjectDelegate(string objectName);
    private delegate void RemoveRoleDelegate(string roleName);

    /// <summary>
    /// These names are the keys for every Columns[...] and Cells[...] lookup. A role column is
    /// named roleName plus the suffix, so role APP_READ gives column APP_READ_Permissions, while
    /// its header shows just APP_READ.
    /// </summary>
    private const string objectNameColumnName = "ObjectName";
    private const string objectTypeColumnName = "ObjectType";
    private const string roleColumnNameSuffix = "_Permissions";
    private const string addColumnName = "Add";
    private const string removeColumnName = "Remove";
    /// <summary>
    /// Minimum width for the object name column, which otherwise fills whatever width the other
    /// columns leave.
    /// </summary>
    private const int objectNameColumnDefaultWidth = 98;
    
    /// <summary>
    /// Stays null until SetPresenter is called, and the two bulk flag implementations dereference
    /// it.
    /// </summary>
    private IOraclePermissionGeneratorPresenter _presenter;
    /// <summary>
    /// Number of role columns now in the grid. Role columns are inserted at roleColumnCount + 2, so
    /// this count must rise and fall exactly with each role column added or removed.
    /// </summary>
    private int roleColumnCount;

    /// <summary>
    /// Every cell in a row is reset to defaultColor, and then each role cell for a role that has
    /// permissions on that object is set to highlightColor.
    /// </summary>
    private Color defaultColor = Color.White;
    private Color highlightColor = Color.LightGray;

    /// <summary>
    /// Setup runs first so the fixed columns exist before any row or role column is added.
    /// </summary>
    public ObjectViewToDataGridViewAdapter(DataGridView underlyingDataGridView)
      : base(underlyingDataGridView)
    {
      Setup();
      roleColumnCount = 0;
    }

    public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
    {
      _presenter = presenter;
    }
    #region "Delegate Wrappers"
    /// <summary>
    /// Control.Invoke blocks until the grid's thread has run the method, so an exception thrown
    /// there is raised again in the caller. All the wrappers below follow the same pattern.
    /// </summary>
    public void Populate(List<IGenerateableOracleObjectPermissionSet> objects)
    {
      PopulateDelegate method = new PopulateDelegate(ImplementPopulate);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { objects });
      }
      else
      {
        method(objects);
      }
    }
    /// <summary>
    /// No duplicate check is made here, so a second object with an existing name adds a second row.
    /// </summary>
    public void AddObject(IGenerateableOracleObjectPermissionSet inputObject)
    {
      AddUpdateObjectDelegate method = new AddUpdateObjectDelegate(ImplementAddObject);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { inputObject });
      }
      else
      {
        method(inputObject);
      }
    }
    public void UpdateObject(IGenerateableOracleObjectPermissionSet inputObject)
    {
      AddUpdateObjectDelegate method = new AddUpdateObjectDelegate(ImplementUpdateObject);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { inputObject });
      }
      else
      {
        method(inputObject);
      }
    }
    public void RemoveObject(string objectName)
    {
      RemoveObjectDelegate method = new RemoveObjectDelegate(ImplementRemoveObject);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { objectName });
      }
      else
      {
        method(objectName);
      }
    }
    public void AddRole(string roleName)
    {
      AddRoleDelegate method = new AddRoleDelegate(ImplementAddRole);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { roleName });
      }
      else
      {
        method(roleName);
      }
    }
    public void RemoveRole(string roleName)
    {
      RemoveRoleDelegate method = new RemoveRoleDelegate(ImplementRemoveRole);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method, new object[] { roleName });
      }
      else
      {
        method(roleName);
      }
    }
    /// <summary>
    /// Uses the base class's parameterless delegate type because this implementation takes no
    /// argument.
    /// </summary>
    public void AllObjectsSetAddFlag()
    {
      ParameterlessControlInvokeDelegate method = new ParameterlessControlInvokeDelegate(ImplementAllObjectsSetAddFlag);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method);
      }
      else
      {
        method();
      }
    }
    public void AllObjectsSetRemoveFlag()
    {
      ParameterlessControlInvokeDelegate method = new ParameterlessControlInvokeDelegate(ImplementAllObjectsSetRemoveFlag);

      if (_underlyingDataGridView.InvokeRequired == true)
      {
        this._underlyingDataGridView.Invoke(method);
      }
      else
      {
        method();
      }
    }
    #endregion
    #region "Implementations"
    private void ImplementAddObject(IGenerateableOracleObjectPermissionSet inputObject)
    {
      AddObjectToDataGridView(inputObject);
    }
    /// <summary>
    /// Finds the row with a linear search over ObjectName values and stops at the first match. Only
    /// the type and the role shading change; the name and the Add/Remove checkbox values stay as
    /// they were.
    /// </summary>
    private void ImplementUpdateObject(IGenerateableOracleObjectPermissionSet inputObject)
    {
      DataGridViewRow rowToUpdate;

      rowToUpdate = null;

      foreach (DataGridViewRow currentRow in _underlyingDataGridView.Rows)
      {
        // The cell value is cast to string, so == compares the text itself.
        if ((string)currentRow.Cells[objectNameColumnName].Value == inputObject.ObjectName)
        {
          rowToUpdate = currentRow;
          break;
        }
      }

      // An object that has no row raises ArgumentException on the grid's thread, and Invoke passes
      // it back to the caller.
      if (rowToUpdate == null)
      {
        // Should never get here (sanity check).
        throw new ArgumentException("Row for object '" + inputObject.ObjectName + "' does not exist in the DataGridView.", "inputObject");
      }

      // Only change the permissions that matter to this program (object type and fine-grained permissions).
      rowToUpdate.Cells[_underlyingDataGridView.Columns[objectTypeColumnName].Index].Value = inputObject.ObjectType;
      ShadeRow(rowToUpdate, inputObject.ObjectPermissions);
    }
    /// <summary>
    /// Adding a role whose column already exists raises ArgumentException, so each role can be
    /// added only once while its column is present.
    /// </summary>
    private void ImplementAddRole(string roleName)
    {
      // See if the role exists in the grid.
      foreach (DataGridViewColumn currentColumn in _underlyingDataGridView.Columns)
      {
        if (currentColumn.Name == roleName + roleColumnNameSuffix)
        {
          // Should never get here (sanity check).
          throw new ArgumentException("A column for role '" + roleName + "' already exists in the DataGridView.", "roleName");
        }
      }

      DataGridViewColumn column = new DataGridViewColumn();
      // Set the column properties.
      column.Name = roleName + roleColumnNameSuffix;
      // This class never writes values into role cells. Only their background colour, set by
      // ShadeRow, carries meaning, so the cells stay read-only and the column is not sortable.
      column.ReadOnly = true;
      column.SortMode = DataGridViewColumnSortMode.NotSortable;
      column.HeaderText = roleName;
      column.ToolTipText = "Click to display permissions for role " + roleName;
      column.ValueType = typeof(DataGridViewTextBoxColumn);
      column.CellTemplate = new DataGridViewTextBoxCell();
      column.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

      // Add the column to the DataGridView.  Insert it just ahead of the roleColumnCount index because the
      // first two columns aren't roles.
      _underlyingDataGridView.Columns.Insert(roleColumnCount + 2, column);
      // With 0 roles, the first role goes in at index 2, and Add and Remove move to 3 and 4. A
      // second role goes in at 3, after the first, so the newest role column is always the one
      // next to Add.
      roleColumnCount++;
    }
    /// <summary>
    /// Appends rows after any already present; nothing is cleared first, and an empty list leaves
    /// the grid unchanged.
    /// </summary>
    private void ImplementPopulate(List<IGenerateableOracleObjectPermissionSet> objects)
    {
      foreach (IGenerateableOracleObjectPermissionSet currentObject in objects)
      {
        AddObjectToDataGridView(currentObject);
      }
    }
    /// <summary>
    /// The loop has no break, so if several rows share a name, the last of them is removed. A name
    /// with no row raises ArgumentException.
    /// </summary>
    private void ImplementRemoveObject(string objectName)
    {
      DataGridViewRow rowToRemove;

      rowToRemove = null;

      foreach (DataGridViewRow currentRow in _underlyingDataGridView.Rows)
      {
        // See if this row is the one we want to delete.
        if ((string)currentRow.Cells[_underlyingDataGridView.Columns[objectNameColumnName].Index].Value == objectName)
        {
          rowToRemove = currentRow;
        }
      }

      if (rowToRemove != null)
      {
        _underlyingDataGridView.Rows.Remove(rowToRemove);
      }
      else
      {
        // Should never get here.
        throw new ArgumentException("Object '" + objectName + "' could not be found in the DataGridView.", "objectName");
      }
    }
    /// <summary>
    /// Removing the column also removes that role's cells in every row. The decrement moves the
    /// next insertion point back by one: with two roles, Add sits at index 4, and after one role is
    /// removed the next role goes in at 3.
    /// </summary>
    private void ImplementRemoveRole(string roleName)
    {
      DataGridViewColumn columnToDelete;

      columnToDelete = null;

      // Find the column representing the role to remove.
      foreach (DataGridViewColumn currentColumn in _underlyingDataGridView.Columns)
      {
        if (currentColumn.Name == roleName + roleColumnNameSuffix)
        {
          columnToDelete = currentColumn;
        }
      }

      if (columnToDelete == null)
      {
        // Should never get here (sanity check).
        throw new ArgumentException("A column for role '" + roleName + "' could not be found in the DataGridView.", "roleName");
      }
      else
      {
        // Delete the column.
        _underlyingDataGridView.Columns.Remove(columnToDelete);
        roleColumnCount--;
      }
    }
    /// <summary>
    /// Flag events are suspended for the whole loop so that writing each cell does not fire the
    /// main container's add/remove flag handling row by row. They are enabled again once every row
    /// is set.
    /// </summary>
    private void ImplementAllObjectsSetAddFlag()
    {
      _presenter.MainContainerView.DisableObjectViewAddRemoveFlagEvents();
      _underlyingDataGridView.ClearSelection();

      foreach (DataGridViewRow currentRow in _underlyingDataGridView.Rows)
      {
        // Add and Remove are always written as opposite values, so every row ends up marked for
        // adding only.
        currentRow.Cells[addColumnName].Value = true;
        currentRow.Cells[removeColumnName].Value = false;
      }

      _presenter.MainContainerView.EnableObjectViewAddRemoveFlagEvents();
    }
    private void ImplementAllObjectsSetRemoveFlag()
    {
      _presenter.MainContainerView.DisableObjectViewAddRemoveFlagEvents();
      _underlyingDataGridView.ClearSelection();

      foreach (DataGridViewRow currentRow in _underlyingDataGridView.Rows)
      {
        // This is the mirror of the add case, leaving every row marked for removal only.
        currentRow.Cells[addColumnName].Value = false;
        currentRow.Cells[removeColumnName].Value = true;
      }

      _presenter.MainContainerView.EnableObjectViewAddRemoveFlagEvents();
    }
    #endregion
    #region "Formatting/Utility"
    /// <summary>
    /// Makes a two-state checkbox that stores true or false and shows null as unchecked. The column
    /// is editable and sortable, with a fixed width of 72.
    /// </summary>
    private void SetCheckboxColumnProperties(DataGridViewCheckBoxColumn inputColumn)
    {
      inputColumn.CellTemplate = new DataGridViewCheckBoxCell();
      inputColumn.FalseValue = false;
      inputColumn.IndeterminateValue = null;
      inputColumn.ThreeState = false;
      inputColumn.TrueValue = true;
      inputColumn.DefaultCellStyle.NullValue = false;
      inputColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

      inputColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      inputColumn.ReadOnly = false;
      inputColumn.Width = 72;
    }
    /// <summary>
    /// CreateCells builds one cell for each column the grid has now, including role columns. Cells
    /// are then found through column indexes looked up by name, because role insertions keep
    /// shifting the positions of Add and Remove.
    /// </summary>
    private void AddObjectToDataGridView(IGenerateableOracleObjectPermissionSet inputObject)
    {
      DataGridViewRow newRow = new DataGridViewRow();
      newRow.CreateCells(_underlyingDataGridView);
      // Add data to the new row.
      newRow.Cells[_underlyingDataGridView.Columns[objectNameColumnName].Index].Value = inputObject.ObjectName;
      newRow.Cells[_underlyingDataGridView.Columns[objectTypeColumnName].Index].Value = inputObject.ObjectType;
      newRow.Cells[_underlyingDataGridView.Columns[addColumnName].Index].Value = inputObject.AddFlag;
      newRow.Cells[_underlyingDataGridView.Columns[removeColumnName].Index].Value = inputObject.RemoveFlag;
      // Shading happens before the row is added, so the row shows its colours as soon as it
      // appears.
      ShadeRow(newRow, inputObject.ObjectPermissions);

      _underlyingDataGridView.Rows.Add(newRow);
      // Scroll to (and select) the last row (just added).
      _underlyingDataGridView.Rows[_underlyingDataGridView.Rows.Count - 1].Cells[objectNameColumnName].Selected = true;
    }
    /// <summary>
    /// Each role returned by the permission map must already have a column. If it does not,
    /// Columns[name] returns null and reading Index throws, so AddRole for a role must come before
    /// any object whose permissions name that role is added or updated.
    /// </summary>
    private void ShadeRow(DataGridViewRow inputRow, IRoleToPermissionMapCollection inputPermissions)
    {
      // Reset the color of all the cells in the row.
      for (int counter = 0; counter < inputRow.Cells.Count; counter++)
      {
        inputRow.Cells[counter].Style.BackColor = defaultColor;
      }

      // Get the roles (minus permissions) that this object has.
      foreach (string role in inputPermissions.GetDistinctMappedFromItems())
      {
        // Highlight only if the object has any permissions one any of the roles (that is, if the role has a permission on the
        // current object, then highlight the cell; conversely, if the role doesn't have a permission on the object, don't
        // highlight it).
        inputRow.Cells[_underlyingDataGridView.Columns[role + roleColumnNameSuffix].Index].Style.BackColor = highlightColor;
      }
    }
    /// <summary>
    /// Adds the four fixed columns in order: ObjectName, ObjectType, Add, Remove. ImplementAddRole
    /// relies on this order when it inserts role columns at index 2 onward.
    /// </summary>
    private void Setup()
    {
      // ObjectName column.
      DataGridViewColumn objectColumn = new DataGridViewColumn();
      objectColumn.Name = objectNameColumnName;
      objectColumn.ReadOnly = true;
      objectColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      objectColumn.HeaderText = "Object Name";
      objectColumn.ToolTipText = "The name of the Oracle object";
      objectColumn.ValueType = typeof(DataGridViewTextBoxColumn);
      objectColumn.CellTemplate = new DataGridViewTextBoxCell();
      objectColumn.Resizable = DataGridViewTriState.False;
      // The name column takes up leftover width but never shrinks below
      // objectNameColumnDefaultWidth, and users cannot resize it.
      objectColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      objectColumn.MinimumWidth = objectNameColumnDefaultWidth;

      _underlyingDataGridView.Columns.Add(objectColumn);

      // ObjectType column.
      DataGridViewColumn objectTypeColumn = new DataGridViewColumn();
      objectTypeColumn.Name = objectTypeColumnName;
      objectTypeColumn.ReadOnly = true;
      objectTypeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      objectTypeColumn.HeaderText = "Object Type";
      objectTypeColumn.ToolTipText = "The type of the Oracle object";
      objectTypeColumn.ValueType = typeof(DataGridViewTextBoxColumn);
      objectTypeColumn.CellTemplate = new DataGridViewTextBoxCell();
      objectTypeColumn.Resizable = DataGridViewTriState.False;
      // The type column sizes itself to fit the widest cell, header included.
      objectTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

      _underlyingDataGridView.Columns.Add(objectTypeColumn);

      // Add checkboxes for add/remove.
      DataGridViewCheckBoxColumn addColumn = new DataGridViewCheckBoxColumn();
      addColumn.Name = addColumnName;
      addColumn.HeaderText = addColumnName;
      addColumn.ToolTipText = "Select to generate statements to add the object";

      SetCheckboxColumnProperties(addColumn);

      _underlyingDataGridView.Columns.Add(addColumn);

      DataGridViewCheckBoxColumn removeColumn = new DataGridViewCheckBoxColumn();
      removeColumn.Name = removeColumnName;
      removeColumn.HeaderText = removeColumnName;
      removeColumn.ToolTipText = "Select to generate statements to remove the object";

      SetCheckboxColumnProperties(removeColumn);

      _underlyingDataGridView.Columns.Add(removeColumn);
    }
    #endregion
  }
}
