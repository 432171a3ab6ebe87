namespace OraclePermissionGeneratorViewPresenterModel
{
    /// <summary>
    /// A window of its own. Close, Enable and Disable may be called from any thread.
    /// </summary>
    public interface ISolitaryView : IView
    {
        void Show();
        void Close();
        void Enable();
        void Disable();
        void ShowHelpFile(string helpFilePath, string helpFileTopicUrl);
    }
}
