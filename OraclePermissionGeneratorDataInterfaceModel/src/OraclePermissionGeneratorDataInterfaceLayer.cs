/*
 * Implements the data interface over one in-memory OraclePermissionGeneratorProject, which Load
 * swaps for a freshly read one. Object-level calls index Objects by name, so the object must
 * already exist. Validation is kept apart from mutation: the Validate methods return a
 * ValidationResult with a message, while the Add methods accept whatever they are given. The
 * script methods walk GetObjects and the mapping collections to write GRANT, REVOKE and SYNONYM
 * statements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OraclePermissionGeneratorDataModel;
using OraclePermissionGeneratorPersistenceModel;

namespace OraclePermissionGeneratorDataInterfaceModel
{
    /// <summary>
    /// Holds the open project. Every change marks it modified; Save and Load clear the mark and
    /// set the current file.
    /// </summary>
    public class OraclePermissionGeneratorDataInterfaceLayer : IOraclePermissionGeneratorDataInterfaceLayer
    {
        /// <summary>
        /// An unquoted Oracle identifier: a letter, then letters, digits, _, $ or #, 30 at most.
        /// </summary>
        private static readonly Regex oracleIdentifier = new Regex("^[A-Za-z][A-Za-z0-9_$#]{0,29}$");

        /// <summary>
        /// Replaced wholesale by Load, so any collection reference handed out earlier keeps
        /// pointing at the old project.
        /// </summary>
        private OraclePermissionGeneratorProject project = new OraclePermissionGeneratorProject();
        /// <summary>
        /// Null until the first Save or Load.
        /// </summary>
        private string currentOpenDataFilePath;
        /// <summary>
        /// Each mutating method sets this only after its change succeeds, so a call that throws
        /// first, such as adding a duplicate name, leaves it as it was.
        /// </summary>
        private bool currentOpenDataFileModified;

        /// <summary>
        /// Stores the settings as given; the project starts empty with a null default owner.
        /// </summary>
        public OraclePermissionGeneratorDataInterfaceLayer(string applicationName, string contactEmail, string helpFilePath)
        {
            ApplicationName = applicationName;
            ContactEmail = contactEmail;
            HelpFilePath = helpFilePath;
        }

        #region Settings and help

        public string ApplicationName { get; private set; }
        public string ContactEmail { get; private set; }
        public string HelpFilePath { get; private set; }

        /// <summary>
        /// Returns the enum member's name, e.g. HelpTopic.Tutorial gives "Tutorial".
        /// </summary>
        public string GetHelpFileTopicUrl(HelpTopic helpTopic)
        {
            return helpTopic.ToString();
        }

        #endregion

        #region File

        public string CurrentOpenDataFilePath
        { get { return this.currentOpenDataFilePath; } }

        public bool CurrentOpenDataFileModified
        { get { return this.currentOpenDataFileModified; } }

        public void Save(string filePath)
        {
            // The project is written first, so if writing throws, the path and the modified flag
            // keep their old values.
            this.project.Save(filePath);
            this.currentOpenDataFilePath = filePath;
            this.currentOpenDataFileModified = false;
        }

        public void Load(string filePath)
        {
            // The new project is built before the field is assigned, so a file that fails to load
            // leaves the current project, path and flag untouched.
            this.project = OraclePermissionGeneratorProject.Load(filePath);
            this.currentOpenDataFilePath = filePath;
            this.currentOpenDataFileModified = false;
        }

        #endregion

        #region Objects

        public string DefaultObjectOwner
        {
            get { return this.project.DefaultObjectOwner; }
            // Setting the same value again still marks the file modified.
            set { this.project.DefaultObjectOwner = value; this.currentOpenDataFileModified = true; }
        }

        public IEnumerable<IGenerateableOracleObjectPermissionSet> GetObjects()
        {
            // Lazy iterator over the live dictionary: nothing runs until enumeration, and adding
            // or removing an object mid-enumeration makes the next step throw
            // InvalidOperationException.
            foreach (GenerateableOracleObjectPermissionSet permissionSet in this.project.Objects.Values)
            {
                yield return permissionSet;
            }
        }

        public IGenerateableOracleObjectPermissionSet GetObjectPermissionSet(string objectName)
        {
            // Throws KeyNotFoundException for an unknown name; the lookup is ordinal and
            // case-sensitive.
            return this.project.Objects[objectName];
        }

        public void AddObjectPermissionSet(string objectName, string objectType, string objectOwner, bool addFlag, bool removeFlag,
                                           RoleToPermissionMapCollection objectPermissions)
        {
            // SortedDictionary.Add throws ArgumentException on an existing key, which also skips
            // the modified flag below. The permission collection is stored as passed, so later
            // edits to it show in the project.
            this.project.Objects.Add(objectName, new GenerateableOracleObjectPermissionSet(objectName, objectType, objectOwner,
                                                                                          addFlag, removeFlag, objectPermissions));
            this.currentOpenDataFileModified = true;
        }

        public void RemoveObjectPermissionSet(string objectName)
        {
            // Removing an unknown name is a no-op, yet the file is still marked modified.
            this.project.Objects.Remove(objectName);
            this.currentOpenDataFileModified = true;
        }

        public ValidationResult ObjectNameValidate(string objectName)
        {
            ValidationResult result = IdentifierValidate(objectName, "Object name");
            // Runs only once the identifier passed. The lookup uses the upper-cased name, so with
            // key EMP both 'emp' and 'EMP' are reported as present.
            if (result.IsValid && this.project.Objects.ContainsKey(objectName.ToUpper()))
            {
                return new ValidationResult(false, "Object '" + objectName.ToUpper() + "' is already in the project.");
            }
            return result;
        }

        public ValidationResult ObjectTypeValidate(string objectType)
        {
            // Exact, case-sensitive match against the distinct object types of the master list; an
            // empty master list rejects every type.
            if (!GetObjectTypes().Contains(objectType))
            {
                return new ValidationResult(false, "Object type '" + objectType +
                                                   "' is not in the master object type to permission list.");
            }
            return new ValidationResult(true, null);
        }

        public ValidationResult ObjectOwnerValidate(string objectOwner)
        {
            return IdentifierValidate(objectOwner, "Object owner");
        }

        public void AddPermission(string objectName, string role, string permission)
        {
            // Appends the pair even if it is already there; an unknown object makes the indexer
            // throw.
            this.project.Objects[objectName].ObjectPermissions.Add(role, permission);
            this.currentOpenDataFileModified = true;
        }

        public void RemovePermission(string objectName, string role, string permission)
        {
            // Removes every copy of the pair; an absent pair changes nothing but still marks the
            // file modified.
            this.project.Objects[objectName].ObjectPermissions.Remove(role, permission);
            this.currentOpenDataFileModified = true;
        }

        public void SetAddFlag(string objectName, bool addFlagValue)
        {
            // The Add and Remove flags are independent; both may be true, and the script methods
            // then write both directions.
            this.project.Objects[objectName].AddFlag = addFlagValue;
            this.currentOpenDataFileModified = true;
        }

        public void SetRemoveFlag(string objectName, bool removeFlagValue)
        {
            this.project.Objects[objectName].RemoveFlag = removeFlagValue;
            this.currentOpenDataFileModified = true;
        }

        public void SetAddFlagAllObjects(bool addFlagValue)
        {
            // With no objects the loop does nothing, but the file is still marked modified.
            foreach (GenerateableOracleObjectPermissionSet permissionSet in this.project.Objects.Values)
            {
                permissionSet.AddFlag = addFlagValue;
            }
            this.currentOpenDataFileModified = true;
        }

        public void SetRemoveFlagAllObjects(bool removeFlagValue)
        {
            foreach (GenerateableOracleObjectPermissionSet permissionSet in this.project.Objects.Values)
            {
                permissionSet.RemoveFlag = removeFlagValue;
            }
            this.currentOpenDataFileModified = true;
        }

        public List<string> GetAddedObjectNames()
        {
            // Names come out in ordinal key order, filtered by the flag.
            return GetObjectNames(permissionSet => permissionSet.AddFlag);
        }

        public List<string> GetRemovedObjectNames()
        {
            return GetObjectNames(permissionSet => permissionSet.RemoveFlag);
        }

        #endregion

        #region Master role to user list

        public List<string> GetRoles()
        {
            // Roles exist only as MappedFrom values of the master role-to-user list, listed once
            // each in first-added order.
            return this.project.MasterRoleToUserMapCollection.GetDistinctMappedFromItems();
        }

        public IStringMapperCollection GetMasterRoleToUserMapCollection()
        {
            return this.project.MasterRoleToUserMapCollection;
        }

        public ValidationResult RoleToUserMapValidate(string role, string user)
        {
            // Rejects a blank role or user or a pair already present; identifier syntax is not
            // checked.
            return PairValidate(this.project.MasterRoleToUserMapCollection, role, "Role", user, "User");
        }

        public void AddRoleToUserMap(string role, string user)
        {
            this.project.MasterRoleToUserMapCollection.Add(role, user);
            this.currentOpenDataFileModified = true;
        }

        public void RemoveRoleToUserMap(string role, string user)
        {
            this.project.MasterRoleToUserMapCollection.Remove(role, user);
            this.currentOpenDataFileModified = true;
        }

        public List<string> RoleGetReferencingObjects(string role)
        {
            // An object references the role when it holds one or more permissions for it; names
            // follow key order.
            return GetObjectNames(permissionSet => permissionSet.ObjectPermissions.GetMappings(role).Count != 0);
        }

        #endregion

        #region Master object type to permission list

        public List<string> GetObjectTypes()
        {
            return this.project.MasterObjectTypeToPermissionMapCollection.GetDistinctMappedFromItems();
        }

        public List<string> GetPermissions(string objectType)
        {
            // Empty list for an unknown object type.
            return this.project.MasterObjectTypeToPermissionMapCollection.GetMappings(objectType);
        }

        public List<string> GetPermissions(string objectName, string role)
        {
            // Permissions the role holds on this one object, in the order they were added; throws
            // for an unknown object.
            return this.project.Objects[objectName].ObjectPermissions.GetMappings(role);
        }

        public IStringMapperCollection GetMasterObjectTypeToPermissionMapCollection()
        {
            return this.project.MasterObjectTypeToPermissionMapCollection;
        }

        public ValidationResult ObjectTypeToPermissionMapValidate(string objectType, string permission)
        {
            return PairValidate(this.project.MasterObjectTypeToPermissionMapCollection, objectType, "Object type", permission, "Permission");
        }

        public void AddObjectTypeToPermissionMap(string objectType, string permission)
        {
            this.project.MasterObjectTypeToPermissionMapCollection.Add(objectType, permission);
            this.currentOpenDataFileModified = true;
        }

        public void RemoveObjectTypeToPermissionMap(string objectType, string permission)
        {
            this.project.MasterObjectTypeToPermissionMapCollection.Remove(objectType, permission);
            this.currentOpenDataFileModified = true;
        }

        public List<string> ObjectTypeToPermissionMapGetReferencingObjects(string objectType, string permission)
        {
            // An object is listed when its type equals objectType and any role on it holds the
            // permission; which role does not matter.
            return GetObjectNames(permissionSet => permissionSet.ObjectType == objectType &&
                                                   permissionSet.ObjectPermissions.Any(rolePermission => rolePermission.MappedTo == permission));
        }

        #endregion

        #region Scripts

        /// <summary>
        /// Rollout grants on the objects flagged Add and revokes on those flagged Remove; rollback
        /// does the reverse. Without generateRevokeStatements no REVOKE is written.
        /// </summary>
        public void GeneratePrivilegeScript(ScriptType scriptType, bool generateRevokeStatements, string filePath)
        {
            // File.CreateText overwrites an existing file, and the using block flushes and closes
            // it even if a later step throws.
            using (StreamWriter script = File.CreateText(filePath))
            {
                foreach (IGenerateableOracleObjectPermissionSet permissionSet in GetObjects())
                {
                    // Qualified as OWNER.NAME; an object with neither flag set writes nothing
                    // below.
                    string qualifiedName = permissionSet.ObjectOwner + "." + permissionSet.ObjectName;
                    foreach (IStringMapper rolePermission in permissionSet.ObjectPermissions)
                    {
                        // Trace for OWNER1.ORDERS with AddFlag and pair CLERK to SELECT: rollout
                        // writes GRANT SELECT ON OWNER1.ORDERS TO CLERK; while rollback writes
                        // REVOKE SELECT ON OWNER1.ORDERS FROM CLERK; but only when
                        // generateRevokeStatements is true.
                        if (permissionSet.AddFlag)
                        {
                            WritePrivilegeStatement(script, scriptType == ScriptType.ROLLOUT, generateRevokeStatements, rolePermission, qualifiedName);
                        }
                        // The grant test is inverted for Remove: rollback grants and rollout
                        // revokes. With both flags set, each pair gets one statement per flag.
                        if (permissionSet.RemoveFlag)
                        {
                            WritePrivilegeStatement(script, scriptType == ScriptType.ROLLBACK, generateRevokeStatements, rolePermission, qualifiedName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An object's users are those mapped in the master list to a role that holds a permission
        /// on it. Rollout creates their synonyms for the objects flagged Add and drops them for
        /// those flagged Remove; rollback does the reverse.
        /// </summary>
        public void GenerateSynonymScript(ScriptType scriptType, string filePath)
        {
            using (StreamWriter script = File.CreateText(filePath))
            {
                foreach (IGenerateableOracleObjectPermissionSet permissionSet in GetObjects())
                {
                    // Users gathered across all roles on the object, without duplicates and in
                    // first-seen order: roles R1 to {U1} and R2 to {U1, U2} give U1, U2.
                    List<string> users = new List<string>();
                    foreach (string role in permissionSet.ObjectPermissions.GetDistinctMappedFromItems())
                    {
                        // A role missing from the master list contributes no user, so no synonym
                        // comes from it.
                        foreach (string user in this.project.MasterRoleToUserMapCollection.GetMappings(role))
                        {
                            if (!users.Contains(user)) { users.Add(user); }
                        }
                    }

                    foreach (string user in users)
                    {
                        // The synonym sits in the user's schema under the object's own name, e.g.
                        // U1.ORDERS for OWNER1.ORDERS.
                        string synonymName = user + "." + permissionSet.ObjectName;
                        string create = "CREATE OR REPLACE SYNONYM " + synonymName + " FOR " + permissionSet.ObjectOwner + "." + permissionSet.ObjectName + ";";
                        string drop = "DROP SYNONYM " + synonymName + ";";
                        // As with privileges, Add creates on rollout and drops on rollback, and
                        // Remove does the opposite.
                        if (permissionSet.AddFlag)
                        {
                            script.WriteLine(scriptType == ScriptType.ROLLOUT ? create : drop);
                        }
                        if (permissionSet.RemoveFlag)
                        {
                            script.WriteLine(scriptType == ScriptType.ROLLOUT ? drop : create);
                        }
                    }
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The names, in order, of the objects that match.
        /// </summary>
        private List<string> GetObjectNames(Func<IGenerateableOracleObjectPermissionSet, bool> match)
        {
            // ToList evaluates at once, so the result is a snapshot that later changes do not
            // affect.
            return GetObjects().Where(match).Select(permissionSet => permissionSet.ObjectName).ToList();
        }

        /// <summary>
        /// When grant is false and generateRevokeStatements is false, the pair writes nothing.
        /// </summary>
        private static void WritePrivilegeStatement(StreamWriter script, bool grant, bool generateRevokeStatements,
                                                    IStringMapper rolePermission, string qualifiedName)
        {
            if (grant)
            {
                script.WriteLine("GRANT " + rolePermission.MappedTo + " ON " + qualifiedName + " TO " + rolePermission.MappedFrom + ";");
            }
            else if (generateRevokeStatements)
            {
                script.WriteLine("REVOKE " + rolePermission.MappedTo + " ON " + qualifiedName + " FROM " + rolePermission.MappedFrom + ";");
            }
        }

        private static ValidationResult IdentifierValidate(string identifier, string caption)
        {
            // Blank covers null, empty and whitespace-only input and is checked first, so the
            // regex never sees null.
            if (string.IsNullOrWhiteSpace(identifier))
            {
                return new ValidationResult(false, caption + " cannot be blank.");
            }
            // Length 1 to 30 with a leading letter, e.g. EMP_2 passes while 2EMP or a 31-character
            // name fails; lower case passes here too.
            if (!oracleIdentifier.IsMatch(identifier))
            {
                return new ValidationResult(false, caption + " '" + identifier + "' is not a valid Oracle name: it must start with a letter " +
                                                   "and hold only letters, digits, _, $ and #, 30 characters at most.");
            }
            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Typed to the concrete collection because Contains is not on IStringMapperCollection.
        /// Checks run as blank from, blank to, then existing pair, and the first failure is
        /// returned.
        /// </summary>
        private static ValidationResult PairValidate(StringMapperCollection collection, string mappedFrom, string mappedFromCaption,
                                                     string mappedTo, string mappedToCaption)
        {
            if (string.IsNullOrWhiteSpace(mappedFrom))
            {
                return new ValidationResult(false, mappedFromCaption + " cannot be blank.");
            }
            if (string.IsNullOrWhiteSpace(mappedTo))
            {
                return new ValidationResult(false, mappedToCaption + " cannot be blank.");
            }
            // Exact, case-sensitive comparison, so ROLE1 to U1 and role1 to U1 are different
            // pairs.
            if (collection.Contains(mappedFrom, mappedTo))
            {
                return new ValidationResult(false, mappedFromCaption + " '" + mappedFrom + "' to " + mappedToCaption.ToLower() + " '" +
                                                   mappedTo + "' is already in the list.");
            }
            return new ValidationResult(true, null);
        }

        #endregion
    }
}
