/*
 * Every window reaches the presenter through this interface. Views forward user actions as calls
 * that carry plain strings and flags. They use MainContainerView or
 * StringMapperCollectionModificationView as the owner of their modal dialogs. The Show methods
 * open child windows, and the matching Close methods act as their close handlers; AddObjectWindow,
 * for example, registers CloseAddObjectView. The file operations cover opening with or without a
 * path, saving with an optional prompt for the location, and generating privilege and synonym
 * scripts.
 */
using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorViewPresenterModel
{
    /// <summary>
    /// What the windows call on the presenter.
    /// </summary>
    public interface IOraclePermissionGeneratorPresenter
    {
        IMainContainerView MainContainerView { get; }
        IStringMapperCollectionModificationView StringMapperCollectionModificationView { get; }
        bool ExitInitiated { get; }
        void AddPermission(string permission);
        void RemovePermission(string permission);
        void SelectObject(string objectName, string role);
        void SetAddFlag(string objectName, bool addFlagValue);
        void SetRemoveFlag(string objectName, bool removeFlagValue);
        void AllObjectsSetAddFlag();
        void AllObjectsSetRemoveFlag();
        void ShowAddObjectView();
        void AddObject(string objectName, string objectType, string objectOwner, bool addFlag, bool removeFlag);
        void RemoveObject();
        void ShowRoleToUserMapModificationView();
        void ShowObjectTypeToPermissionMapModificationView();
        void ShowSetDefaultObjectOwnerView();
        void SetDefaultObjectOwner(string defaultObjectOwner);
        void CloseSetDefaultObjectOwnerView();
        void ShowAboutView();
        void CloseAboutView();
        void ShowStatisticsView();
        void CloseStatisticsView();
        void CloseAddObjectView();
        void ShowHelpTopic(ISolitaryView currentView);
        void ShowHelpTutorial(ISolitaryView parentView);
        void OpenFile();
        void OpenFile(string filePath);
        void SaveFile(bool forcePromptForSaveLocation, bool disableMainContainerView);
        void GeneratePrivilegeScript(ScriptType inputScriptType, bool inputGenerateRevokeStatements);
        void GenerateSynonymScript(ScriptType inputScriptType);
        void Exit(bool userInitiated);
    }
}
