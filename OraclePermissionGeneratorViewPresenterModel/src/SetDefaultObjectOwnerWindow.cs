/*
 * A modal dialog for editing a single value, the default object owner, that calls the presenter
 * directly instead of using assigned delegates. The presenter fills the text box with
 * PopulateDefaultObjectOwner, which checks InvokeRequired, and opens the dialog with Show, owned
 * by its MainContainerView. OK sends the text back through SetDefaultObjectOwner, Cancel closes
 * the form and F1 requests help.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    using System;
    using System.Windows.Forms;

    public partial class SetDefaultObjectOwnerWindow : ThreadSafeForm, ISetDefaultObjectOwnerView
    {
        #region Declarations

        private IOraclePermissionGeneratorPresenter _presenter;

        #endregion

        #region Constructor

        public SetDefaultObjectOwnerWindow()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        public void PopulateDefaultObjectOwner(string defaultObjectOwner)
        {
            PopulateDefaultObjectOwnerDelegate delegateMethod = new PopulateDefaultObjectOwnerDelegate(ImplementPopulateDefaultObjectOwner);
            // InvokeRequired is true on any thread other than the one that created the form's
            // handle; Invoke then runs the setter on that thread and waits for it to finish.
            if (InvokeRequired)
            {
                Invoke(delegateMethod, new object[] { defaultObjectOwner });
            }
            else
            {
                delegateMethod(defaultObjectOwner);
            }
        }

        public void Show()
        {
            formClosingFlag = false;
            // The close operation is taken from the presenter on every Show rather than from a
            // property, so SetPresenter must have been called first or this line throws
            // NullReferenceException.
            formCloseOperation = _presenter.CloseSetDefaultObjectOwnerView;
            CheckInvokeAndExecute(
                delegate()
                {
                    DefaultObjectOwnerTextBox.Select();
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
                    DefaultObjectOwnerTextBox.Enabled = true;
                    OkButton.Enabled = true;
                    CancelButton.Enabled = true;
                    // Focus returns to the text box so typing can resume at once.
                    DefaultObjectOwnerTextBox.Focus();
                }
            );

            base.Enable();
        }

        public override void Disable()
        {
            // The base is disabled before the controls, the reverse of the order in Enable.
            base.Disable();

            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = false;
                    DefaultObjectOwnerTextBox.Enabled = false;
                    OkButton.Enabled = false;
                    CancelButton.Enabled = false;
                }
            );
        }

        #endregion

        #region Private Methods

        private void ImplementPopulateDefaultObjectOwner(string defaultObjectOwner)
        {
            DefaultObjectOwnerTextBox.Text = defaultObjectOwner;
        }

        #endregion

        #region Event Handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Sends the text as typed, possibly empty; the dialog is not closed here.
            _presenter.SetDefaultObjectOwner(DefaultObjectOwnerTextBox.Text);
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void SetDefaultObjectOwnerWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 is seen even while the text box has focus; Handled stops
            // further processing of the key.
            if (e.KeyCode == Keys.F1)
            {
                _presenter.ShowHelpTopic(this);
                e.Handled = true;
            }
        }

        #endregion

        #region Delegates

        private delegate void PopulateDefaultObjectOwnerDelegate(string defaultObjectOwner);

        #endregion
    }
}
