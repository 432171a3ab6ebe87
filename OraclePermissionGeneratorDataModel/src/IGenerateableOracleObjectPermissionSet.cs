namespace OraclePermissionGeneratorDataModel
{
    /// <summary>
    /// An Oracle object with its flags and the permissions the roles hold on it.
    /// </summary>
    public interface IGenerateableOracleObjectPermissionSet
    {
        string ObjectName { get; }
        string ObjectType { get; }
        string ObjectOwner { get; }
        bool AddFlag { get; }
        bool RemoveFlag { get; }
        IRoleToPermissionMapCollection ObjectPermissions { get; }
    }
}
