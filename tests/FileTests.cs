/*
 * Drives the running program through its File menu and checks what reaches disk. A project saved
 * under a new name must reopen in a fresh program with the same grid, master lists and title. A
 * changed project must prompt on Open and Exit and be saved or dropped according to the answer. A
 * file that is not a project must be logged and end the program. Each test waits with Until for
 * the flags and enabled menus that mark a step as finished before it reads state or clicks again.
 * Saved files are checked by loading them into a separate data layer.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OraclePermissionGeneratorDataInterfaceModel;
using Xunit;

public class FileTests
{
    /// <summary>Each row: name, type, the shaded role columns, Add and Remove.</summary>
    private static string[] Grid(RunningProgram program)
    {
        // Role columns, whose names end in _Permissions, are compared by back colour rather than
        // value, because the shading is what shows a grant there. Every other cell gives its
        // value, for example Add=True. The whole read runs in one Get, so the grid cannot change
        // between rows.
        return program.Get(() => program.ObjectGrid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ",
            r.Cells.Cast<DataGridViewCell>().Select(c => c.OwningColumn.Name.EndsWith("_Permissions")
                ? c.OwningColumn.Name + "=" + c.Style.BackColor.Name : c.OwningColumn.Name + "=" + c.Value))).ToArray());
    }

    /// <summary>
    /// Flattens both master lists into MappedFrom&gt;MappedTo pairs, role to user first, and
    /// appends the default owner. One string comparison then checks all of them after a reload.
    /// </summary>
    private static string Mappers(IOraclePermissionGeneratorDataInterfaceLayer layer)
    {
        return string.Join(" ", layer.GetMasterRoleToUserMapCollection().Concat(layer.GetMasterObjectTypeToPermissionMapCollection())
                                     .Select(m => m.MappedFrom + ">" + m.MappedTo)) + " " + layer.DefaultObjectOwner;
    }

    [Fact]
    public void SaveThenOpen_ShowsTheSameProject()
    {
        // A fresh random name in the temp folder, so separate runs never save over the same file.
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        string[] grid;
        string mappers;
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.ClickObjectCell("EMP_V", "Add");
            program.Tick(program.ObjectGrid, program.Get(() => program.ObjectGrid.CurrentCell), true);
            // The sample already has one object flagged Add, so a count of 2 shows that the tick
            // on EMP_V reached the layer and not only the grid.
            program.Until(() => program.Layer.GetAddedObjectNames().Count == 2, "the Add flag");
            program.Click(program.MainWindow, "saveAsToolStripMenuItem");
            program.ChooseFile(path);
            // The save is done when the menu is enabled again and the modified flag is cleared;
            // both are awaited together.
            program.Until(() => program.MainWindowEnabled() && !program.Layer.CurrentOpenDataFileModified, "the save");
            Assert.Equal("Oracle Permission Generator - " + Path.GetFileName(path), program.Get(() => program.MainWindow.Text));
            grid = Grid(program);
            mappers = Mappers(program.Layer);
        }

        // A second program starts with nothing open, so whatever its grid shows after Open came
        // from the file alone.
        using (RunningProgram program = new RunningProgram())
        {
            program.Click(program.MainWindow, "openToolStripMenuItem");
            program.ChooseFile(path);
            // Three rows is the sample's object count. Also waiting for the menu avoids reading
            // the grid while the load is still finishing.
            program.Until(() => program.ObjectGrid.Rows.Count == 3 && program.MainWindowEnabled(), "the project to open");
            Assert.Equal(grid, Grid(program));
            // Stops two empty or flagless snapshots from passing as equal: the saved grid itself
            // must show EMP_V with Add ticked, APP_READ shaded and APP_WRITE white.
            Assert.Contains("ObjectName=EMP_V ObjectType=VIEW APP_READ_Permissions=LightGray APP_WRITE_Permissions=White Add=True Remove=False", grid);
            Assert.Equal(mappers, Mappers(program.Layer));
            Assert.Equal("Oracle Permission Generator - " + Path.GetFileName(path), program.Get(() => program.MainWindow.Text));
        }
    }

    [Fact]
    public void ChangedProject_IsOfferedForSavingOnOpenAndExit()
    {
        using (RunningProgram program = new RunningProgram())
        {
            string first = Sample.OpenIn(program);
            // A freshly opened file must count as unmodified, otherwise the prompt that follows
            // would not show that the change caused it.
            Assert.False(program.Layer.CurrentOpenDataFileModified);
            program.Click(program.MainWindow, "setAddAllToolStripMenuItem");
            program.Until(() => program.Layer.CurrentOpenDataFileModified && program.MainWindowEnabled(), "the change");

            string second = Sample.File();
            program.Click(program.MainWindow, "openToolStripMenuItem");
            // Answering Yes saves the changed first project before the file dialog appears. That
            // is why the first file, loaded later, is expected to have all three objects added.
            Assert.StartsWith("Save File: The current file has been modified.", program.Answer(DialogResult.Yes));
            program.ChooseFile(second);
            program.Until(() => program.Layer.CurrentOpenDataFilePath == second && program.MainWindowEnabled(), "the second project");
            // A separate layer reads the files from disk, independent of the running program's
            // memory. It is given nulls for the name, contact and help path strings.
            OraclePermissionGeneratorDataInterfaceLayer saved = new OraclePermissionGeneratorDataInterfaceLayer(null, null, null);
            saved.Load(first);
            Assert.Equal(3, saved.GetAddedObjectNames().Count);

            program.Click(program.MainWindow, "setAddAllToolStripMenuItem");
            program.Until(() => program.Layer.CurrentOpenDataFileModified && program.MainWindowEnabled(), "the change");
            program.Click(program.MainWindow, "exitToolStripMenuItem");
            // Answering No exits without saving, so the second file on disk must still hold only
            // its own Add flag on EMP.
            program.Answer(DialogResult.No);
            program.Until(() => program.Closed, "the program to close");
            Assert.True(program.Closed);
            saved.Load(second);
            Assert.Equal(new[] { "EMP" }, saved.GetAddedObjectNames());
        }
    }

    [Fact]
    public void Exit_SavesTheChangedProjectWhenAskedAndCloses()
    {
        using (RunningProgram program = new RunningProgram())
        {
            string path = Sample.OpenIn(program);
            program.Click(program.MainWindow, "setRemoveAllToolStripMenuItem");
            program.Until(() => program.Layer.CurrentOpenDataFileModified && program.MainWindowEnabled(), "the change");
            // Enough objects that the save takes a while; the close must still wait for it.
            for (int i = 0; i < 3000; i++)
            {
                // These objects go straight into the layer from the test thread, bypassing the
                // grid. The reload below still expects only the three sample objects to be flagged
                // Remove.
                program.Layer.AddObjectPermissionSet("T" + i, "TABLE", "APPOWNER", false, false, new OraclePermissionGeneratorDataModel.RoleToPermissionMapCollection());
            }
            bool modifiedAtClose = true;
            // The handler is attached on the UI thread and records the modified flag at the moment
            // the window closes. A close that ran ahead of the save would leave the flag true.
            program.Get(() => { program.MainWindow.FormClosed += delegate { modifiedAtClose = program.Layer.CurrentOpenDataFileModified; }; return true; });
            program.Click(program.MainWindow, "exitToolStripMenuItem");
            program.Answer(DialogResult.Yes);
            program.Until(() => program.Closed, "the program to close");
            Assert.False(modifiedAtClose);
            // A short pause gives a late error time to be written before the log is checked.
            System.Threading.Thread.Sleep(200);
            Assert.False(program.ErrorLog.ErrorLogged);
            OraclePermissionGeneratorDataInterfaceLayer saved = new OraclePermissionGeneratorDataInterfaceLayer(null, null, null);
            saved.Load(path);
            Assert.Equal(3, saved.GetRemovedObjectNames().Count);
        }
    }

    [Fact]
    public void FileThatIsNoProject_IsLoggedShownAndClosesTheProgram()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        // Well-formed markup with the wrong content, so the file can be read but is not a project.
        File.WriteAllText(path, "<html><body/></html>");
        using (RunningProgram program = new RunningProgram())
        {
            // Calls the presenter directly, without the file dialog. Do does not wait, because the
            // modal error box that follows would block it.
            program.Do(delegate { program.Presenter.OpenFile(path); });
            Assert.Equal("Critical Error: Error opening file", program.Answer());
            program.Until(() => program.Closed, "the program to close");
            Assert.True(program.ErrorLog.ErrorLogged);
            // The log is closed first so that its text can be read back from the file.
            program.ErrorLog.CloseLog();
            Assert.Contains("is not an Oracle Permission Generator project file", File.ReadAllText(program.LogPath));
        }
    }
}
