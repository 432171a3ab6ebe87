/*
 * Wraps a WinForms DataGridView so callers on any thread can clear its rows or switch it between
 * locked and editable. Every grid change runs through CheckInvokeAndExecute, which moves it onto
 * the grid's UI thread. Disable records which columns were editable so that Enable restores
 * exactly those, and the disabled flag turns repeated calls of either into no-ops.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public abstract class ViewToDataGridViewAdapter
    {
        protected DataGridView _underlyingDataGridView;
        protected bool disabled;
        /// <summary>
        /// Columns that were writable when Disable ran. Enable unlocks only these, so columns that
        /// were read-only beforehand stay read-only.
        /// </summary>
        protected List<DataGridViewColumn> editableColumns;

        protected ViewToDataGridViewAdapter(DataGridView underlyingDataGridView)
        {
            _underlyingDataGridView = underlyingDataGridView;
            disabled = false;
            editableColumns = new List<DataGridViewColumn>();
        }

        protected delegate void ParameterlessControlInvokeDelegate();

        protected void CheckInvokeAndExecute(ParameterlessControlInvokeDelegate inputDelegate)
        {
            // Invoke blocks the calling thread until the delegate finishes on the grid's thread.
            // On that thread itself, the delegate runs directly.
            if (_underlyingDataGridView.InvokeRequired)
            {
                _underlyingDataGridView.Invoke(inputDelegate);
            }
            else
            {
                inputDelegate();
            }
        }

        public void Clear()
        {
            CheckInvokeAndExecute(delegate
            {
                _underlyingDataGridView.Rows.Clear();
            });
        }

        public void Disable()
        {
            CheckInvokeAndExecute(delegate
            {
                if (!disabled)
                {
                    _underlyingDataGridView.Enabled = false;
                    foreach (DataGridViewColumn column in _underlyingDataGridView.Columns)
                        if (!column.ReadOnly)
                        {
                            editableColumns.Add(column);
                            column.ReadOnly = true;
                        }
                    disabled = true;
                }
            });
        }

        public void Enable()
        {
            CheckInvokeAndExecute(delegate
            {
                if (disabled)
                {
                    foreach (DataGridViewColumn column in editableColumns)
                        column.ReadOnly = false;
                    // Emptied so the next Disable starts a fresh record instead of adding to this
                    // one.
                    editableColumns.Clear();
                    _underlyingDataGridView.Enabled = true;
                    disabled = false;
                }
            });
        }
    }
}
