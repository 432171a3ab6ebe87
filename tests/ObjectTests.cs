/*
 * Covers editing objects in the main window: adding with validation, granting role permissions
 * through the permission grid, the Add and Remove flags, removing a row, the default owner, and
 * the statistics and about windows. Most tests first open the sample project of DEPT, EMP and
 * EMP_V. They then drive buttons and menu items and wait for the main menu to be enabled again
 * before reading anything. Results are checked both in the grid the user sees and in the data
 * layer behind it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OraclePermissionGeneratorViewPresenterModel;
using Xunit;

public class ObjectTests
{
    private static string AddObject(RunningProgram program, string opener, string name, string type, string owner)
    {
        program.Click(program.MainWindow, opener);
        AddObjectWindow window = program.Window<AddObjectWindow>();
        program.Type(window, "ObjectNameTextBox", name);
        program.Type(window, "ObjectTypeComboBox", type);
        // With a null owner, the owner box keeps whatever the window filled in, which the tests
        // expect to be the default owner.
        if (owner != null) { program.Type(window, "ObjectOwnerTextBox", owner); }
        program.Click(window, "OkButton");
        // After OK, either the window hides because the row was accepted, or a message box appears
        // over it. Waiting for whichever comes first avoids a timeout on either outcome.
        program.Until(() => !window.Visible || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "MessageBoxForm"),
                      "a refusal or the row");
        // A window that is still showing means a refusal, and its message is returned once
        // answered. Cancel then closes the add window, so the next call starts from the main
        // window.
        string answer = program.Get(() => window.Visible) ? program.Answer() : null;
        if (answer != null) { program.Click(window, "CancelButton"); }
        program.Until(() => !window.Visible && program.MainWindowEnabled(), "the add window to close");
        return answer;
    }

    [Fact]
    public void AddObject_RefusesMistakesAndAddsAnUpperCaseRow()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            // Each refusal uses a different opener, the button and two menu items, so all three
            // are shown to reach the same validating window.
            Assert.Equal("Add Object Error: Object name '9EMP' is not a valid Oracle name: it must start with a letter and hold only letters, " +
                         "digits, _, $ and #, 30 characters at most.", AddObject(program, "addObjectButton", "9EMP", "TABLE", null));
            Assert.Equal("Add Object Error: Object type '' is not in the master object type to permission list.",
                         AddObject(program, "addToolStripMenuItem", "SALGRADE", "", null));
            Assert.Equal("Add Object Error: Object owner cannot be blank.", AddObject(program, "addObjectToolStripMenuItem", "SALGRADE", "TABLE", ""));
            // After three refusals the grid still holds only the sample's objects.
            Assert.Equal(new[] { "DEPT", "EMP", "EMP_V" }, program.ObjectNames());

            // A lower-case name is accepted and stored upper-case. The owner comes from the
            // prefilled default, APPOWNER.
            Assert.Null(AddObject(program, "addObjectButton", "salgrade", "TABLE", null));
            Assert.Equal(new[] { "DEPT", "EMP", "EMP_V", "SALGRADE" }, program.ObjectNames());
            Assert.Equal("APPOWNER", program.Layer.GetObjectPermissionSet("SALGRADE").ObjectOwner);
        }
    }

    [Fact]
    public void Permissions_TickingGrantsAndShadesTheRoleCell()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.ClickObjectCell("EMP", "APP_WRITE_Permissions");
            // Clicking a role cell fills the permission grid with the object type's master
            // permissions, each paired with whether the role holds it. EMP shows SELECT and
            // INSERT, with only INSERT held.
            program.Until(() => program.PermissionGrid.Rows.Count == 2 && program.MainWindowEnabled(), "the permissions");
            Assert.Equal(new[] { "SELECT:False", "INSERT:True" },
                         program.Get(() => program.PermissionGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray()));

            program.ClickObjectCell("EMP_V", "APP_WRITE_Permissions");
            // EMP_V has a single master permission, so the permission grid shows one row.
            program.Until(() => program.PermissionGrid.Rows.Count == 1 && program.MainWindowEnabled(), "the permissions");
            DataGridViewCell select = program.Get(() => program.PermissionGrid.Rows[0].Cells["EnabledCheckBox"]);
            // Ticking grants at once. The role cell in the object grid turns LightGray once
            // granted and White again after the revoke.
            program.Tick(program.PermissionGrid, select, true);
            program.Until(() => program.MainWindowEnabled() && program.Layer.GetPermissions("EMP_V", "APP_WRITE").Count == 1, "the grant");
            Assert.Equal(Color.LightGray, RoleCellColor(program, "EMP_V", "APP_WRITE"));

            program.Tick(program.PermissionGrid, select, false);
            program.Until(() => program.MainWindowEnabled() && program.Layer.GetPermissions("EMP_V", "APP_WRITE").Count == 0, "the revoke");
            Assert.Equal(Color.White, RoleCellColor(program, "EMP_V", "APP_WRITE"));
        }
    }

    private static Color RoleCellColor(RunningProgram program, string objectName, string role)
    {
        // The row is found by object name, and the role column by its name, role plus
        // _Permissions.
        return program.Get(() => program.ObjectGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ObjectName"].Value == objectName)
                                        .Cells[role + "_Permissions"].Style.BackColor);
    }

    [Fact]
    public void Flags_TickedPerObjectAndSetOnAllObjects()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.ClickObjectCell("EMP_V", "Remove");
            program.Tick(program.ObjectGrid, program.Get(() => program.ObjectGrid.CurrentCell), true);
            // DEPT is already flagged Remove in the sample, so ticking EMP_V brings the count to
            // two.
            program.Until(() => program.Layer.GetRemovedObjectNames().Count == 2, "the Remove flag");
            Assert.Equal(new[] { "DEPT", "EMP_V" }, program.Layer.GetRemovedObjectNames());

            // Set Add All clears every Remove flag as it sets Add, and Set Remove All does the
            // reverse. The grid shows each row as Add:Remove.
            program.Click(program.MainWindow, "setAddAllToolStripMenuItem");
            program.Until(() => program.Layer.GetAddedObjectNames().Count == 3 && program.MainWindowEnabled(), "Set Add All");
            Assert.Empty(program.Layer.GetRemovedObjectNames());
            Assert.Equal(new[] { "True:False", "True:False", "True:False" }, Flags(program));

            program.Click(program.MainWindow, "setRemoveAllToolStripMenuItem");
            program.Until(() => program.Layer.GetRemovedObjectNames().Count == 3 && program.MainWindowEnabled(), "Set Remove All");
            Assert.Empty(program.Layer.GetAddedObjectNames());
            Assert.Equal(new[] { "False:True", "False:True", "False:True" }, Flags(program));
        }
    }

    private static string[] Flags(RunningProgram program)
    {
        return program.Get(() => program.ObjectGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Add"].Value + ":" + r.Cells["Remove"].Value).ToArray());
    }

    [Fact]
    public void RemoveObject_NeedsASelection()
    {
        using (RunningProgram program = new RunningProgram())
        {
            // With no project open, nothing is selected, so Remove is refused with a message.
            program.Click(program.MainWindow, "removeObjectButton");
            Assert.Equal("Remove Object Error: Please select an object in the grid", program.Answer());

            Sample.OpenIn(program);
            // A cell of EMP is made current, which is the row the menu's Remove acts on.
            program.ClickObjectCell("EMP", "ObjectType");
            program.Click(program.MainWindow, "removeToolStripMenuItem");
            program.Until(() => program.ObjectGrid.Rows.Count == 2 && program.MainWindowEnabled(), "the removal");
            Assert.Equal(new[] { "DEPT", "EMP_V" }, program.ObjectNames());
            // The row leaves both the grid and the layer.
            Assert.Equal(new[] { "DEPT", "EMP_V" }, program.Layer.GetObjects().Select(o => o.ObjectName));
        }
    }

    [Fact]
    public void DefaultObjectOwner_BlankRefusedAndOfferedWhenAddingAnObject()
    {
        using (RunningProgram program = new RunningProgram())
        {
            program.Click(program.MainWindow, "setDefaultObjectOwnerToolStripMenuItem");
            SetDefaultObjectOwnerWindow window = program.Window<SetDefaultObjectOwnerWindow>();
            // OK with the box left empty is refused, and the window stays open so a value can be
            // typed.
            program.Click(window, "OkButton");
            Assert.Equal("Set Default Object Owner Error: Object owner cannot be blank.", program.Answer());
            program.Type(window, "DefaultObjectOwnerTextBox", "HR");
            program.Click(window, "OkButton");
            program.Until(() => !window.Visible && program.MainWindowEnabled(), "the owner to be set");

            program.Click(program.MainWindow, "addObjectButton");
            AddObjectWindow add = program.Window<AddObjectWindow>();
            // The new default owner is the value the add window starts with.
            Assert.Equal("HR", program.Get(() => RunningProgram.Field<TextBox>(add, "ObjectOwnerTextBox").Text));
        }
    }

    [Fact]
    public void Statistics_ListsTheAddedAndRemovedObjects()
    {
        using (RunningProgram program = new RunningProgram())
        {
            Sample.OpenIn(program);
            program.Click(program.MainWindow, "statisticsToolStripMenuItem");
            StatisticsWindow window = program.Window<StatisticsWindow>();
            // Each label uses the singular for one object, and each list ends every name with a
            // line break. EMP is the sample's added object and DEPT its removed one.
            Assert.Equal(new[] { "1 Object Added", "EMP\r\n".Replace("\r\n", System.Environment.NewLine), "1 Object Removed", "DEPT" + System.Environment.NewLine },
                         program.Get(() => new[] { "AddedObjectsLabel", "AddedObjectsTextBox", "RemovedObjectsLabel", "RemovedObjectsTextBox" }
                                               .Select(name => RunningProgram.Field<Control>(window, name).Text).ToArray()));
            program.Click(window, "OkButton");
            program.Until(() => !window.Visible && program.MainWindowEnabled(), "the statistics to close");
        }
    }

    [Fact]
    public void About_ShowsNameContactAndVersion()
    {
        using (RunningProgram program = new RunningProgram())
        {
            program.Click(program.MainWindow, "aboutToolStripMenuItem");
            AboutWindow window = program.Window<AboutWindow>();
            string[] texts = program.Get(() => new[] { "ApplicationNameLabel", "ContactInfoLabel", "ApplicationVersionLabel" }
                                                   .Select(name => RunningProgram.Field<Control>(window, name).Text).ToArray());
            // The name and contact come from the strings the running program passes to the layer,
            // and the version label's text is checked in full.
            Assert.Equal("Oracle Permission Generator", texts[0]);
            Assert.Equal("dba@example.com", texts[1]);
            Assert.Equal("Application Version: 1.0.0", texts[2]);
        }
    }
}
