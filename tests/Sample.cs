/*
 * Builds one fixed permission project in memory, saves it to a new temporary XML file, and opens
 * that file in a running program. Layer supplies the data, File persists it, and OpenIn hands the
 * saved path to the presenter, then waits for the object grid to show the three objects.
 */
using System.IO;
using OraclePermissionGeneratorDataInterfaceModel;
using OraclePermissionGeneratorDataModel;

/// <summary>
/// A project of two object types, two roles with users and three objects: EMP flagged Add, DEPT
/// flagged Remove and EMP_V with neither.
/// </summary>
public static class Sample
{
    public static OraclePermissionGeneratorDataInterfaceLayer Layer()
    {
        OraclePermissionGeneratorDataInterfaceLayer layer = new OraclePermissionGeneratorDataInterfaceLayer("Name", "Mail", "Help");
        layer.AddObjectTypeToPermissionMap("TABLE", "SELECT");
        layer.AddObjectTypeToPermissionMap("TABLE", "INSERT");
        layer.AddObjectTypeToPermissionMap("VIEW", "SELECT");
        layer.AddRoleToUserMap("APP_READ", "SCOTT");
        layer.AddRoleToUserMap("APP_READ", "ADAMS");
        layer.AddRoleToUserMap("APP_WRITE", "SCOTT");
        // EMP and EMP_V use this same owner, but DEPT names HR. That is why the scripts print
        // HR.DEPT next to APPOWNER.EMP.
        layer.DefaultObjectOwner = "APPOWNER";
        // The role map starts empty, and AddPermission then fills it by object name.
        layer.AddObjectPermissionSet("EMP", "TABLE", "APPOWNER", true, false, new RoleToPermissionMapCollection());
        layer.AddPermission("EMP", "APP_READ", "SELECT");
        layer.AddPermission("EMP", "APP_WRITE", "INSERT");
        layer.AddObjectPermissionSet("DEPT", "TABLE", "HR", false, true, new RoleToPermissionMapCollection());
        layer.AddPermission("DEPT", "APP_READ", "SELECT");
        layer.AddObjectPermissionSet("EMP_V", "VIEW", "APPOWNER", false, false, new RoleToPermissionMapCollection());
        layer.AddPermission("EMP_V", "APP_READ", "SELECT");
        return layer;
    }

    public static string File()
    {
        // The name is random, so each call writes a separate file, and the file is not deleted
        // afterwards.
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        Layer().Save(path);
        return path;
    }

    /// <summary>Opens the sample the way a dropped file is opened.</summary>
    public static string OpenIn(RunningProgram program)
    {
        string path = File();
        program.Do(delegate { program.Presenter.OpenFile(path); });
        program.Until(() => program.ObjectGrid.Rows.Count == 3 && program.MainWindowEnabled(), "the sample to open");
        return path;
    }
}
