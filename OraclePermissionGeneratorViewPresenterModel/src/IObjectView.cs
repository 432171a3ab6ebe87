/*
 * The object list's contract: the presenter fills it, adds, updates or removes one object, adds or
 * removes a role, sets every object's add or remove flag, and clears, enables or disables it.
 */
using System.Collections.Generic;
using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IObjectView : IView
    {
        void Populate(List<IGenerateableOracleObjectPermissionSet> objects);
        void AddObject(IGenerateableOracleObjectPermissionSet inputObject);
        void UpdateObject(IGenerateableOracleObjectPermissionSet inputObject);
        void RemoveObject(string objectName);
        void AddRole(string roleName);
        void RemoveRole(string roleName);
        void AllObjectsSetAddFlag();
        void AllObjectsSetRemoveFlag();
        void Clear();
        void Enable();
        void Disable();
    }
}
