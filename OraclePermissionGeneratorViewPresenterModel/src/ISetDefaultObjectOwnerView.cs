/*
 * The contract for the window that edits the default object owner, which the presenter fills in.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface ISetDefaultObjectOwnerView : ISolitaryView
    {
        void PopulateDefaultObjectOwner(string defaultObjectOwner);
    }
}
