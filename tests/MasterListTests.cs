/*
 * Exercises the two master list editors, object type to permission and role to user, through their
 * Add, Remove and Close buttons. AddPair, SelectPair and ReferencedItems are the shared steps.
 * They fill the add window, pick a grid row by both of its values, and read and dismiss the error
 * window that lists what still uses a pair. The tests check that duplicates and blanks are
 * refused, that a pair in use is kept, and that closing the role list rebuilds the role columns of
 * the object grid.
 */
using System.Linq;
using System.Windows.Forms;
using OraclePermissionGeneratorViewPresenterModel;
using Xunit;

public class MasterListTests
{
    private static AddStringMapperWindow AddPair(RunningProgram program, StringMapperCollectionModificationWindow list, string from, string to)
    {
        program.Click(list, "AddButton");
        AddStringMapperWindow add = program.Window<AddStringMapperWindow>();
        program.Type(add, "MappedFromTextBox", from);
        program.Type(add, "MappedToTextBox", to);
        program.Click(add, "OkButton");
        // The add window is returned so the caller can wait for it to hide, which marks an
        // accepted pair, or type into it again after a refusal.
        return add;
    }

    private static void SelectPair(RunningProgram program, StringMapperCollectionModificationWindow list, string from, string to)
    {
        DataGridView grid = RunningProgram.Field<DataGridView>(list, "StringMapperCollectionGrid");
        // The row is matched on both columns because one key, such as TABLE, can map to several
        // values. Setting CurrentCell is how the selection reaches Remove.
        program.Get(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
            .First(r => (string)r.Cells[0].Value == from && (string)r.Cells[1].Value == to).Cells[0]);
    }

    private static string[] ReferencedItems(RunningProgram program)
    {
        RemoveStringMapperErrorWindow error = program.Window<RemoveStringMapperErrorWindow>();
        ListBox items = RunningProgram.Field<ListBox>(error, "ReferencedItemsListBox");
        // The names are read while the window still shows them, before OK dismisses it.
        string[] names = program.Get(() => items.Items.Cast<string>().ToArray());
        program.Click(error, "OkButton");
        program.Until(() => !error.Visible, "the error window to close");
        return names;
    }

    [Fact]
    public void ObjectTypeList_AddsRefusesAndRemovesPairs()
    {
        using (RunningProgram program = new RunningProgram())
        {
            program.Click(program.MainWindow, "editMasterObjectTypeToPermissionListToolStripMenuItem");
            StringMapperCollectionModificationWindow list = program.Window<StringMapperCollectionModificationWindow>();
            AddStringMapperWindow add = AddPair(program, list, "TABLE", "SELECT");
            // Waiting for the add window to hide confirms the pair was accepted before the next
            // one is added.
            program.Until(() => !add.Visible, "the pair to be added");
            AddPair(program, list, "TABLE", "INSERT");
            program.Until(() => !add.Visible, "the pair to be added");

            // Repeating an existing pair is refused with a message box while the add window stays
            // open, so its boxes can be edited and OK tried again.
            AddPair(program, list, "TABLE", "SELECT");
            Assert.Equal("Add Object Type To Permission Error: Object type 'TABLE' to permission 'SELECT' is already in the list.", program.Answer());
            // A single space is expected to be refused as blank, just like an empty box.
            program.Type(add, "MappedToTextBox", " ");
            program.Click(add, "OkButton");
            Assert.Equal("Add Object Type To Permission Error: Permission cannot be blank.", program.Answer());
            program.Click(add, "CancelButton");

            SelectPair(program, list, "TABLE", "SELECT");
            program.Click(list, "RemoveButton");
            // One remaining row means only TABLE>INSERT is left, and the layer confirms it.
            program.Until(() => RunningProgram.Field<DataGridView>(list, "StringMapperCollectionGrid").Rows.Count == 1, "the pair to be removed");
            Assert.Equal(new[] { "INSERT" }, program.Layer.GetPermissions("TABLE"));
            program.Click(list, "CloseButton");
            program.Until(() => !list.Visible && program.MainWindowEnabled(), "the list to close");
        }
    }

    [Fact]
    public void ObjectTypeList_PairInUseIsKeptAndItsObjectsListed()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.Click(program.MainWindow, "editMasterObjectTypeToPermissionListToolStripMenuItem");
            StringMapperCollectionModificationWindow list = program.Window<StringMapperCollectionModificationWindow>();
            SelectPair(program, list, "TABLE", "SELECT");
            program.Click(list, "RemoveButton");
            // DEPT and EMP still use TABLE>SELECT, so the removal is refused and both TABLE
            // permissions stay, in their original order.
            Assert.Equal(new[] { "DEPT", "EMP" }, ReferencedItems(program));
            Assert.Equal(new[] { "SELECT", "INSERT" }, program.Layer.GetPermissions("TABLE"));
        }
    }

    [Fact]
    public void RoleList_ClosingRebuildsTheRoleColumns()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.Click(program.MainWindow, "editMasterRoleToUserListToolStripMenuItem");
            StringMapperCollectionModificationWindow list = program.Window<StringMapperCollectionModificationWindow>();
            AddStringMapperWindow add = AddPair(program, list, "AUDITOR", "KING");
            program.Until(() => !add.Visible, "the pair to be added");
            program.Click(list, "CloseButton");
            // Closing the list is what adds AUDITOR_Permissions. Three rows means the objects were
            // filled back into the rebuilt grid.
            program.Until(() => program.ObjectGrid.Columns.Contains("AUDITOR_Permissions") && program.ObjectGrid.Rows.Count == 3,
                          "the role column");
            // The new role column goes after the existing role columns and before the Add and
            // Remove flags.
            Assert.Equal(new[] { "ObjectName", "ObjectType", "APP_READ_Permissions", "APP_WRITE_Permissions", "AUDITOR_Permissions", "Add", "Remove" },
                         program.Get(() => program.ObjectGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray()));
        }
    }

    [Fact]
    public void RoleList_LastUserOfARoleInUseIsKept()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.Click(program.MainWindow, "editMasterRoleToUserListToolStripMenuItem");
            StringMapperCollectionModificationWindow list = program.Window<StringMapperCollectionModificationWindow>();
            SelectPair(program, list, "APP_WRITE", "SCOTT");
            program.Click(list, "RemoveButton");
            // SCOTT is APP_WRITE's only user and EMP uses that role, so that pair is kept.
            // APP_READ also has SCOTT, so removing ADAMS is allowed and leaves two pairs.
            Assert.Equal(new[] { "EMP" }, ReferencedItems(program));

            SelectPair(program, list, "APP_READ", "ADAMS");
            program.Click(list, "RemoveButton");
            program.Until(() => program.Layer.GetMasterRoleToUserMapCollection().Count() == 2, "the pair to be removed");
            Assert.Equal(new[] { "SCOTT" }, program.Layer.GetMasterRoleToUserMapCollection().GetMappings("APP_READ"));
        }
    }
}
