/*
 * The main window's contract: its title, error and yes/no messages, and turning the object view's
 * add and remove flag events off and on.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public interface IMainContainerView : ISolitaryView
    {
        void SetTitle(string title);
        void DisplayErrorMessage(string errorMessage, string caption, ErrorLoggingModel.ErrorSeverity errorSeverityLevel);
        bool DisplayQuestionMessage(string questionMessage, string caption);
        void DisableObjectViewAddRemoveFlagEvents();
        void EnableObjectViewAddRemoveFlagEvents();
    }
}
