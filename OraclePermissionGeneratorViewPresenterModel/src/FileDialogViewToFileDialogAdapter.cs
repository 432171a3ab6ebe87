/*
 * Wraps a Windows Forms common dialog behind IFileDialogView: subclasses create the dialog and
 * implement Show, which stores the chosen path that FilePath returns.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
  public abstract class FileDialogViewToFileDialogAdapter : IFileDialogView
  {
     protected IOraclePermissionGeneratorPresenter _presenter;
     protected System.Windows.Forms.CommonDialog underlyingFileDialog;
     protected string filePath;

   public abstract bool Show ( string filter );

   public string FilePath
   {
     get
     {
       return filePath;
     } // get
   }

   public FileDialogViewToFileDialogAdapter()
     :base()
   {
     // no-op
   }

   public void SetPresenter( IOraclePermissionGeneratorPresenter presenter )
   {
     _presenter=presenter;
   }

   public void Dispose()
   {
     // A subclass constructor must have assigned underlyingFileDialog first, or this call throws.
     underlyingFileDialog.Dispose();
   }

  }

}
