namespace OraclePermissionGeneratorDataModel
{
    /// <summary>
    /// One pair of a master list or permission map, such as role to user.
    /// </summary>
    public interface IStringMapper
    {
        string MappedFrom { get; }
        string MappedTo { get; }
    }
}
