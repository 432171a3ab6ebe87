using System.Collections.Generic;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IPermissionView : IView
    {
        /// <summary>
        /// One row per permission of the object's type, checked where the role holds it.
        /// </summary>
        void Populate(List<string> availablePermissions, List<string> objectTypePermissions);
        void Clear();
        void Enable();
        void Disable();
    }
}
