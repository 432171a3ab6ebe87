/*
 * A modal error window. The presenter sets its title, its message and the list of referencing
 * items through write-only properties, then calls Show, which opens it over the pair list window.
 * OK closes it through ThreadSafeForm's Close. Unlike AddObjectWindow, Show registers no close
 * handler here.
 */
namespace OraclePermissionGeneratorViewPresenterModel
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Tells why a pair could not be removed and lists the objects that use it.
    /// </summary>
    public partial class RemoveStringMapperErrorWindow : ThreadSafeForm, IRemoveStringMapperErrorView
    {
        #region Declarations

        private IOraclePermissionGeneratorPresenter _presenter;

        #endregion

        #region Properties

        public string ViewTitle
        {
            set
            {
                Text = value;
            }
        }

        public string Message
        {
            set
            {
                MessageLabel.Text = value;
            }
        }

        public List<string> ReferencedItems
        {
            set
            {
                // Clearing before AddRange means each assignment replaces the list. The value must
                // not be null, because ToArray is called on it.
                ReferencedItemsListBox.Items.Clear();
                ReferencedItemsListBox.Items.AddRange(value.ToArray());
            }
        }

        #endregion

        #region Constructor

        public RemoveStringMapperErrorWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        public void Show()
        {
            // Reset so that ThreadSafeForm's Close works again on this showing after an earlier
            // closing set the flag.
            formClosingFlag = false;

            CheckInvokeAndExecute(
                delegate()
                {
                    // Gives the OK button focus, so Enter or Space on the focused button dismisses
                    // the window.
                    OkButton.Select();
                    // Modal over the list window whose removal was refused.
                    ShowDialog(_presenter.StringMapperCollectionModificationView as IWin32Window);
                }
            );
        }

        #endregion

        #region Event Handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // ThreadSafeForm's Close skips the call if the window is already closing.
            Close();
        }

        #endregion
    }
}
