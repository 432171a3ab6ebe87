/*
 * A dialog for entering a new object. The presenter fills the type list and owner box, then calls
 * Show, which opens the window modally over the main window. OK passes the name, type, owner and
 * the two flags to the presenter. Show registers the presenter's CloseAddObjectView as the close
 * handler, so ThreadSafeForm's closing hook reports the close once per showing, whichever way the
 * window closes. Enable and Disable switch every input control and the close box on or off on the
 * window's own thread.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class AddObjectWindow : ThreadSafeForm, IAddObjectView
    {
        #region Declarations

        /// <summary>
        /// Must be set through SetPresenter before Show, OK or F1, because each of them reads it.
        /// </summary>
        private IOraclePermissionGeneratorPresenter _presenter;

        #endregion

        #region Constructor

        public AddObjectWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        public void PopulateObjectTypes(List<string> objectTypes)
        {
            CheckInvokeAndExecute(
                delegate()
                {
                    // Clearing first means a second population replaces the list instead of adding
                    // to it.
                    ObjectTypeComboBox.Items.Clear();
                    ObjectTypeComboBox.Items.AddRange(objectTypes.ToArray());
                }
            );
        }

        public void PopulateObjectOwner(string objectOwner)
        {
            CheckInvokeAndExecute(
                delegate()
                {
                    ObjectOwnerTextBox.Text = objectOwner;
                }
            );
        }

        public void Show()
        {
            // Reset so that the first closing of this showing runs formCloseOperation again; while
            // this flag is set, ThreadSafeForm's Close ignores calls.
            formClosingFlag = false;
            formCloseOperation = _presenter.CloseAddObjectView;
            CheckInvokeAndExecute(
                delegate()
                {
                    // The name and flags are cleared on every showing; the types and owner come
                    // from the presenter just before.
                    ObjectNameTextBox.Text = null;
                    AddCheckBox.Checked = false;
                    RemoveCheckBox.Checked = false;
                    ObjectNameTextBox.Select();
                    // ShowDialog blocks until the window closes, and the main container view is
                    // its owner.
                    ShowDialog(_presenter.MainContainerView as IWin32Window);
                }
            );
        }

        public override void Enable()
        {
            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = true;
                    ObjectNameTextBox.Enabled = true;
                    ObjectTypeComboBox.Enabled = true;
                    ObjectOwnerTextBox.Enabled = true;
                    AddCheckBox.Enabled = true;
                    RemoveCheckBox.Enabled = true;
                    OkButton.Enabled = true;
                    CancelButton.Enabled = true;
                    // Focus goes back to the name box, so typing can resume once the presenter
                    // enables the window again.
                    ObjectNameTextBox.Focus();
                }
            );

            // The controls come on before the base resets the wait cursor. Disable does the
            // reverse, setting the busy cursor before the controls go grey.
            base.Enable();
        }

        public override void Disable()
        {
            base.Disable();

            CheckInvokeAndExecute(
                delegate()
                {
                    // Removing the control box takes away the title bar's close button while the
                    // window is disabled.
                    ControlBox = false;
                    ObjectNameTextBox.Enabled = false;
                    ObjectTypeComboBox.Enabled = false;
                    ObjectOwnerTextBox.Enabled = false;
                    AddCheckBox.Enabled = false;
                    RemoveCheckBox.Enabled = false;
                    OkButton.Enabled = false;
                    CancelButton.Enabled = false;
                }
            );
        }

        #endregion

        #region Event Handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // The presenter validates the entry and closes the window when it is added.
            _presenter.AddObject(ObjectNameTextBox.Text, ObjectTypeComboBox.Text, ObjectOwnerTextBox.Text,
                                 AddCheckBox.Checked, RemoveCheckBox.Checked);
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Calls ThreadSafeForm's Close, whose closing hook then calls the presenter's
            // CloseAddObjectView.
            Close();
        }

        private void AddObjectWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the help topic for this window, and Handled stops the key from being
            // processed further.
            if (e.KeyCode == Keys.F1)
            {
                _presenter.ShowHelpTopic(this);
                e.Handled = true;
            }
        }

        #endregion
    }
}
