/*
 * Shows a modal dialog that lists the names of added and removed objects, each list headed by a
 * count label. PopulateAddedObjects and PopulateRemovedObjects each fill one label and one
 * read-only text box. Show then opens the dialog, owned by the presenter's main container view.
 * Show dereferences the presenter, so SetPresenter must come first. Because KeyPreview is on,
 * pressing F1 anywhere in the window asks the presenter for help.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using Message = System.Windows.Forms.Message;

#endregion Namespaces

namespace OraclePermissionGeneratorViewPresenterModel
{
    /// <summary>
    /// Displays information about added and removed objects.  
    /// </summary>
    public class StatisticsWindow : ThreadSafeForm, IStatisticsView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox AddedObjectsTextBox;
        private System.Windows.Forms.TextBox RemovedObjectsTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label AddedObjectsLabel;
        private System.Windows.Forms.Label RemovedObjectsLabel;
        /// <summary>
        /// Only SetPresenter assigns this; Show and the F1 handler both dereference it.
        /// </summary>
        private IOraclePermissionGeneratorPresenter _presenter;

        #region Construction

        /// <summary>
        /// Creates an instance of the StatisticsWindow class.
        /// </summary>
        public StatisticsWindow()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Set the presenter this view is associated with.
        /// </summary>
        /// <param name="presenter">The presenter this view is associated with.</param>
        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Populate the list of added objects for display.
        /// </summary>
        /// <param name="addedObjectNames">Object names to display.</param>
        public void PopulateAddedObjects(List<string> addedObjectNames)
        {
            // Each call replaces the earlier label and list rather than adding to them.
            CheckInvokeAndExecute(delegate()
                                           {
                                               // Only a count of exactly 1 takes the singular: 1
                                               // gives "1 Object Added", while 0 gives "0 Objects
                                               // Added" and 3 gives "3 Objects Added".
                                               if (addedObjectNames.Count == 1)
                                               {
                                                   AddedObjectsLabel.Text = addedObjectNames.Count.ToString() + " Object Added";
                                               }
                                               else
                                               {
                                                   AddedObjectsLabel.Text = addedObjectNames.Count.ToString() + " Objects Added";
                                               } 
                                               // The box is cleared first so that names from a
                                               // previous call do not remain.
                                               AddedObjectsTextBox.Text = "";
                                               foreach (string eachObjectName in addedObjectNames)
                                               {
                                                   // Each name is followed by a line break, so the text
                                                   // ends with one trailing newline; an empty list
                                                   // leaves the box empty, and a null list already
                                                   // fails at the Count check.
                                                   AddedObjectsTextBox.Text = AddedObjectsTextBox.Text + eachObjectName + Environment.NewLine;
                                               }
                                            });
        }

        /// <summary>
        /// Populate the list of removed objects for display.
        /// </summary>
        /// <param name="removedObjectNames">Object names to display.</param>
        public void PopulateRemovedObjects(List<string> removedObjectNames)
        {
            CheckInvokeAndExecute(delegate()
            {
                // Same singular/plural rule as the added list: two names give "2 Objects Removed".
                if (removedObjectNames.Count == 1)
                {
                    RemovedObjectsLabel.Text = removedObjectNames.Count.ToString() + " Object Removed";
                }
                else
                {
                    RemovedObjectsLabel.Text = removedObjectNames.Count.ToString() + " Objects Removed";
                }
                RemovedObjectsTextBox.Text = "";
                foreach (string eachObjectName in removedObjectNames)
                {
                    // Names appear one per line in list order, with duplicates kept.
                    RemovedObjectsTextBox.Text = RemovedObjectsTextBox.Text + eachObjectName + Environment.NewLine;
                }
            });
        }

        /// <summary>
        /// Shows the Statistics window.
        /// </summary>
        public void Show()
        {
            // The inherited closing state is set before the dialog opens, because ShowDialog
            // blocks until the window closes.
            formClosingFlag = false;
            formCloseOperation = new FormCloseDelegate(_presenter.CloseStatisticsView);
            CheckInvokeAndExecute(delegate()
            {
                // Focus goes to OK before the modal loop starts, so Enter or Space presses it
                // straight away.
                OkButton.Select();
                // The call blocks until OK or the window frame closes the dialog.
                ShowDialog((System.Windows.Forms.IWin32Window)_presenter.MainContainerView);
            });
        }

        #region Event handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void StatisticsWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // With KeyPreview on, F1 reaches this handler even while a text box has focus; other
            // keys pass through untouched.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                _presenter.ShowHelpTopic(this);
                // Marking the key handled keeps the focused control from processing F1 as well.
                e.Handled = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it exists; base.Dispose then releases the form
            // and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AddedObjectsTextBox = new System.Windows.Forms.TextBox();
            this.RemovedObjectsTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.AddedObjectsLabel = new System.Windows.Forms.Label();
            this.RemovedObjectsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AddedObjectsTextBox
            // 
            this.AddedObjectsTextBox.Location = new System.Drawing.Point(12, 26);
            this.AddedObjectsTextBox.Multiline = true;
            this.AddedObjectsTextBox.Name = "AddedObjectsTextBox";
            this.AddedObjectsTextBox.ReadOnly = true;
            this.AddedObjectsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddedObjectsTextBox.Size = new System.Drawing.Size(268, 89);
            this.AddedObjectsTextBox.TabIndex = 0;
            this.AddedObjectsTextBox.WordWrap = false;
            // 
            // RemovedObjectsTextBox
            // 
            this.RemovedObjectsTextBox.Location = new System.Drawing.Point(12, 142);
            this.RemovedObjectsTextBox.Multiline = true;
            this.RemovedObjectsTextBox.Name = "RemovedObjectsTextBox";
            this.RemovedObjectsTextBox.ReadOnly = true;
            this.RemovedObjectsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.RemovedObjectsTextBox.Size = new System.Drawing.Size(268, 89);
            this.RemovedObjectsTextBox.TabIndex = 1;
            this.RemovedObjectsTextBox.WordWrap = false;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(196, 244);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AddedObjectsLabel
            // 
            this.AddedObjectsLabel.AutoSize = true;
            this.AddedObjectsLabel.Location = new System.Drawing.Point(9, 9);
            this.AddedObjectsLabel.Name = "AddedObjectsLabel";
            this.AddedObjectsLabel.Size = new System.Drawing.Size(0, 13);
            this.AddedObjectsLabel.TabIndex = 7;
            // 
            // RemovedObjectsLabel
            // 
            this.RemovedObjectsLabel.AutoSize = true;
            this.RemovedObjectsLabel.Location = new System.Drawing.Point(9, 125);
            this.RemovedObjectsLabel.Name = "RemovedObjectsLabel";
            this.RemovedObjectsLabel.Size = new System.Drawing.Size(0, 13);
            this.RemovedObjectsLabel.TabIndex = 8;
            // 
            // StatisticsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(290, 279);
            this.Controls.Add(this.RemovedObjectsLabel);
            this.Controls.Add(this.AddedObjectsLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RemovedObjectsTextBox);
            this.Controls.Add(this.AddedObjectsTextBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatisticsWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Added and Removed Object Statistics";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StatisticsWindow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
