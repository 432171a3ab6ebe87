using System;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IFileDialogView : IView, IDisposable
    {
        /// <summary>
        /// Returns true when the dialog was cancelled; otherwise FilePath holds the chosen file.
        /// </summary>
        bool Show(string filter);
        string FilePath { get; }
    }
}
