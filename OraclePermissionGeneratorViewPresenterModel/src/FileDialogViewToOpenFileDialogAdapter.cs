/*
 * Shows a single-file open dialog owned by the presenter's main view and records the chosen path.
 * The constructor gives the dialog to the base class, which disposes it; SetPresenter must run
 * before Show.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
  using System.Windows.Forms;
  public class FileDialogViewToOpenFileDialogAdapter : FileDialogViewToFileDialogAdapter
  {
     private OpenFileDialog underlyingOpenFileDialog;


     public FileDialogViewToOpenFileDialogAdapter()
       : base()
     {
       underlyingOpenFileDialog=new OpenFileDialog();
       underlyingFileDialog=underlyingOpenFileDialog;
       underlyingOpenFileDialog.AddExtension=true;
       underlyingOpenFileDialog.CheckFileExists=true;
       underlyingOpenFileDialog.CheckPathExists=true;
       underlyingOpenFileDialog.Multiselect=false;
       underlyingOpenFileDialog.ShowReadOnly=false;
       underlyingOpenFileDialog.Title="Open File";
     }


     public override bool Show ( string filter )
     {
       DialogResult
         dialogResult;
       bool
         retval;

       // Clears the previous choice so an earlier file name is not offered again.
       underlyingOpenFileDialog.FileName=null;
       underlyingOpenFileDialog.Filter=filter;

       dialogResult=underlyingOpenFileDialog.ShowDialog((IWin32Window)_presenter.MainContainerView);

       // Show returns false for OK and true otherwise; on cancel filePath keeps its earlier value.
       if (dialogResult==DialogResult.OK)
       {
         filePath=underlyingOpenFileDialog.FileName;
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
