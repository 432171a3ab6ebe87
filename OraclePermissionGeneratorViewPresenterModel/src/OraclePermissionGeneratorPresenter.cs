/*
 * Connects the Windows Forms views of an Oracle permission editor to a data interface layer: user
 * actions become model calls, and the results are pushed back into the views. Most actions follow
 * one pattern. They disable the affected window and record the error details that ExceptionHandler
 * will report. They run the model work through ExecuteInThread or a BackgroundWorker, then update
 * and re-enable the views. The error fields and currentOpenViews are shared state, so
 * SetErrorProperties must run before each piece of work starts. One mapping editor and one
 * add-mapping dialog serve both role-to-user and object-type-to-permission editing, and they are
 * rewired each time they are shown.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    #region Using directives
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Threading;
    using GenericClassLibrary;
    using ErrorLoggingModel;
    using OraclePermissionGeneratorDataModel;
    using OraclePermissionGeneratorDataInterfaceModel;
    using OraclePermissionGeneratorPersistenceModel;
    #endregion

    /// <summary>
    /// Holds one reference to each window it drives, plus the selection, the role snapshot and the
    /// error context shared by all actions.
    /// </summary>
    public class OraclePermissionGeneratorPresenter : IOraclePermissionGeneratorPresenter
    {
        #region Field declarations

        private IMainContainerView _mainContainerView;
        private IObjectView _objectView;
        private IPermissionView _permissionView;
        private IAddObjectView _addObjectView;
        private IStringMapperCollectionModificationView _stringMapperCollectionModificationView;
        private IAddStringMapperView _addStringMapperView;
        private IRemoveStringMapperErrorView _removeStringMapperErrorView;
        /// <summary>
        /// These two stay null when the short constructor is used; ShowFileOpenView and
        /// ShowFileSaveView create them on first use, and Exit disposes them only if they exist.
        /// </summary>
        private IFileDialogView _fileOpenView;
        private IFileDialogView _fileSaveView;
        private IAboutView _aboutView;
        private ISetDefaultObjectOwnerView _setDefaultObjectOwnerView;
        private IStatisticsView _statisticsView;
        private IOraclePermissionGeneratorDataInterfaceLayer _dataInterfaceLayer;
        private IApplicationErrorLogger _errorLog;
        /// <summary>
        /// The grid selection recorded by SelectObject. AddPermission, RemovePermission,
        /// RemoveObject and CloseObjectTypeToPermissionMapModificationView read it, and null in
        /// either field means no usable selection.
        /// </summary>
        private string currentlySelectedObjectName;
        private string currentlySelectedRole;
        /// <summary>
        /// Roles as they stood when the role-to-user editor was opened.
        /// CloseRoleToUserMapModificationView compares the current roles against this to decide
        /// whether the grid's role columns must be rebuilt.
        /// </summary>
        private List<string> originalRoles;
        private bool exitInitiated;
        /// <summary>
        /// Cleared before each BackgroundWorker operation starts and set when its completion
        /// routine finishes, whether it succeeded or failed. It is exposed through
        /// ThreadedOperationComplete.
        /// </summary>
        private bool threadedOperationComplete;
        /// <summary>
        /// Milliseconds slept between checks in the polling loops of SaveFile and
        /// CheckDataFileModified.
        /// </summary>
        private int threadCheckIterationTime = 20;
        /// <summary>
        /// Keys are view instances, so ShowHelpTopic finds a topic only for the exact objects
        /// registered in SetupViewToHelpTopicMap.
        /// </summary>
        private Dictionary<IView, HelpTopic> viewToHelpTopicMap;
        /// <summary>
        /// These five fields and currentOpenViews describe the action now running.
        /// SetErrorProperties overwrites them and ExceptionHandler reads them, so a failure is
        /// reported with whatever values were set last.
        /// </summary>
        private string errorMessage;
        private string errorMessageTitle;
        private ErrorSeverity errorSeverity;
        private int errorNumber;
        private string errorSource;
        private List<ISolitaryView> currentOpenViews;

        #endregion

        #region Properties

        public IMainContainerView MainContainerView
        {
            get { return _mainContainerView; }
        }

        public IStringMapperCollectionModificationView StringMapperCollectionModificationView
        {
            get { return _stringMapperCollectionModificationView; }
        }

        /// <summary>
        /// Set at the start of Exit and never cleared.
        /// </summary>
        public bool ExitInitiated
        {
            get { return exitInitiated; }
        }

        /// <summary>
        /// Reports whether the last BackgroundWorker-based show or remove operation has reached its
        /// completion routine.
        /// </summary>
        public bool ThreadedOperationComplete
        {
            get { return threadedOperationComplete; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the short constructor, which builds default windows, and then replaces them
        /// with the supplied views. The help map is rebuilt afterwards so that its keys are the
        /// supplied instances.
        /// </summary>
        public OraclePermissionGeneratorPresenter(IMainContainerView mainContainerView, 
                                                  IObjectView objectView, 
                                                  IPermissionView permissionView, 
                                                  IAddObjectView addObjectView,
                                                  IStringMapperCollectionModificationView stringMapperCollectionModificationView,
                                                  IAddStringMapperView addStringMapperView,
                                                  IRemoveStringMapperErrorView removeStringMapperErrorView,
                                                  IFileDialogView fileOpenView, IFileDialogView fileSaveView,
                                                  ISetDefaultObjectOwnerView setDefaultObjectOwnerView,
                                                  IStatisticsView statisticsView,
                                                  IAboutView aboutView,                                                 
                                                  IOraclePermissionGeneratorDataInterfaceLayer dataInterfaceLayer,
                                                  IApplicationErrorLogger errorLog)
        : this(mainContainerView, objectView, permissionView, dataInterfaceLayer, errorLog)
        {
            this._addObjectView = addObjectView;
            this._stringMapperCollectionModificationView = stringMapperCollectionModificationView;
            this._addStringMapperView = addStringMapperView;
            this._removeStringMapperErrorView = removeStringMapperErrorView;
            this._fileOpenView = fileOpenView;
            this._fileSaveView = fileSaveView;
            this._setDefaultObjectOwnerView = setDefaultObjectOwnerView;
            this._statisticsView = statisticsView;
            this._aboutView = aboutView;
            // This is the second call. The method clears the map first, so the entries keyed by
            // the default windows are dropped rather than causing duplicate-key failures.
            SetupViewToHelpTopicMap();
        }

        /// <summary>
        /// Creates its own instance of each secondary window and registers this presenter with it.
        /// The file dialogs are left null and built lazily.
        /// </summary>
        public OraclePermissionGeneratorPresenter(IMainContainerView mainContainerView,
                                                  IObjectView objectView,
                                                  IPermissionView permissionView,
                                                  IOraclePermissionGeneratorDataInterfaceLayer dataInterfaceLayer,
                                                  IApplicationErrorLogger errorLog)
        {
            this._mainContainerView = mainContainerView;
            this._objectView = objectView;
            this._permissionView = permissionView;
            this._addObjectView = new AddObjectWindow();
            this._addObjectView.SetPresenter(this);
            this._aboutView = new AboutWindow();
            this._aboutView.SetPresenter(this);
            this._stringMapperCollectionModificationView = new StringMapperCollectionModificationWindow();
            this._stringMapperCollectionModificationView.SetPresenter(this);
            this._addStringMapperView = new AddStringMapperWindow();
            this._addStringMapperView.SetPresenter(this);
            this._removeStringMapperErrorView = new RemoveStringMapperErrorWindow();
            this._removeStringMapperErrorView.SetPresenter(this);
            this._setDefaultObjectOwnerView = new SetDefaultObjectOwnerWindow();
            this._setDefaultObjectOwnerView.SetPresenter(this);
            this._statisticsView = new StatisticsWindow();
            this._statisticsView.SetPresenter(this);
            this._dataInterfaceLayer = dataInterfaceLayer;
            this._errorLog = errorLog;
            this.exitInitiated = false;
            this.threadedOperationComplete = false;
            // The map must exist before SetupViewToHelpTopicMap runs, because that method starts
            // by clearing it.
            this.viewToHelpTopicMap = new Dictionary<IView, HelpTopic>();
            SetupViewToHelpTopicMap();
        }

        #endregion

        #region Methods

        #region Public methods

        #region Main container view

        /// <summary>
        /// Grants a permission to the selected object and role. The selection fields are read
        /// inside the delegate when it runs, not when this method is called. The object's grid row
        /// is then redrawn from a fresh copy of its permission set.
        /// </summary>
        public void AddPermission(string permission)
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error adding object permission to the data model", "Critical Error",
                                               ErrorSeverity.Critical, 1, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.AddPermission(this.currentlySelectedObjectName,
                                                                   this.currentlySelectedRole, permission);
                                     IGenerateableOracleObjectPermissionSet generateableOracleObjectPermissionSet =
                                         this._dataInterfaceLayer.GetObjectPermissionSet(this.currentlySelectedObjectName);
                                     this._objectView.UpdateObject(generateableOracleObjectPermissionSet);
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Mirror of AddPermission: removes the permission for the selected object and role, then
        /// re-fetches the object's permission set and redraws its row.
        /// </summary>
        public void RemovePermission(string permission)
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error removing object permission from the data model", "Critical Error",
                                               ErrorSeverity.Critical, 2, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.RemovePermission(this.currentlySelectedObjectName,
                                                                   this.currentlySelectedRole,
                                                                   permission);
                                     IGenerateableOracleObjectPermissionSet generateableOracleObjectPermissionSet =
                                         this._dataInterfaceLayer.GetObjectPermissionSet(this.currentlySelectedObjectName);
                                     this._objectView.UpdateObject(generateableOracleObjectPermissionSet);
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Records the selection even when part of it is null. The permission view is rebuilt on a
        /// worker only when both name and role are present. Otherwise it is cleared at once on the
        /// calling thread, and the main view is never disabled.
        /// </summary>
        public void SelectObject(string objectName, string role)
        {
            this.currentlySelectedObjectName = objectName;
            this.currentlySelectedRole = role;
            if (objectName != null && role != null)
            {
                this.DisableMainContainerView();
                this.SetErrorProperties("Error populating permission view", "Critical Error",
                                               ErrorSeverity.Critical, 3, ToString(), new List<ISolitaryView>());
                this.ExecuteInThread(delegate
                                     {
                                         this.PopulatePermissionView(objectName, role);
                                         this.EnableMainContainerView();
                                     });
            }
            else
            {
                this._permissionView.Clear();
            }
        }

        /// <summary>
        /// Changes only the model's add flag for one object; the object grid is not redrawn here.
        /// </summary>
        public void SetAddFlag(string objectName, bool addFlagValue)
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error setting add flag in the data model", "Critical Error",
                                               ErrorSeverity.Critical, 4, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.SetAddFlag(objectName, addFlagValue);
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Same shape as SetAddFlag, for the remove flag.
        /// </summary>
        public void SetRemoveFlag(string objectName, bool removeFlagValue)
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error setting remove flag in the data model", "Critical Error",
                                               ErrorSeverity.Critical, 5, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.SetRemoveFlag(objectName, removeFlagValue);
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Bulk action: the model gets add set on every object and remove cleared, and then the
        /// grid is told to show the same state.
        /// </summary>
        public void AllObjectsSetAddFlag()
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error setting add flag on all objects in the data model", "Critical Error",
                                               ErrorSeverity.Critical, 6, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.SetAddFlagAllObjects(true);
                                     this._dataInterfaceLayer.SetRemoveFlagAllObjects(false);
                                     this._objectView.AllObjectsSetAddFlag();
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Inverse of AllObjectsSetAddFlag: add is cleared and remove set on every object before
        /// the grid is updated.
        /// </summary>
        public void AllObjectsSetRemoveFlag()
        {
            this.DisableMainContainerView();
            this.SetErrorProperties("Error setting remove flag on all objects in the data model", "Critical Error",
                                               ErrorSeverity.Critical, 7, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._dataInterfaceLayer.SetAddFlagAllObjects(false);
                                     this._dataInterfaceLayer.SetRemoveFlagAllObjects(true);
                                     this._objectView.AllObjectsSetRemoveFlag();
                                     this.EnableMainContainerView();
                                 });
        }

        #endregion

        #region Add object view

         /// <summary>
         /// Loads the object type list and default owner off the UI thread, then fills and shows
         /// the add-object window in the completion routine. The main view stays disabled until
         /// CloseAddObjectView runs or a critical error exits.
         /// </summary>
         public void ShowAddObjectView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowAddObjectViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowAddObjectViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating fields in add object view", "Critical Error",
                                               ErrorSeverity.Critical, 8, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowAddObjectViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            // Both values travel in one array that the completion routine unpacks by position:
            // types at index 0, owner at index 1. The two sides must change together.
            e.Result = new object[] { this._dataInterfaceLayer.GetObjectTypes(), this._dataInterfaceLayer.DefaultObjectOwner };
        }

        private void ShowAddObjectViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked before Result, because reading RunWorkerCompletedEventArgs.Result
            // after DoWork threw raises an exception. The completion flag is still set so the
            // operation is seen to end.
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }

            object[] retrievedData = (object[])e.Result;
            List<string> objectTypes = (List<string>)retrievedData[0];
            string defaultObjectOwner = (string)retrievedData[1];
            this._addObjectView.PopulateObjectTypes(objectTypes);
            this._addObjectView.PopulateObjectOwner(defaultObjectOwner);
            this._addObjectView.Show();
            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Re-enables the main view before closing the add window; AddObject calls this after a
        /// successful add.
        /// </summary>
        public void CloseAddObjectView()
        {
            this.EnableMainContainerView();
            this._addObjectView.Close();
        }

        /// <summary>
        /// Validates name, type and owner in that order and stops at the first failure. A failure
        /// shows its message at Information severity and re-enables the add window so the user can
        /// correct the input. On success the object is stored with an empty role-to-permission map
        /// and added to the grid.
        /// </summary>
        public void AddObject(string objectName, string objectType, string objectOwner, bool addFlag, bool removeFlag)
        {
            ValidationResult objectPropertyValidResult = null;
            
            this._addObjectView.Disable();
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            // Listing the add window means a critical failure closes it as part of the shutdown in
            // ExceptionHandler.
            openViews.Add(this._addObjectView);
            this.SetErrorProperties("Error adding object", "Critical Error", ErrorSeverity.Critical, 9, ToString(), openViews);
            this.ExecuteInThread(delegate
                                 {
                                     objectPropertyValidResult = this._dataInterfaceLayer.ObjectNameValidate(objectName);
                                     if (!objectPropertyValidResult.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(objectPropertyValidResult.ValidationError,
                                                                                      "Add Object Error", ErrorSeverity.Information);
                                         this._addObjectView.Enable();
                                         return;
                                     }

                                     objectPropertyValidResult = this._dataInterfaceLayer.ObjectTypeValidate(objectType);
                                     if (!objectPropertyValidResult.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(objectPropertyValidResult.ValidationError,
                                                                                      "Add Object Error", ErrorSeverity.Information);
                                         this._addObjectView.Enable();
                                         return;
                                     }

                                     objectPropertyValidResult = this._dataInterfaceLayer.ObjectOwnerValidate(objectOwner);
                                     if (!objectPropertyValidResult.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(objectPropertyValidResult.ValidationError,
                                                                                      "Add Object Error", ErrorSeverity.Information);
                                         this._addObjectView.Enable();
                                         return;
                                     }

                                     // The name is upper-cased both when stored and when read
                                     // back, so "emp" is saved and looked up as "EMP". The
                                     // validation above ran on the name as typed.
                                     this._dataInterfaceLayer.AddObjectPermissionSet(objectName.ToUpper(), objectType, objectOwner,
                                                                        addFlag, removeFlag, new RoleToPermissionMapCollection());

                                     this._objectView.AddObject(this._dataInterfaceLayer.GetObjectPermissionSet(objectName.ToUpper()));
                                     this._addObjectView.Enable();
                                     this.CloseAddObjectView();
                                 });
        }

        #endregion

        #region Main container view

        /// <summary>
        /// Refuses with an Information message when no object is selected. Only the object name is
        /// used here; the selected role plays no part.
        /// </summary>
        public void RemoveObject()
        {
            if (this.currentlySelectedObjectName == null)
            {
                this._mainContainerView.DisplayErrorMessage("Please select an object in the grid",
                                                             "Remove Object Error", ErrorSeverity.Information);
                return;
            }

            this.DisableMainContainerView();
            this.SetErrorProperties("Error removing object from the data model", "Critical Error",
                                               ErrorSeverity.Critical, 10, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     // The model removal comes before the grid update. Both use
                                     // the selection field as it stands when the delegate runs.
                                     this._dataInterfaceLayer.RemoveObjectPermissionSet(currentlySelectedObjectName);
                                     this._objectView.RemoveObject(currentlySelectedObjectName);
                                     this.EnableMainContainerView();
                                 });
        }

        #endregion

        #region Role to user map view

        /// <summary>
        /// Opens the shared mapping editor for roles and users. Its worker also stores the current
        /// role list in originalRoles for the comparison made when the editor closes.
        /// </summary>
        public void ShowRoleToUserMapModificationView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowRoleToUserMapModificationViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowRoleToUserMapModificationViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating role to user map modification view", "Critical Error",
                                               ErrorSeverity.Critical, 11, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowRoleToUserMapModificationViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            // Captured before the editor is shown, so it reflects the roles as they were before
            // any edits in this session.
            this.originalRoles = this._dataInterfaceLayer.GetRoles();
            e.Result = this._dataInterfaceLayer.GetMasterRoleToUserMapCollection();
        }

        private void ShowRoleToUserMapModificationViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }
            
            // The shared editor gets role-specific titles and callbacks before Show. The
            // object-type editor sets the same properties to its own values, so whichever was
            // opened last wins.
            IStringMapperCollection stringMapperCollection = (IStringMapperCollection)e.Result;
            this._stringMapperCollectionModificationView.Populate(stringMapperCollection);
            this._stringMapperCollectionModificationView.ViewTitle = "Edit Master Role to User List";
            this._stringMapperCollectionModificationView.MappedFromTitle = "Role";
            this._stringMapperCollectionModificationView.MappedToTitle = "User";
            this._stringMapperCollectionModificationView.ShowAddViewOperation = ShowAddRoleToUserMapView;
            this._stringMapperCollectionModificationView.RemoveStringMapperOperation = RemoveRoleToUserMap;
            this._stringMapperCollectionModificationView.CloseViewOperation = CloseRoleToUserMapModificationView;
            this._stringMapperCollectionModificationView.Show();
            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Disables the editor and points the shared add dialog at AddRoleToUserMap and
        /// CloseAddRoleToUserMapView, so the dialog's actions reach the role-to-user routines.
        /// </summary>
        public void ShowAddRoleToUserMapView()
        {
            this._stringMapperCollectionModificationView.Disable();
            this._addStringMapperView.ViewTitle = "Add Role To User";
            this._addStringMapperView.MappedFromTitle = "Role";
            this._addStringMapperView.MappedToTitle = "User";
            this._addStringMapperView.AddStringMapperOperation = AddRoleToUserMap;
            this._addStringMapperView.CloseViewOperation = CloseAddRoleToUserMapView;
            this._addStringMapperView.Show();
        }

        /// <summary>
        /// Validates the pair through the data layer. On failure it shows the reason and re-enables
        /// the dialog, leaving it open. On success the pair is added to the model, then to the
        /// editor's list, and the dialog is closed.
        /// </summary>
        public void AddRoleToUserMap(string role, string user)
        {
            this._addStringMapperView.Disable();
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            openViews.Add(this._addStringMapperView);
            // Both windows are listed so that a critical error closes the dialog and the editor
            // before exiting.
            openViews.Add(this._stringMapperCollectionModificationView);
            this.SetErrorProperties("Error adding role to user map", "Critical Error",
                                               ErrorSeverity.Critical, 12, ToString(), openViews);
            this.ExecuteInThread(delegate
                                 {
                                     ValidationResult roleToUserMapValid = this._dataInterfaceLayer.RoleToUserMapValidate(role, user);
                                     if (!roleToUserMapValid.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(roleToUserMapValid.ValidationError,
                                                                                      "Add Role To User Error", ErrorSeverity.Information);
                                         this._addStringMapperView.Enable();
                                         return;
                                     }
                                     this._dataInterfaceLayer.AddRoleToUserMap(role, user);
                                     this._stringMapperCollectionModificationView.AddStringMapper(new StringMapper(role, user));
                                     this._addStringMapperView.Enable();
                                     this._addStringMapperView.Close();
                                 });
        }

        /// <summary>
        /// Disables the editor and rejects a missing selection immediately. Otherwise it runs the
        /// reference check and the removal on a BackgroundWorker, passing role and user as a
        /// two-element array.
        /// </summary>
        public void RemoveRoleToUserMap(string role, string user)
        {
            this._stringMapperCollectionModificationView.Disable();
            if (role == null || user == null)
            {
                this._mainContainerView.DisplayErrorMessage("Please select an item in the grid",
                                                             "Remove Role To User Error", ErrorSeverity.Information);
                this._stringMapperCollectionModificationView.Enable();
                return;
            }

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += RemoveRoleToUserMapWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += RemoveRoleToUserMapWorkCompleteRoutine;

            this.threadedOperationComplete = false;
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            openViews.Add(this._stringMapperCollectionModificationView);
            this.SetErrorProperties("Error removing role to user map", "Critical Error",
                                               ErrorSeverity.Critical, 13, ToString(), openViews);
            backgroundWorker.RunWorkerAsync(new object[] { role, user });
        }

        /// <summary>
        /// Removal is refused only when objects reference the role and this pair is the role's last
        /// mapping. Example: role R, mapped to users A and B and used by object X, has a count of
        /// 2, so R-A is removed. A later R-B request sees a count of 1 and returns [X] instead.
        /// Slot 0 carries the blocking list; slots 1 and 2 carry the removed pair. Exactly one side
        /// is filled.
        /// </summary>
        private void RemoveRoleToUserMapWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            object[] result = new object[3];            
            object[] arguments = (object[])e.Argument;
            string role = (string)arguments[0];
            string user = (string)arguments[1];
            List<string> referencedItems = this._dataInterfaceLayer.RoleGetReferencingObjects(role);
            int mapCount = this._dataInterfaceLayer.GetMasterRoleToUserMapCollection().GetMappings(role).Count;
            if (referencedItems.Count != 0 && mapCount == 1)
            {
                result[0] = referencedItems;
            }
            else
            {
                this._dataInterfaceLayer.RemoveRoleToUserMap(role, user);
                result[1] = role;
                result[2] = user;
            }

            e.Result = result;
        }

        /// <summary>
        /// A non-null list in slot 0 means nothing was removed, and the reference error window is
        /// shown. Otherwise the removed pair is dropped from the editor's list. The editor is
        /// re-enabled in both cases, but not after an exception, where ExceptionHandler takes over.
        /// </summary>
        private void RemoveRoleToUserMapWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
            }
            else
            {
                object[] retrievedData = (object[])e.Result;
                List<string> referencedItems = (List<string>)retrievedData[0];
                if (referencedItems != null)
                {
                    this.ShowRemoveRoleToUserMapErrorView(referencedItems);
                }
                else
                {
                    string role = (string)retrievedData[1];
                    string user = (string)retrievedData[2];
                    this._stringMapperCollectionModificationView.RemoveStringMapper(role, user);
                }

                this._stringMapperCollectionModificationView.Enable();
            }

            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Fills and shows the shared reference error window with the names of the blocking
        /// objects. It does not disable or enable any other window.
        /// </summary>
        public void ShowRemoveRoleToUserMapErrorView(List<string> referencedItems)
        {
            this._removeStringMapperErrorView.ViewTitle = "Remove Role To User Error";
            this._removeStringMapperErrorView.Message =
            "The Role to User item is referenced by the following objects.  Please remove the" +
            " references or objects and try again.";
            this._removeStringMapperErrorView.ReferencedItems = referencedItems;
            this._removeStringMapperErrorView.Show();
        }

        /// <summary>
        /// Compares the roles now in the model with originalRoles. A change in count, or any
        /// differing position after sorting, counts as modified. For [B, A] before and [A, C]
        /// after, the sorted lists [A, B] and [A, C] differ at index 1. The old role columns are
        /// then removed and the grid rebuilt from the model.
        /// </summary>
        public void CloseRoleToUserMapModificationView()
        {
            this.SetErrorProperties("Error closing role to user map modification view", "Critical Error",
                                               ErrorSeverity.Critical, 14, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     bool rolesModified = false;
                                     List<string> newRoles = this._dataInterfaceLayer.GetRoles();
                                     if (newRoles.Count != this.originalRoles.Count)
                                     {
                                         rolesModified = true;
                                     }

                                     if (!rolesModified)
                                     {
                                         // Both lists are sorted in place so that the same roles
                                         // in a different order are not taken as a change;
                                         // originalRoles stays sorted afterwards.
                                         this.originalRoles.Sort();
                                         newRoles.Sort();
                                         for (int i = 0; i < this.originalRoles.Count; i++)
                                         {
                                             if (this.originalRoles[i] != newRoles[i])
                                             {
                                                 rolesModified = true;
                                             }
                                         }
                                     }

                                     if (rolesModified)
                                     {
                                         this._permissionView.Clear();
                                         this._objectView.Clear();
                                         // Columns are removed by their old names, because
                                         // BuildObjectView adds columns for the new role list.
                                         foreach (string role in this.originalRoles)
                                         {
                                             this._objectView.RemoveRole(role);
                                         }

                                         this.BuildObjectView();
                                     }

                                     // Runs whether or not the roles changed, re-enabling the main
                                     // view that was disabled when the editor opened.
                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Dismisses the add dialog without changes and re-enables the editor that
        /// ShowAddRoleToUserMapView disabled.
        /// </summary>
        public void CloseAddRoleToUserMapView()
        {
            this._stringMapperCollectionModificationView.Enable();
            this._addStringMapperView.Close();
        }

        #endregion

        #region Object type to permission map view

        /// <summary>
        /// Same flow as the role editor, but it loads the master object-type-to-permission list and
        /// takes no role snapshot.
        /// </summary>
        public void ShowObjectTypeToPermissionMapModificationView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowObjectTypeToPermissionMapModificationViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowObjectTypeToPermissionMapModificationViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating object type to permission map modification view", "Critical Error",
                                              ErrorSeverity.Critical, 15, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowObjectTypeToPermissionMapModificationViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            e.Result = this._dataInterfaceLayer.GetMasterObjectTypeToPermissionMapCollection();
        }

        private void ShowObjectTypeToPermissionMapModificationViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }

            // Rewires the shared editor with object-type titles and callbacks, replacing whatever
            // the role editor last set.
            IStringMapperCollection stringMapperCollection = (IStringMapperCollection)e.Result;
            this._stringMapperCollectionModificationView.Populate(stringMapperCollection);
            this._stringMapperCollectionModificationView.ViewTitle = "Edit Master Object Type to Permission List";
            this._stringMapperCollectionModificationView.MappedFromTitle = "Object Type";
            this._stringMapperCollectionModificationView.MappedToTitle = "Permission";
            this._stringMapperCollectionModificationView.ShowAddViewOperation = ShowAddObjectTypeToPermissionMapView;
            this._stringMapperCollectionModificationView.RemoveStringMapperOperation = RemoveObjectTypeToPermissionMap;
            this._stringMapperCollectionModificationView.CloseViewOperation = CloseObjectTypeToPermissionMapModificationView;
            this._stringMapperCollectionModificationView.Show();
            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Points the shared add dialog at AddObjectTypeToPermissionMap and
        /// CloseAddObjectTypeToPermissionMapView.
        /// </summary>
        public void ShowAddObjectTypeToPermissionMapView()
        {
            this._stringMapperCollectionModificationView.Disable();
            this._addStringMapperView.ViewTitle = "Add Object Type To Permission";
            this._addStringMapperView.MappedFromTitle = "Object Type";
            this._addStringMapperView.MappedToTitle = "Permission";
            this._addStringMapperView.AddStringMapperOperation = AddObjectTypeToPermissionMap;
            this._addStringMapperView.CloseViewOperation = CloseAddObjectTypeToPermissionMapView;
            this._addStringMapperView.Show();
        }

        /// <summary>
        /// Same validate-then-add flow as AddRoleToUserMap, for an object type and permission pair.
        /// </summary>
        public void AddObjectTypeToPermissionMap(string objectType, string permission)
        {
            this._addStringMapperView.Disable();
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            openViews.Add(this._addStringMapperView);
            openViews.Add(this._stringMapperCollectionModificationView);
            this.SetErrorProperties("Error adding object type to permission map", "Critical Error",
                                               ErrorSeverity.Critical, 16, ToString(), openViews);
            this.ExecuteInThread(delegate
                                 {
                                     ValidationResult objectTypeToPermissionMapValid = this._dataInterfaceLayer.ObjectTypeToPermissionMapValidate(objectType,
                                                                                                                                      permission);
                                     if (!objectTypeToPermissionMapValid.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(objectTypeToPermissionMapValid.ValidationError,
                                                                                      "Add Object Type To Permission Error", ErrorSeverity.Information);
                                         this._addStringMapperView.Enable();
                                         return;
                                     }
                                     this._dataInterfaceLayer.AddObjectTypeToPermissionMap(objectType, permission);
                                     this._stringMapperCollectionModificationView.AddStringMapper(new StringMapper(objectType, permission));
                                     this._addStringMapperView.Enable();
                                     this._addStringMapperView.Close();
                                 });
        }

        /// <summary>
        /// Same shape as RemoveRoleToUserMap, passing the type and permission pair to the worker.
        /// </summary>
        public void RemoveObjectTypeToPermissionMap(string objectType, string permission)
        {
            this._stringMapperCollectionModificationView.Disable();
            if (objectType == null || permission == null)
            {
                this._mainContainerView.DisplayErrorMessage("Please select an item in the grid",
                                                             "Remove Object Type To Permission Error", ErrorSeverity.Information);
                this._stringMapperCollectionModificationView.Enable();
                return;
            }

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += RemoveObjectTypeToPermissionMapWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += RemoveObjectTypeToPermissionMapWorkCompleteRoutine;

            this.threadedOperationComplete = false;
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            openViews.Add(this._stringMapperCollectionModificationView);
            this.SetErrorProperties("Error removing object type to permission map", "Critical Error",
                                               ErrorSeverity.Critical, 17, ToString(), openViews);
            backgroundWorker.RunWorkerAsync(new object[] { objectType, permission });
        }

        /// <summary>
        /// Unlike the role case, there is no mapping-count check: any referencing object blocks
        /// removal of the pair. The result slots follow the same convention: 0 for the blocking
        /// list, 1 and 2 for the removed pair.
        /// </summary>
        private void RemoveObjectTypeToPermissionMapWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            object[] result = new object[3];
            object[] arguments = (object[])e.Argument;
            string objectType = (string)arguments[0];
            string permission = (string)arguments[1];
            List<string> referencedItems = this._dataInterfaceLayer.ObjectTypeToPermissionMapGetReferencingObjects(objectType, permission);
            if (referencedItems.Count != 0)
            {
                result[0] = referencedItems;
            }
            else
            {
                this._dataInterfaceLayer.RemoveObjectTypeToPermissionMap(objectType, permission);
                result[1] = objectType;
                result[2] = permission;
            }

            e.Result = result;
        }

        /// <summary>
        /// Handled the same way as the role completion routine, but using the object-type reference
        /// error window.
        /// </summary>
        private void RemoveObjectTypeToPermissionMapWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
            }
            else
            {
                object[] retrievedData = (object[])e.Result;
                List<string> referencedItems = (List<string>)retrievedData[0];
                if (referencedItems != null)
                {
                    this.ShowRemoveObjectTypeToPermissionMapErrorView(referencedItems);
                }
                else
                {
                    string objectType = (string)retrievedData[1];
                    string permission = (string)retrievedData[2];
                    this._stringMapperCollectionModificationView.RemoveStringMapper(objectType, permission);
                }

                this._stringMapperCollectionModificationView.Enable();
            }

            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Same as ShowRemoveRoleToUserMapErrorView, with object-type wording.
        /// </summary>
        public void ShowRemoveObjectTypeToPermissionMapErrorView(List<string> referencedItems)
        {
            this._removeStringMapperErrorView.ViewTitle = "Remove Object Type To Permission Error";
            this._removeStringMapperErrorView.Message =
            "The Object Type to Permission item is referenced by the following objects.  Please remove the" +
            " references or objects and try again.";
            this._removeStringMapperErrorView.ReferencedItems = referencedItems;
            this._removeStringMapperErrorView.Show();
        }

        /// <summary>
        /// Reloads the permission view for the current selection, if both parts are set, so that
        /// edits made in the editor show up. The object grid itself is not rebuilt.
        /// </summary>
        public void CloseObjectTypeToPermissionMapModificationView()
        {
            this.SetErrorProperties("Error closing object type to permission map modification view", "Critical Error",
                                               ErrorSeverity.Critical, 18, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     if (this.currentlySelectedObjectName != null && this.currentlySelectedRole != null)
                                     {
                                         this.PopulatePermissionView(this.currentlySelectedObjectName, this.currentlySelectedRole);
                                     }

                                     this.EnableMainContainerView();
                                 });
        }

        /// <summary>
        /// Dismisses the add dialog and re-enables the editor.
        /// </summary>
        public void CloseAddObjectTypeToPermissionMapView()
        {
            this._stringMapperCollectionModificationView.Enable();
            this._addStringMapperView.Close();
        }

        #endregion

        #region Set default object owner view

        /// <summary>
        /// Reads the current default owner off the UI thread and shows it in the set-default-owner
        /// window. The main view stays disabled until that window is closed.
        /// </summary>
        public void ShowSetDefaultObjectOwnerView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowSetDefaultObjectOwnerViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowSetDefaultObjectOwnerViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating fields in set default object owner view", "Critical Error",
                                               ErrorSeverity.Critical, 19, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowSetDefaultObjectOwnerViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            e.Result = this._dataInterfaceLayer.DefaultObjectOwner;
        }

        private void ShowSetDefaultObjectOwnerViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }

            string defaultObjectOwner = (string)e.Result;
            this._setDefaultObjectOwnerView.PopulateDefaultObjectOwner(defaultObjectOwner);
            this._setDefaultObjectOwnerView.Show();
            this.threadedOperationComplete = true;
        }

        /// <summary>
        /// Uses the same owner validation as AddObject. An invalid owner leaves the window open and
        /// enabled. A valid one is stored on the data layer and the window is closed, which
        /// re-enables the main view.
        /// </summary>
        public void SetDefaultObjectOwner(string defaultObjectOwner)
        {
            ValidationResult defaultObjectOwnerValidResult = null;
            this._setDefaultObjectOwnerView.Disable();
            List<ISolitaryView> openViews = new List<ISolitaryView>();
            openViews.Add(this._setDefaultObjectOwnerView);
            this.SetErrorProperties("Error setting default object owner", "Critical Error",
                                               ErrorSeverity.Critical, 20, ToString(), openViews);
            this.ExecuteInThread(delegate
                                 {
                                     defaultObjectOwnerValidResult =
                                         this._dataInterfaceLayer.ObjectOwnerValidate(defaultObjectOwner);
                                     if (!defaultObjectOwnerValidResult.IsValid)
                                     {
                                         this._mainContainerView.DisplayErrorMessage(defaultObjectOwnerValidResult.ValidationError,
                                                                                      "Set Default Object Owner Error", ErrorSeverity.Information);
                                         this._setDefaultObjectOwnerView.Enable();
                                         return;
                                     }
                                     this._dataInterfaceLayer.DefaultObjectOwner = defaultObjectOwner;
                                     this._setDefaultObjectOwnerView.Enable();
                                     this.CloseSetDefaultObjectOwnerView();
                                 });
        }

        public void CloseSetDefaultObjectOwnerView()
        {
            this.EnableMainContainerView();
            this._setDefaultObjectOwnerView.Close();
        }

        #endregion

        #region About view

        /// <summary>
        /// Fetches the application name and contact email on a worker and shows the about window.
        /// The completion routine relies on the array order: name first, then email.
        /// </summary>
        public void ShowAboutView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowAboutViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowAboutViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating fields in about view", "Critical Error",
                                               ErrorSeverity.Critical, 21, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowAboutViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            e.Result = new object[] { this._dataInterfaceLayer.ApplicationName, this._dataInterfaceLayer.ContactEmail };
        }

        private void ShowAboutViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }

            object[] retrievedData = (object[])e.Result;
            string applicationName = (string)retrievedData[0];
            string contactEmail = (string)retrievedData[1];
            this._aboutView.ApplicationName = applicationName;
            this._aboutView.ContactEmail = contactEmail;
            this._aboutView.Show();
            this.threadedOperationComplete = true;
        }

        public void CloseAboutView()
        {
            this.EnableMainContainerView();
            this._aboutView.Close();
        }

        #endregion

        #region Main container view and help

        public void ShowMainContainerView()
        {
            this._mainContainerView.Show();
        }

        /// <summary>
        /// Runs synchronously on the calling thread. The topic is looked up by view instance. A
        /// view not registered in SetupViewToHelpTopicMap, such as the about window, makes the
        /// dictionary indexer throw, and the exception is passed to ExceptionHandler. The view is
        /// re-enabled in finally on every path.
        /// </summary>
        public void ShowHelpTopic(ISolitaryView currentView)
        {
            // Information severity means a help failure shows a message but does not reach the
            // Exit call in ExceptionHandler.
            this.SetErrorProperties("Error displaying help file", "Error",
                                               ErrorSeverity.Information, 22, ToString(), new List<ISolitaryView>());
            currentView.Disable();
            try
            {
                string helpFilePath = this._dataInterfaceLayer.HelpFilePath;
                HelpTopic helpTopic = this.viewToHelpTopicMap[currentView];
                string helpFileTopicUrl = this._dataInterfaceLayer.GetHelpFileTopicUrl(helpTopic);
                currentView.ShowHelpFile(helpFilePath, helpFileTopicUrl);
            }
            catch (Exception e)
            {
                this.ExceptionHandler(e);
            }
            finally
            {
                currentView.Enable();
            }
        }

        /// <summary>
        /// Always opens the tutorial topic, so the view passed in needs no entry in the help map.
        /// </summary>
        public void ShowHelpTutorial(ISolitaryView parentView)
        {
            this.SetErrorProperties("Error displaying help file", "Error",
                                               ErrorSeverity.Information, 23, ToString(), new List<ISolitaryView>());
            parentView.Disable();
            try
            {
                string helpFilePath = this._dataInterfaceLayer.HelpFilePath;
                string helpFileTopicUrl = this._dataInterfaceLayer.GetHelpFileTopicUrl(HelpTopic.Tutorial);
                parentView.ShowHelpFile(helpFilePath, helpFileTopicUrl);                
            }
            catch (Exception e)
            {
                this.ExceptionHandler(e);
            }
            finally
            {
                parentView.Enable();
            }
        }

        #endregion

        #region Statistics view

         /// <summary>
         /// Loads added and removed object names on a worker. The completion routine expects added
         /// at index 0 and removed at index 1.
         /// </summary>
         public void ShowStatisticsView()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ShowStatisticsViewWorkerThreadRoutine;
            backgroundWorker.RunWorkerCompleted += ShowStatisticsViewWorkCompleteRoutine;

            this.DisableMainContainerView();
            this.threadedOperationComplete = false;
            this.SetErrorProperties("Error populating fields in statistics view", "Critical Error",
                                               ErrorSeverity.Critical, 24, ToString(), new List<ISolitaryView>());
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowStatisticsViewWorkerThreadRoutine(object sender, DoWorkEventArgs e)
        {
            e.Result = new object[] { this._dataInterfaceLayer.GetAddedObjectNames(), this._dataInterfaceLayer.GetRemovedObjectNames() };
        }

        private void ShowStatisticsViewWorkCompleteRoutine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ExceptionHandler(e.Error);
                this.threadedOperationComplete = true;
                return;
            }

            object[] retrievedData = (object[])e.Result;
            List<string> addedObjectList = (List<string>)retrievedData[0];
            List<string> removedObjectList = (List<string>)retrievedData[1];
            this._statisticsView.PopulateAddedObjects(addedObjectList);
            this._statisticsView.PopulateRemovedObjects(removedObjectList);
            this._statisticsView.Show();
            this.threadedOperationComplete = true;
        }

        public void CloseStatisticsView()
        {
            this.EnableMainContainerView();
            this._statisticsView.Close();
        }

        #endregion

        /// <summary>
        /// Disables the main view, offers to save unsaved changes, then asks for an XML file.
        /// Cancelling the dialog re-enables the main view. Otherwise OpenFileInWorkerThread loads
        /// the file and re-enables the view when done.
        /// </summary>
        public void OpenFile()
        {
            this.DisableMainContainerView();
            this.CheckDataFileModified();
            string filePath = this.ShowFileOpenView("XML Files|*.xml");
            if (filePath != null)
            {
                this.OpenFileInWorkerThread(filePath);
            }
            else
            {
                this.EnableMainContainerView();
            }
        }

        /// <summary>
        /// Same as OpenFile, but with the path supplied, so no dialog is shown.
        /// </summary>
        public void OpenFile(string filePath)
        {
            this.DisableMainContainerView();
            this.CheckDataFileModified();
            this.OpenFileInWorkerThread(filePath);
        }

        /// <summary>
        /// Saves to the current data file path, or asks for a location when there is no current
        /// path or forcePromptForSaveLocation is set. disableMainContainerView decides whether this
        /// method disables and re-enables the main view itself.
        /// </summary>
        public void SaveFile(bool forcePromptForSaveLocation, bool disableMainContainerView)
        {
            if (disableMainContainerView)
            {
                this.DisableMainContainerView();
            }

            string filePath;
            string currentOpenDataFilePath = null;
            int threadReturnedFlag = 0;
            this.SetErrorProperties("Error retrieving current open data file path", "Critical Error",
                                               ErrorSeverity.Critical, 25, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     currentOpenDataFilePath =
                                         this._dataInterfaceLayer.CurrentOpenDataFilePath;
                                     threadReturnedFlag = 1;
                                 });

            // ExecuteInThread returns before the work is done, so this loop sleeps
            // threadCheckIterationTime milliseconds per check until the path has been read.
            while (threadReturnedFlag == 0)
            {
                Thread.Sleep(this.threadCheckIterationTime);
            }

            if (currentOpenDataFilePath == null || forcePromptForSaveLocation)
            {
                // A cancelled dialog yields null, which skips the save below.
                filePath = this.ShowFileSaveView("XML Files|*.xml");
            }
            else
            {
                filePath = currentOpenDataFilePath;
            }

            if (filePath != null)
            {
                this.SetErrorProperties("Error saving file", "Critical Error",
                                               ErrorSeverity.Critical, 26, ToString(), new List<ISolitaryView>());
                // Reset so that the wait below tracks the save rather than the earlier path
                // lookup.
                threadReturnedFlag = 0;
                this.ExecuteInThread(delegate
                                     {
                                         // The flag is set in finally so the waiting loop below
                                         // ends even when Save throws.
                                         try { this._dataInterfaceLayer.Save(filePath); }
                                         finally { threadReturnedFlag = 1; }
                                         // The title becomes the application name, a dash and the
                                         // file name without its folders; a path ending in
                                         // perms.xml shows as the name followed by " - perms.xml".
                                         this._mainContainerView.SetTitle(this._dataInterfaceLayer.ApplicationName + " - " +
                                                                          System.IO.Path.GetFileName(this._dataInterfaceLayer.CurrentOpenDataFilePath));
                                         
                                         if (disableMainContainerView)
                                         {
                                             this.EnableMainContainerView();
                                         }
                                     });

                // A save from the unsaved-changes prompt (disableMainContainerView false) is waited
                // for, so the open or exit that follows it cannot race the write.
                while (!disableMainContainerView && threadReturnedFlag == 0)
                {
                    Thread.Sleep(this.threadCheckIterationTime);
                }
            }
            else
            {
                if (disableMainContainerView)
                {
                    this.EnableMainContainerView();
                }
            }
        }

        /// <summary>
        /// The save dialog is shown before the main view is disabled, so cancelling leaves the
        /// window untouched.
        /// </summary>
        public void GeneratePrivilegeScript(ScriptType inputScriptType, bool inputGenerateRevokeStatements)
        {
            string fileSavePath = this.ShowFileSaveView("SQL Files|*.sql");
            if (fileSavePath != null)
            {
                this.DisableMainContainerView();
                this.SetErrorProperties("Error generating privilege script.", "Critical Error",
                                               ErrorSeverity.Critical, 27, ToString(), new List<ISolitaryView>());
                this.ExecuteInThread(delegate
                                     {
                                         this._dataInterfaceLayer.GeneratePrivilegeScript(inputScriptType,
                                                                                 inputGenerateRevokeStatements,
                                                                                 fileSavePath);
                                         this.EnableMainContainerView();
                                     });
            }
        }
        
        /// <summary>
        /// Same flow as GeneratePrivilegeScript, without the revoke option.
        /// </summary>
        public void GenerateSynonymScript(ScriptType inputScriptType)
        {
            string fileSavePath = this.ShowFileSaveView("SQL Files|*.sql");
            if (fileSavePath != null)
            {
                this.DisableMainContainerView();
                this.SetErrorProperties("Error generating synonym script.", "Critical Error",
                                               ErrorSeverity.Critical, 28, ToString(), new List<ISolitaryView>());
                this.ExecuteInThread(delegate
                                     {
                                         this._dataInterfaceLayer.GenerateSynonymScript(inputScriptType,
                                                                                 fileSavePath);
                                         this.EnableMainContainerView();
                                     });
            }
        }

        /// <summary>
        /// exitInitiated is set first, so it already reads true during the save prompt and the
        /// close below. Only a user-initiated exit offers to save; the call from ExceptionHandler
        /// passes false and closes without asking. The file dialogs are disposed only if they were
        /// ever created.
        /// </summary>
        public void Exit(bool userInitiated)
        {
            this.exitInitiated = true;
            if (userInitiated)
            {
                this.DisableMainContainerView();
                this.CheckDataFileModified();
                this.EnableMainContainerView();
            }

            if (this._fileOpenView != null)
            {
                this._fileOpenView.Dispose();
            }

            if (this._fileSaveView != null)
            {
                this._fileSaveView.Dispose();
            }

            this._mainContainerView.Close();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Logs the error with the number, source and text from the last SetErrorProperties call.
        /// It then closes every window listed for that action, shows the message, and exits when
        /// the severity is Critical.
        /// </summary>
        private void ExceptionHandler(Exception e)
        {
            this._errorLog.LogError(new ApplicationError(this.errorNumber, this.errorSource,
                                                         this.errorMessage, this.errorSeverity, e));
            foreach (ISolitaryView currentView in this.currentOpenViews)
            {
                currentView.Close();
            }

            this._mainContainerView.DisplayErrorMessage(this.errorMessage, this.errorMessageTitle, this.errorSeverity);
            if (this.errorSeverity == ErrorSeverity.Critical)
            {
                this.Exit(false);
            }
        }

        /// <summary>
        /// Hands the work and ExceptionHandler to a new WorkerThreadHandler and starts it. This
        /// method does not wait for the work, which is why SaveFile and CheckDataFileModified poll
        /// a flag.
        /// </summary>
        private void ExecuteInThread(WorkerActionDelegate work)
        {
            IWorkerThreadHandler workerThreadHandler = new WorkerThreadHandler(work,
                                                                               ExceptionHandler);
            workerThreadHandler.StartWork();
        }

        /// <summary>
        /// Each call site passes a distinct error number from 1 to 32, and passes ToString() as the
        /// source, which for this class is its full type name. openViews names the windows
        /// ExceptionHandler should close; an empty list closes none.
        /// </summary>
        private void SetErrorProperties(string inputErrorMessage, string inputErrorMessageTitle,
                                        ErrorSeverity inputErrorSeverity, int inputErrorNumber, string inputErrorSource,
                                        List<ISolitaryView> openViews)
        {
            this.errorMessage = inputErrorMessage;
            this.errorMessageTitle = inputErrorMessageTitle;
            this.errorSeverity = inputErrorSeverity;
            this.errorNumber = inputErrorNumber;
            this.errorSource = inputErrorSource;
            this.currentOpenViews = openViews;
        }

        /// <summary>
        /// Turns off the permission view, object view and container together;
        /// EnableMainContainerView turns the same three back on.
        /// </summary>
        private void DisableMainContainerView()
        {
            this._permissionView.Disable();
            this._objectView.Disable();
            this._mainContainerView.Disable();
        }

        private void EnableMainContainerView()
        {
            this._objectView.Enable();
            this._permissionView.Enable();
            this._mainContainerView.Enable();
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled or fails. The adapter's
        /// Show returns true for cancel. cancel starts as true, so an exception also yields null
        /// after ExceptionHandler has reported it at Critical severity.
        /// </summary>
        private string ShowFileOpenView(string filter)
        {
            bool cancel = true;
            try
            {
                if (this._fileOpenView == null)
                {
                    this._fileOpenView = new FileDialogViewToOpenFileDialogAdapter();
                    this._fileOpenView.SetPresenter(this);
                }

                cancel = this._fileOpenView.Show(filter);
            }
            catch (Exception e)
            {
                this.SetErrorProperties("Error opening file open dialog", "Critical Error",
                                        ErrorSeverity.Critical, 29, ToString(), new List<ISolitaryView>());
                this.ExceptionHandler(e);
            }

            if (!cancel)
            {
                return this._fileOpenView.FilePath;
            }
            return null;
        }

        /// <summary>
        /// Save-side twin of ShowFileOpenView, with the same null-on-cancel-or-failure result.
        /// </summary>
        private string ShowFileSaveView(string filter)
        {
            bool cancel = true;
            try
            {
                if (this._fileSaveView == null)
                {
                    this._fileSaveView = new FileDialogViewToSaveFileDialogAdapter();
                    this._fileSaveView.SetPresenter(this);
                }

                cancel = this._fileSaveView.Show(filter);
            }
            catch (Exception e)
            {
                this.SetErrorProperties("Error opening file save dialog", "Critical Error",
                                        ErrorSeverity.Critical, 30, ToString(), new List<ISolitaryView>());
                this.ExceptionHandler(e);
            }

            if (!cancel)
            {
                return this._fileSaveView.FilePath;
            }

            return null;
        }

        /// <summary>
        /// Reads the modified flag on a worker and polls until it returns, then asks the user
        /// whether to save. A yes saves before the caller goes on to open another file or exit.
        /// </summary>
        private void CheckDataFileModified()
        {
            bool currentOpenDataFileModified = false;
            int threadReturnedFlag = 0;
            this.SetErrorProperties("Error retrieving current open data file path", "Critical Error",
                                               ErrorSeverity.Critical, 31, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     currentOpenDataFileModified =
                                         this._dataInterfaceLayer.CurrentOpenDataFileModified;
                                     threadReturnedFlag = 1;
                                 });

            while (threadReturnedFlag == 0)
            {
                Thread.Sleep(this.threadCheckIterationTime);
            }

            if (currentOpenDataFileModified)
            {
                bool fileSaveFlag = this._mainContainerView.DisplayQuestionMessage("The current file has been modified." + Environment.NewLine +
                                 Environment.NewLine + "Do you want to save the current file?", "Save File");
                if (fileSaveFlag)
                {
                    // Both arguments are false. The first means an already known file path is
                    // reused without a dialog. The second means SaveFile does not re-enable the
                    // main view, which the caller disabled and will re-enable itself, and that
                    // SaveFile returns only once the file is written.
                    this.SaveFile(false, false);
                }
            }
        }

        /// <summary>
        /// Adds one grid column per role in sorted order, so the columns appear alphabetically. It
        /// then copies the objects into a list and hands it to the grid in one Populate call. The
        /// caller must remove the old role columns first.
        /// </summary>
        private void BuildObjectView()
        {
            List<string> roles = this._dataInterfaceLayer.GetRoles();
            roles.Sort();
            foreach (string role in roles)
            {
                this._objectView.AddRole(role);
            }

            List<IGenerateableOracleObjectPermissionSet> objectList = new List<IGenerateableOracleObjectPermissionSet>();
            foreach (IGenerateableOracleObjectPermissionSet oracleObjectPermissionSet in this._dataInterfaceLayer.GetObjects())
            {
                objectList.Add(oracleObjectPermissionSet);
            }

            this._objectView.Populate(objectList);
        }

        /// <summary>
        /// Looks up the object's type. It then fetches one permission list for the object and role
        /// and one for the type, and passes both to the view after clearing it.
        /// </summary>
        private void PopulatePermissionView(string objectName, string role)
        {
            string objectType;
            List<string> objectTypePermissions = null;
            List<string> availablePermissions = null;
            objectType = this._dataInterfaceLayer.GetObjectPermissionSet(objectName).ObjectType;
            objectTypePermissions = this._dataInterfaceLayer.GetPermissions(objectType);
            availablePermissions = this._dataInterfaceLayer.GetPermissions(objectName, role);
            this._permissionView.Clear();
            this._permissionView.Populate(availablePermissions, objectTypePermissions);
        }

        /// <summary>
        /// Registers seven views. The two mapping dialogs and the reference error window share the
        /// main page topic. Clearing first lets the long constructor call this again with its
        /// replacement views, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private void SetupViewToHelpTopicMap()
        {
            this.viewToHelpTopicMap.Clear();
            this.viewToHelpTopicMap.Add(this._mainContainerView, HelpTopic.MainPage);
            this.viewToHelpTopicMap.Add(this._addObjectView, HelpTopic.AddObjectView);
            this.viewToHelpTopicMap.Add(this._statisticsView, HelpTopic.StatisticsView);
            this.viewToHelpTopicMap.Add(this._setDefaultObjectOwnerView, HelpTopic.SetDefaultObjectOwnerView);
            this.viewToHelpTopicMap.Add(this._stringMapperCollectionModificationView, HelpTopic.MainPage);
            this.viewToHelpTopicMap.Add(this._addStringMapperView, HelpTopic.MainPage);
            this.viewToHelpTopicMap.Add(this._removeStringMapperErrorView, HelpTopic.MainPage);
        }

        /// <summary>
        /// Order matters here. The old role columns are removed using the roles of the data still
        /// loaded, before Load replaces that data. The title, role columns and grid are then
        /// rebuilt from the new file, and the main view is re-enabled.
        /// </summary>
        private void OpenFileInWorkerThread(string filePath)
        {
            this.SetErrorProperties("Error opening file", "Critical Error",
                                               ErrorSeverity.Critical, 32, ToString(), new List<ISolitaryView>());
            this.ExecuteInThread(delegate
                                 {
                                     this._permissionView.Clear();
                                     this._objectView.Clear();
                                     List<string> currentRoles = this._dataInterfaceLayer.GetRoles();
                                     foreach (string role in currentRoles)
                                     {
                                         this._objectView.RemoveRole(role);
                                     }

                                     this._dataInterfaceLayer.Load(filePath);
                                     this._mainContainerView.SetTitle(this._dataInterfaceLayer.ApplicationName + " - " +
                                                                      System.IO.Path.GetFileName(this._dataInterfaceLayer.CurrentOpenDataFilePath));
                                     this.BuildObjectView();
                                     this.EnableMainContainerView();
                                 });
        }

        #endregion

        #endregion
    }
}
