/*
 * Checks the scripts the program writes for the sample project, mostly by driving the running
 * program: open the sample, click a generator menu item, pick a file in the save dialog, then
 * compare every line of the written script in order. One test cancels the dialog instead, and one
 * calls the data layer directly without the program.
 */
using System.IO;
using OraclePermissionGeneratorDataModel;
using Xunit;

public class ScriptTests
{
    private static string[] Script(string menuItem)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sql");
        // The program is disposed before the file is read, because Until has already waited for
        // the file to exist and for the main window to be enabled again.
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.Click(program.MainWindow, menuItem);
            program.ChooseFile(path);
            program.Until(() => program.MainWindowEnabled() && File.Exists(path), "the script");
        }
        return File.ReadAllLines(path);
    }

    [Fact]
    public void PrivilegeRollout_GrantsOnAddedAndRevokesOnRemovedObjects()
    {
        Assert.Equal(new[] { "REVOKE SELECT ON HR.DEPT FROM APP_READ;",
                             "GRANT SELECT ON APPOWNER.EMP TO APP_READ;",
                             "GRANT INSERT ON APPOWNER.EMP TO APP_WRITE;" },
                     Script("generatePrivilegeRolloutScriptToolStripMenuItem"));
    }

    [Fact]
    public void PrivilegeRollback_UndoesTheRollout()
    {
        Assert.Equal(new[] { "GRANT SELECT ON HR.DEPT TO APP_READ;",
                             "REVOKE SELECT ON APPOWNER.EMP FROM APP_READ;",
                             "REVOKE INSERT ON APPOWNER.EMP FROM APP_WRITE;" },
                     Script("generatePrivilegeRollbackScriptToolStripMenuItem"));
    }

    [Fact]
    public void SynonymRollout_CreatesForAddedAndDropsForRemovedObjectsOncePerUser()
    {
        // EMP has APP_READ (SCOTT, ADAMS) and APP_WRITE (SCOTT), yet SCOTT gets only one line.
        // EMP_V, flagged neither way, yields no line.
        Assert.Equal(new[] { "DROP SYNONYM SCOTT.DEPT;",
                             "DROP SYNONYM ADAMS.DEPT;",
                             "CREATE OR REPLACE SYNONYM SCOTT.EMP FOR APPOWNER.EMP;",
                             "CREATE OR REPLACE SYNONYM ADAMS.EMP FOR APPOWNER.EMP;" },
                     Script("generateSynonymRolloutScriptToolStripMenuItem"));
    }

    [Fact]
    public void SynonymRollback_UndoesTheRollout()
    {
        Assert.Equal(new[] { "CREATE OR REPLACE SYNONYM SCOTT.DEPT FOR HR.DEPT;",
                             "CREATE OR REPLACE SYNONYM ADAMS.DEPT FOR HR.DEPT;",
                             "DROP SYNONYM SCOTT.EMP;",
                             "DROP SYNONYM ADAMS.EMP;" },
                     Script("generateSynonymRollbackScriptToolStripMenuItem"));
    }

    [Fact]
    public void CancelledSaveDialog_WritesNothing()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            // Lists the .sql files in the temp folder before the click. An equal listing
            // afterwards shows that closing the dialog wrote no file.
            string[] before = Directory.GetFiles(Path.GetTempPath(), "*.sql");
            program.Click(program.MainWindow, "generatePrivilegeRolloutScriptToolStripMenuItem");
            System.Windows.Forms.Form dialog = program.Window(f => f.Text == "Save File", "the save dialog");
            program.Do(delegate { dialog.Close(); });
            program.Until(() => !dialog.Visible && program.MainWindowEnabled(), "the dialog to close");
            Assert.Equal(before, Directory.GetFiles(Path.GetTempPath(), "*.sql"));
        }
    }

    [Fact]
    public void PrivilegeScriptWithoutRevokes_OnlyGrants()
    {
        string path = Path.GetTempFileName();
        // With false, the revokes are left out, so the rollback keeps only the grant that restores
        // DEPT. The EMP revokes expected in the rollback test are dropped.
        Sample.Layer().GeneratePrivilegeScript(ScriptType.ROLLBACK, false, path);
        Assert.Equal(new[] { "GRANT SELECT ON HR.DEPT TO APP_READ;" }, File.ReadAllLines(path));
    }
}
