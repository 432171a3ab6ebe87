using System.Collections.Generic;
using System.Windows.Forms;

namespace OraclePermissionGeneratorViewPresenterModel
{
  /// <summary>
  /// Adapts the main window's permission grid to IPermissionView: one row per permission of the
  /// object's type, its check box ticked where the selected role holds it.
  /// </summary>
  public class PermissionViewToDataGridViewAdapter : ViewToDataGridViewAdapter, IPermissionView
  {
    private const string permissionNameColumnName = "PermissionName";
    private const string enabledCheckBoxColumnName = "EnabledCheckBox";

    private IOraclePermissionGeneratorPresenter _presenter;

    public PermissionViewToDataGridViewAdapter(DataGridView underlyingDataGridView)
      : base(underlyingDataGridView)
    {
    }

    public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
    {
      _presenter = presenter;
    }

    public void Populate(List<string> availablePermissions, List<string> objectTypePermissions)
    {
      CheckInvokeAndExecute(delegate
      {
        foreach (string permission in objectTypePermissions)
        {
          // The row gets its values before it is added, so filling the grid raises no
          // CellValueChanged that the main window would take for a user's tick.
          DataGridViewRow newRow = new DataGridViewRow();
          newRow.CreateCells(_underlyingDataGridView);
          newRow.Cells[_underlyingDataGridView.Columns[permissionNameColumnName].Index].Value = permission;
          newRow.Cells[_underlyingDataGridView.Columns[enabledCheckBoxColumnName].Index].Value = availablePermissions.Contains(permission);
          _underlyingDataGridView.Rows.Add(newRow);
        }
      });
    }
  }
}
