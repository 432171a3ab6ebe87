/*
 * The About window's contract: the presenter writes the application name and the contact address.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IAboutView : ISolitaryView
    {
        string ApplicationName { set; }
        string ContactEmail { set; }
    }
}
