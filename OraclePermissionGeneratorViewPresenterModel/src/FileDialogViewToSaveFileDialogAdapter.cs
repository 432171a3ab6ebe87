/*
 * A save dialog behind IFileDialogView. The constructor creates one SaveFileDialog, gives it to
 * the base class, and sets it to add extensions, check that the folder exists and ask before
 * overwriting. Each Show applies the filter and opens the dialog owned by the main window. The
 * chosen path is stored in filePath.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
  using System.Windows.Forms;
  public class FileDialogViewToSaveFileDialogAdapter : FileDialogViewToFileDialogAdapter
  {
     private SaveFileDialog underlyingSaveFileDialog;


     public FileDialogViewToSaveFileDialogAdapter()
       : base()
     {
       underlyingSaveFileDialog=new SaveFileDialog();
       underlyingFileDialog=underlyingSaveFileDialog;
       underlyingSaveFileDialog.AddExtension=true;
       underlyingSaveFileDialog.CheckPathExists=true;
       underlyingSaveFileDialog.OverwritePrompt=true;
       underlyingSaveFileDialog.Title="Save File";
     }


     /// <summary>
     /// Returns false when a file was chosen and true when the dialog closed any other way.
     /// </summary>
     public override bool Show ( string filter )
     {
       DialogResult
         dialogResult;
       bool
         retval;

       // Clearing the name keeps the previous save's file out of the next prompt.
       underlyingSaveFileDialog.FileName=null;
       underlyingSaveFileDialog.Filter=filter;

       dialogResult=underlyingSaveFileDialog.ShowDialog((IWin32Window)_presenter.MainContainerView);

       if (dialogResult==DialogResult.OK)
       {
         filePath=underlyingSaveFileDialog.FileName;
         retval=false;
       }
       else
       {
         retval=true;
       }

       return retval;
     }


  }

}
