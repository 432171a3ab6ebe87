/*
 * Help pages; GetHelpFileTopicUrl returns the member name, such as AddObjectView.
 */
namespace OraclePermissionGeneratorDataInterfaceModel
{
    public enum HelpTopic
    {
        MainPage,
        AddObjectView,
        StatisticsView,
        SetDefaultObjectOwnerView,
        Tutorial
    }
}
