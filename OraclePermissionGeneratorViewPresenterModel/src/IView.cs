/*
 * Every view receives the presenter that its user actions call back into.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IView
    {
        void SetPresenter(IOraclePermissionGeneratorPresenter presenter);
    }
}
