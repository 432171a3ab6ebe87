namespace OraclePermissionGeneratorViewPresenterModel
{
    using System.Windows.Forms;

    /// <summary>
    /// Base of every window. The presenter calls Close, Enable and Disable from worker threads, so
    /// they run on the window's own thread. Closing the window, by its own buttons or by the
    /// presenter, runs formCloseOperation once per showing.
    /// </summary>
    public class ThreadSafeForm : Form
    {
        /// <summary>
        /// Set while the window is closing; each Show resets it.
        /// </summary>
        protected bool formClosingFlag;
        protected FormCloseDelegate formCloseOperation;

        /// <summary>
        /// A window that has been closed takes no more updates, such as the title that a save
        /// still running at exit sets.
        /// </summary>
        protected void CheckInvokeAndExecute(MethodInvoker inputDelegate)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(inputDelegate);
            }
            else
            {
                inputDelegate();
            }
        }

        /// <summary>
        /// Does nothing while the window is already closing.
        /// </summary>
        public new void Close()
        {
            CheckInvokeAndExecute(delegate()
                                  {
                                      if (!formClosingFlag)
                                      {
                                          base.Close();
                                      }
                                  });
        }

        public virtual void Enable()
        {
            CheckInvokeAndExecute(delegate() { Cursor = Cursors.Default; });
        }

        public virtual void Disable()
        {
            CheckInvokeAndExecute(delegate() { Cursor = Cursors.WaitCursor; });
        }

        public void ShowHelpFile(string helpFilePath, string helpFileTopicUrl)
        {
            CheckInvokeAndExecute(delegate() { Help.ShowHelp(this, helpFilePath, HelpNavigator.Topic, helpFileTopicUrl); });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            bool firstClosing = !formClosingFlag;
            formClosingFlag = true;
            base.OnFormClosing(e);
            if (firstClosing && formCloseOperation != null)
            {
                formCloseOperation();
            }
        }
    }
}
