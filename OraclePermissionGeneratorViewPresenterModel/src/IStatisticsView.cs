/*
 * The statistics window's contract: two lists, the names of added objects and the names of removed
 * objects.
 */
using System.Collections.Generic;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IStatisticsView : ISolitaryView
    {
        void PopulateAddedObjects(List<string> addedObjectNames);
        void PopulateRemovedObjects(List<string> removedObjectNames);
    }
}
