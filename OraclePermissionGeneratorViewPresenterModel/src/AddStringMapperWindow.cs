/*
 * A modal dialog that collects a pair of strings, a mapped-from value and a mapped-to value, and
 * passes them to the StringMapperOperationDelegate assigned through AddStringMapperOperation. The
 * caller sets the window title, both label titles, the add delegate and the close delegate through
 * write-only properties, and supplies the presenter with SetPresenter. It then calls Show, which
 * empties both text boxes and opens the dialog owned by the presenter's
 * StringMapperCollectionModificationView. OK forwards the texts, Cancel closes the form and F1
 * asks the presenter for help.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    using System;
    using System.Windows.Forms;

    public partial class AddStringMapperWindow : ThreadSafeForm, IAddStringMapperView
    {
        #region Declarations

        private IOraclePermissionGeneratorPresenter _presenter;

        private string mappedFromTitle;
        private string mappedToTitle;
        /// <summary>
        /// Set only through AddStringMapperOperation and called by OkButton_Click; if it was never
        /// assigned, clicking OK throws NullReferenceException.
        /// </summary>
        private StringMapperOperationDelegate addStringMapperOperation;

        #endregion

        #region Properties

        public string ViewTitle
        {
            set
            {
                Text = value;
            }
        }

        public string MappedFromTitle
        {
            set
            {
                mappedFromTitle = value;
                MappedFromLabel.Text = mappedFromTitle;
            }
        }

        public string MappedToTitle
        {
            set
            {
                mappedToTitle = value;
                MappedToLabel.Text = mappedToTitle;
            }
        }

        public StringMapperOperationDelegate AddStringMapperOperation
        {
            set
            {
                addStringMapperOperation = value;
            }
        }

        public CloseViewDelegate CloseViewOperation
        {
            set
            {
                // Stores the given delegate's Invoke in formCloseOperation, the field inherited
                // from ThreadSafeForm.
                formCloseOperation = value.Invoke;
            }
        }

        #endregion

        #region Constructor

        public AddStringMapperWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        public override void Enable()
        {
            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = true;
                    MappedFromTextBox.Enabled = true;
                    MappedToTextBox.Enabled = true;
                    OkButton.Enabled = true;
                    CancelButton.Enabled = true;
                    MappedFromTextBox.Focus();
                }
            );

            // The controls are switched on before base.Enable runs, while Disable calls
            // base.Disable first and then switches them off.
            base.Enable();
        }

        public override void Disable()
        {
            base.Disable();

            CheckInvokeAndExecute(
                delegate()
                {
                    ControlBox = false;
                    MappedFromTextBox.Enabled = false;
                    MappedToTextBox.Enabled = false;
                    OkButton.Enabled = false;
                    CancelButton.Enabled = false;
                }
            );
        }

        public void Show()
        {
            formClosingFlag = false;

            CheckInvokeAndExecute(
                delegate()
                {
                    // Setting Text to null leaves each box empty, so a reused window does not show
                    // the previous pair.
                    MappedFromTextBox.Text = null;
                    MappedToTextBox.Text = null;

                    MappedFromTextBox.Select();
                    // ShowDialog blocks until the form closes; if the view is not an IWin32Window
                    // the as-cast yields null and no explicit owner is passed.
                    ShowDialog(_presenter.StringMapperCollectionModificationView as IWin32Window);
                }
            );
        }

        #endregion

        #region Event Handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Passes both texts, possibly empty, straight to the delegate; this handler neither
            // validates nor closes the dialog.
            addStringMapperOperation(MappedFromTextBox.Text, MappedToTextBox.Text);
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void AddStringMapperWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches the form even while a text box has focus; marking it
            // handled stops the key going further.
            if (e.KeyCode == Keys.F1)
            {
                _presenter.ShowHelpTopic(this);
                e.Handled = true;
            }
        }

        #endregion
    }
}
