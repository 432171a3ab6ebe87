/*
 * Adds no members; marks a StringMapperCollection as one object's role-to-permission pairs.
 */
namespace OraclePermissionGeneratorDataModel
{
    public class RoleToPermissionMapCollection : StringMapperCollection, IRoleToPermissionMapCollection
    {
    }
}
