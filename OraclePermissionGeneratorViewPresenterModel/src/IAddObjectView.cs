/*
 * The object-entry window's contract: the presenter fills its type list and its owner box.
 */
using System.Collections.Generic;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IAddObjectView : ISolitaryView
    {
        void PopulateObjectTypes(List<string> objectTypes);
        void PopulateObjectOwner(string objectOwner);
    }
}
