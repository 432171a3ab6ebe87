/*
 * Shows a fixed-size modal dialog with the application name, contact email and product version.
 * The presenter arrives through SetPresenter, and the name and email arrive through write-only
 * properties that only store the values. Show then copies those values into the title and labels,
 * binds the presenter's CloseAboutView as the inherited close operation, and opens the dialog
 * owned by the presenter's main container view. SetPresenter must run before Show, because Show
 * dereferences the presenter.
 */
#region Using Directives

using Message = System.Windows.Forms.Message;

#endregion Using Directives

namespace OraclePermissionGeneratorViewPresenterModel
{
    /// <summary>
    /// Provides information about the application (e.g. author, version etc.) 
    /// </summary>
    public class AboutWindow : ThreadSafeForm, IAboutView
    {
        #region public event properties

        #endregion

        #region public properties

        /// <summary>
        /// Sets the name of the application
        /// </summary>
        public string ApplicationName { set { applicationName = value; } }
        /// <summary>
        /// Sets the contact email for the application
        /// </summary>
        public string ContactEmail { set { contactEmail = value; } }

        #endregion

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label ApplicationNameLabel;
        private System.Windows.Forms.Label AuthorInfoLabel;
        private System.Windows.Forms.Label CopyrightInfoLabel;
        private System.Windows.Forms.Label ApplicationVersionLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label ContactInfoLabel;
        /// <summary>
        /// Only SetPresenter assigns this; Show reads it for the close callback and for the dialog
        /// owner.
        /// </summary>
        private IOraclePermissionGeneratorPresenter _presenter;
        /// <summary>
        /// The name and email are held here rather than written to the labels at once, and Show
        /// applies them each time it runs, so values set after one Show appear on the next.
        /// </summary>
        private string applicationName;
        private string contactEmail;
        
        #endregion Private Fields

        #region Properties

        #endregion

        #region Methods

        #region Construction

        /// <summary>
        /// Create an instance of the AboutWindow class.
        /// </summary>
        public AboutWindow()
        {
            InitializeComponent();

            // The designer text ends in "Application Version: ", so the product version follows it
            // directly; the constructor runs once per instance, so the suffix is never added
            // twice.
            ApplicationVersionLabel.Text = ApplicationVersionLabel.Text 
                                         + System.Windows.Forms.Application.ProductVersion;
        }

        #endregion Construction

        /// <summary>
        /// Set the presenter this view is associated with.
        /// </summary>
        /// <param name="presenter">The presenter this view is associated with.</param>
        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Shows the About window.
        /// </summary>
        public void Show()
        {
            // Both inherited fields are set before the dialog opens, because ShowDialog does not
            // return until the window closes.
            formClosingFlag = false;
            formCloseOperation = new FormCloseDelegate(_presenter.CloseAboutView);
            CheckInvokeAndExecute(delegate()
            {
                // The title is "About " followed by the name; with no name set it is just "About
                // ".
                Text = "About " + applicationName;
                ApplicationNameLabel.Text = applicationName;
                ContactInfoLabel.Text = contactEmail;
                // The call blocks until the window closes; the cast needs the presenter's main
                // container view to be usable as a window owner.
                ShowDialog((System.Windows.Forms.IWin32Window)_presenter.MainContainerView);
            });
        }

        #endregion Methods

        #region Event handlers

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Closing the form ends the ShowDialog call made in Show.
            Close();
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it exists; base.Dispose then releases the form
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OkButton = new System.Windows.Forms.Button();
            this.ApplicationNameLabel = new System.Windows.Forms.Label();
            this.AuthorInfoLabel = new System.Windows.Forms.Label();
            this.CopyrightInfoLabel = new System.Windows.Forms.Label();
            this.ApplicationVersionLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ContactInfoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(222, 80);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ApplicationNameLabel
            // 
            this.ApplicationNameLabel.AutoSize = true;
            this.ApplicationNameLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApplicationNameLabel.Location = new System.Drawing.Point(78, 22);
            this.ApplicationNameLabel.Name = "ApplicationNameLabel";
            this.ApplicationNameLabel.Size = new System.Drawing.Size(0, 19);
            this.ApplicationNameLabel.TabIndex = 0;
            // 
            // AuthorInfoLabel
            // 
            this.AuthorInfoLabel.AutoSize = true;
            this.AuthorInfoLabel.Location = new System.Drawing.Point(79, 58);
            this.AuthorInfoLabel.Name = "AuthorInfoLabel";
            this.AuthorInfoLabel.Size = new System.Drawing.Size(86, 13);
            this.AuthorInfoLabel.TabIndex = 2;
            this.AuthorInfoLabel.Text = "By Sam Carter";
            // 
            // CopyrightInfoLabel
            // 
            this.CopyrightInfoLabel.AutoSize = true;
            this.CopyrightInfoLabel.Location = new System.Drawing.Point(219, 58);
            this.CopyrightInfoLabel.Name = "CopyrightInfoLabel";
            this.CopyrightInfoLabel.Size = new System.Drawing.Size(78, 13);
            this.CopyrightInfoLabel.TabIndex = 3;
            this.CopyrightInfoLabel.Text = "Copyright 2014";
            // 
            // ApplicationVersionLabel
            // 
            this.ApplicationVersionLabel.AutoSize = true;
            this.ApplicationVersionLabel.Location = new System.Drawing.Point(13, 90);
            this.ApplicationVersionLabel.Name = "ApplicationVersionLabel";
            this.ApplicationVersionLabel.Size = new System.Drawing.Size(103, 13);
            this.ApplicationVersionLabel.TabIndex = 4;
            this.ApplicationVersionLabel.Text = "Application Version: ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::OraclePermissionGeneratorViewPresenterModel.Properties.Resources.Database_security;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(16, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // ContactInfoLabel
            // 
            this.ContactInfoLabel.AutoSize = true;
            this.ContactInfoLabel.Location = new System.Drawing.Point(79, 42);
            this.ContactInfoLabel.Name = "ContactInfoLabel";
            this.ContactInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.ContactInfoLabel.TabIndex = 1;
            // 
            // AboutWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 121);
            this.Controls.Add(this.ContactInfoLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ApplicationVersionLabel);
            this.Controls.Add(this.CopyrightInfoLabel);
            this.Controls.Add(this.AuthorInfoLabel);
            this.Controls.Add(this.ApplicationNameLabel);
            this.Controls.Add(this.OkButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
