/*
 * Contract between the views and the project data: settings and help, the open file, the objects
 * with their flags and per-role permissions, the two master lists, and script generation. Validate
 * methods report problems through a ValidationResult instead of throwing. In the implementation
 * shown, the Add methods do no validation of their own, so the matching Validate call has to come
 * first if blank, malformed or duplicate entries must be kept out.
 */
using System.Collections.Generic;
using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorDataInterfaceModel
{
    public interface IOraclePermissionGeneratorDataInterfaceLayer
    {
        string ApplicationName { get; }
        string ContactEmail { get; }
        string HelpFilePath { get; }
        /// <summary>
        /// Maps a help topic to the string the help viewer opens; the implementation returns the
        /// enum member's name.
        /// </summary>
        string GetHelpFileTopicUrl(HelpTopic helpTopic);

        string CurrentOpenDataFilePath { get; }
        /// <summary>
        /// True after any change made through this layer.
        /// </summary>
        bool CurrentOpenDataFileModified { get; }
        void Save(string filePath);
        void Load(string filePath);

        string DefaultObjectOwner { get; set; }
        /// <summary>
        /// Yields the objects in ordinal key order.
        /// </summary>
        IEnumerable<IGenerateableOracleObjectPermissionSet> GetObjects();
        IGenerateableOracleObjectPermissionSet GetObjectPermissionSet(string objectName);
        /// <summary>
        /// The objectName becomes the key; a name already present throws rather than replacing the
        /// entry.
        /// </summary>
        void AddObjectPermissionSet(string objectName, string objectType, string objectOwner, bool addFlag, bool removeFlag,
                                    RoleToPermissionMapCollection objectPermissions);
        void RemoveObjectPermissionSet(string objectName);
        ValidationResult ObjectNameValidate(string objectName);
        ValidationResult ObjectTypeValidate(string objectType);
        ValidationResult ObjectOwnerValidate(string objectOwner);
        void AddPermission(string objectName, string role, string permission);
        void RemovePermission(string objectName, string role, string permission);
        void SetAddFlag(string objectName, bool addFlagValue);
        void SetRemoveFlag(string objectName, bool removeFlagValue);
        void SetAddFlagAllObjects(bool addFlagValue);
        void SetRemoveFlagAllObjects(bool removeFlagValue);
        List<string> GetAddedObjectNames();
        List<string> GetRemovedObjectNames();

        List<string> GetRoles();
        /// <summary>
        /// Returns the live master list, not a copy, so later adds and removes show through it;
        /// after Load it no longer refers to the project in use.
        /// </summary>
        IStringMapperCollection GetMasterRoleToUserMapCollection();
        ValidationResult RoleToUserMapValidate(string role, string user);
        void AddRoleToUserMap(string role, string user);
        void RemoveRoleToUserMap(string role, string user);
        List<string> RoleGetReferencingObjects(string role);

        List<string> GetObjectTypes();
        List<string> GetPermissions(string objectType);
        List<string> GetPermissions(string objectName, string role);
        IStringMapperCollection GetMasterObjectTypeToPermissionMapCollection();
        ValidationResult ObjectTypeToPermissionMapValidate(string objectType, string permission);
        void AddObjectTypeToPermissionMap(string objectType, string permission);
        void RemoveObjectTypeToPermissionMap(string objectType, string permission);
        List<string> ObjectTypeToPermissionMapGetReferencingObjects(string objectType, string permission);

        /// <summary>
        /// Both script methods create the file at filePath or overwrite it.
        /// </summary>
        void GeneratePrivilegeScript(ScriptType scriptType, bool generateRevokeStatements, string filePath);
        void GenerateSynonymScript(ScriptType scriptType, string filePath);
    }
}
