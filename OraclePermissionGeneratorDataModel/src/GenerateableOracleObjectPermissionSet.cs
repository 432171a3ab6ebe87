/*
 * One object entry in a project: name, type and owner fixed at construction, Add and Remove flags
 * that can change later, and its role-to-permission pairs. The collection is kept by reference, so
 * edits through ObjectPermissions change this entry. Through the interface the collection is
 * exposed as IRoleToPermissionMapCollection, which offers reading and enumeration but no Add or
 * Remove.
 */
namespace OraclePermissionGeneratorDataModel
{
    public class GenerateableOracleObjectPermissionSet : IGenerateableOracleObjectPermissionSet
    {
        public GenerateableOracleObjectPermissionSet(string objectName, string objectType, string objectOwner,
                                                     bool addFlag, bool removeFlag, RoleToPermissionMapCollection objectPermissions)
        {
            ObjectName = objectName;
            ObjectType = objectType;
            ObjectOwner = objectOwner;
            AddFlag = addFlag;
            RemoveFlag = removeFlag;
            ObjectPermissions = objectPermissions;
        }

        public string ObjectName { get; private set; }
        public string ObjectType { get; private set; }
        public string ObjectOwner { get; private set; }
        public bool AddFlag { get; set; }
        public bool RemoveFlag { get; set; }
        public RoleToPermissionMapCollection ObjectPermissions { get; private set; }

        IRoleToPermissionMapCollection IGenerateableOracleObjectPermissionSet.ObjectPermissions
        { get { return ObjectPermissions; } }
    }
}
