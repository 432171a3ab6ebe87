/*
 * A list window over a collection of from-to pairs. The presenter sets its titles, fills it from
 * an IStringMapperCollection, and adds or removes single pairs. It also supplies the callbacks for
 * removing a pair, opening the add window and closing.
 */
using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IStringMapperCollectionModificationView : ISolitaryView
    {
        string ViewTitle { set; }
        string MappedFromTitle { set; }
        string MappedToTitle { set; }
        StringMapperOperationDelegate RemoveStringMapperOperation { set; }
        ChildViewShowDelegate ShowAddViewOperation { set; }
        CloseViewDelegate CloseViewOperation { set; }
        void Populate(IStringMapperCollection inputStringMapperCollection);
        void AddStringMapper(IStringMapper inputStringMapper);
        void RemoveStringMapper(string mappedFrom, string mappedTo);
    }
}
