namespace OraclePermissionGeneratorDataModel
{
    /// <summary>
    /// The permissions each role holds on one object: MappedFrom is the role, MappedTo the
    /// permission.
    /// </summary>
    public interface IRoleToPermissionMapCollection : IStringMapperCollection
    {
    }
}
