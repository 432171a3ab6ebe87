/*
 * xUnit tests of the data interface layer and the error logger. The validation tests check the
 * rules for object names, object types and role-to-user pairs against the Sample.Layer project,
 * comparing IsValid and the error text. Other tests check which objects reference a role or a
 * type's permission, and how the modified flag and open path follow changes, saves and loads. They
 * also check that a failed load leaves the project as it was, and when the logger keeps its file.
 * The file tests write to temporary files.
 */
using System;
using System.IO;
using System.Linq;
using ErrorLoggingModel;
using OraclePermissionGeneratorDataInterfaceModel;
using Xunit;

public class DataInterfaceLayerTests
{
    /// <summary>
    /// Each row gives a name and the expected error prefix, with null meaning valid. A blank or
    /// whitespace name fails, as do a leading underscore, a hyphen and a 31-character name. A name
    /// already in the project fails regardless of case: emp_v matches EMP_V. A 30-character name
    /// containing $, # and _ passes.
    /// </summary>
    [Theory]
    [InlineData("", "Object name cannot be blank.")]
    [InlineData("   ", "Object name cannot be blank.")]
    [InlineData("_EMP", "Object name '_EMP' is not a valid Oracle name")]
    [InlineData("EMP-2", "Object name 'EMP-2' is not a valid Oracle name")]
    [InlineData("A234567890123456789012345678901", "Object name 'A234567890123456789012345678901' is not a valid Oracle name")]
    [InlineData("emp_v", "Object 'EMP_V' is already in the project.")]
    [InlineData("A$#_56789012345678901234567890", null)]
    public void ObjectName_MustBeANewOracleIdentifier(string name, string error)
    {
        ValidationResult result = Sample.Layer().ObjectNameValidate(name);
        Assert.Equal(error == null, result.IsValid);
        // Only the start of the message is compared, so any text after it is not checked.
        if (error != null) { Assert.StartsWith(error, result.ValidationError); }
    }

    [Fact]
    public void ObjectType_MustBeInTheMasterList()
    {
        Assert.True(Sample.Layer().ObjectTypeValidate("VIEW").IsValid);
        // The lower-case 'table' is rejected even though TABLE holds mapped permissions below. The
        // message quotes the input exactly as given.
        Assert.Equal("Object type 'table' is not in the master object type to permission list.",
                     Sample.Layer().ObjectTypeValidate("table").ValidationError);
    }

    [Theory]
    [InlineData(" ", "SCOTT", "Role cannot be blank.")]
    [InlineData("APP_READ", "", "User cannot be blank.")]
    [InlineData("APP_READ", "ADAMS", "Role 'APP_READ' to user 'ADAMS' is already in the list.")]
    [InlineData("APP_WRITE", "ADAMS", null)]
    public void RoleToUserPair_MustBeFilledAndNew(string role, string user, string error)
    {
        // Unlike the object-name messages, these errors are compared whole, and a valid result
        // must carry a null ValidationError.
        ValidationResult result = Sample.Layer().RoleToUserMapValidate(role, user);
        Assert.Equal(error == null, result.IsValid);
        Assert.Equal(error, result.ValidationError);
    }

    [Fact]
    public void ReferencingObjects_AreThoseHoldingTheRoleOrTheTypesPermission()
    {
        OraclePermissionGeneratorDataInterfaceLayer layer = Sample.Layer();
        // Assert.Equal compares sequences in order, so these checks also fix the order the layer
        // returns. APP_READ is held by DEPT, EMP and EMP_V, and APP_WRITE only by EMP.
        Assert.Equal(new[] { "EMP" }, layer.RoleGetReferencingObjects("APP_WRITE"));
        Assert.Equal(new[] { "DEPT", "EMP", "EMP_V" }, layer.RoleGetReferencingObjects("APP_READ"));
        // SELECT on TABLE is referenced by DEPT and EMP, INSERT on TABLE only by EMP, and INSERT
        // on VIEW by no object.
        Assert.Equal(new[] { "DEPT", "EMP" }, layer.ObjectTypeToPermissionMapGetReferencingObjects("TABLE", "SELECT"));
        Assert.Equal(new[] { "EMP" }, layer.ObjectTypeToPermissionMapGetReferencingObjects("TABLE", "INSERT"));
        Assert.Empty(layer.ObjectTypeToPermissionMapGetReferencingObjects("VIEW", "INSERT"));
    }

    [Fact]
    public void ModifiedFlag_SetByEveryChangeAndClearedBySaveAndLoad()
    {
        // A layer built with null settings starts with no file path and no changes.
        OraclePermissionGeneratorDataInterfaceLayer layer = new OraclePermissionGeneratorDataInterfaceLayer(null, null, null);
        Assert.Null(layer.CurrentOpenDataFilePath);
        Assert.False(layer.CurrentOpenDataFileModified);
        layer.AddRoleToUserMap("R", "U");
        Assert.True(layer.CurrentOpenDataFileModified);

        string path = Path.GetTempFileName();
        // Saving records the path and clears the flag. Removing the pair sets the flag again, and
        // loading clears it and restores the saved role R.
        layer.Save(path);
        Assert.Equal(path, layer.CurrentOpenDataFilePath);
        Assert.False(layer.CurrentOpenDataFileModified);
        layer.RemoveRoleToUserMap("R", "U");
        Assert.True(layer.CurrentOpenDataFileModified);
        layer.Load(path);
        Assert.False(layer.CurrentOpenDataFileModified);
        Assert.Equal(new[] { "R" }, layer.GetRoles());
    }

    [Fact]
    public void LoadOfAFileThatIsNoProject_KeepsTheOpenProject()
    {
        OraclePermissionGeneratorDataInterfaceLayer layer = Sample.Layer();
        string path = Path.GetTempFileName();
        // Well-formed XML without project content makes Load throw FormatException. The sample's 3
        // objects and its null path stay as they were.
        File.WriteAllText(path, "<Project/>");
        Assert.Throws<FormatException>(() => layer.Load(path));
        Assert.Equal(3, layer.GetObjects().Count());
        Assert.Null(layer.CurrentOpenDataFilePath);
    }

    [Fact]
    public void ErrorLog_IsDeletedOnlyWhenNoErrorOrWarningWasLogged()
    {
        // One entry is logged at each severity. Only the GranularDebug log is deleted, so
        // DeleteLog keeps a log that holds a Warning or an Information entry.
        foreach (ErrorSeverity severity in new[] { ErrorSeverity.GranularDebug, ErrorSeverity.Warning, ErrorSeverity.Information })
        {
            string path = Path.GetTempFileName();
            using (ApplicationErrorLogger log = new ApplicationErrorLogger(path))
            {
                log.OpenLog();
                log.LogError(new ApplicationError(1, "test", "entry", severity, new Exception("cause")));
                log.CloseLog();
                log.DeleteLog();
            }
            Assert.Equal(severity != ErrorSeverity.GranularDebug, File.Exists(path));
        }
    }

    [Fact]
    public void ErrorLog_WritesAnEntryThatHasNoException()
    {
        string path = Path.GetTempFileName();
        using (ApplicationErrorLogger log = new ApplicationErrorLogger(path))
        {
            log.OpenLog();
            // An entry with a null exception must still be written with its description.
            log.LogError(new ApplicationError(2, "test", "no exception", ErrorSeverity.Warning, null));
            log.CloseLog();
        }
        Assert.Contains("Description: no exception", File.ReadAllText(path));
        // Removes the temporary log, since a Warning entry keeps it from being deleted.
        File.Delete(path);
    }
}
