/*
 * A window for entering one from-to pair: titles label it, and the presenter supplies the
 * callbacks for adding the pair and closing.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IAddStringMapperView : ISolitaryView
    {
        string ViewTitle { set; }
        string MappedFromTitle { set; }
        string MappedToTitle { set; }
        StringMapperOperationDelegate AddStringMapperOperation { set; }
        CloseViewDelegate CloseViewOperation { set; }
    }
}
