/*
 * Callback types for closing views, showing a child view, and acting on one from-to string pair.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    public delegate void FormCloseDelegate();
    public delegate void CloseViewDelegate();
    public delegate void ChildViewShowDelegate();
    public delegate void StringMapperOperationDelegate(string mappedFrom, string mappedTo);
}
