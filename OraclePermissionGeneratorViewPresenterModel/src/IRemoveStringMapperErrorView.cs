/*
 * The contract for the error window shown when a pair cannot be removed: title, message and the
 * names of referencing items.
 */
using System.Collections.Generic;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IRemoveStringMapperErrorView : ISolitaryView
    {
        string ViewTitle { set; }
        string Message { set; }
        List<string> ReferencedItems { set; }
    }
}
