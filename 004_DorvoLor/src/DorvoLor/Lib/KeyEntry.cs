/*
 * Provides a license key panel: the user can view, type, request and validate a key, and the
 * control reports success to its host through an event. When it loads outside the designer, it
 * copies the install key from an optional ClientLicense into the text box, but only if that
 * license reports itself licensed, and then creates the License object that the Validate and
 * Request buttons call. A validation result of 1 raises LicenseValidated with a message; any other
 * result goes to License.ShowValidationError with the parent form. Cut, Copy and Paste let menus
 * act on the private key box, and the link labels start external processes, showing a message box
 * if starting fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenvoRix.InstallKey;
using ZenvoRix.InstallKey.ClientSide;

namespace DorvoLor.Lib
{
    /// <summary>
    /// This is a mini wrapper around thre License stuff that gets a license
    /// key from the user's PC, and then shows the key in a text box, 
    /// and validates it.  This control uses the License class to interact with
    /// the Loma Consultancy InstallKey Client and Server and does not know anything
    /// about the product request or product specifics.
    /// </summary>
    public class KeyEntry : UserControl
    {
        #region Instance Variables ......................................

        /// <summary>
        /// Set by the second constructor and null from the parameterless one; when null, OnLoad
        /// leaves the key box as the designer set it.
        /// </summary>
        private readonly ClientLicense _clientLicense;
        /// <summary>
        /// Created in OnLoad rather than in the constructors, so the Validate and Request handlers,
        /// which call it without a null check, depend on the control having loaded.
        /// </summary>
        private License _license;

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblKeyPrompt;
        private TextBox txtKey;
        private Button btnValidate;
        private Button btnRequestKey;
        private LinkLabel llShowRegistry;
        private Label lblRegistry;
        private Label lblWebPage;
        private LinkLabel llWebPage;
        private Button btnClose;

        #endregion
        
        #region Constructors ............................................

        /// <summary>
        /// LDC
        /// </summary>
        public KeyEntry()
        {
            InitializeComponent();
            _clientLicense = null;
        }

        /// <summary>
        /// Use this constructor to pre-initialise the license for official users.
        /// </summary>
        /// <param name="cl">A module and feature licensed ClientLicense object.</param>
        public KeyEntry(ClientLicense cl)
        {
            InitializeComponent();
            _clientLicense = cl;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no license lookup runs and _license stays null.
            if ( DesignMode ) 
                return;

            // A ClientLicense that is not licensed leaves the key box unchanged.
            if ( _clientLicense != null && _clientLicense.IsLicensed )
                txtKey.Text = _clientLicense.InstallKey;

            _license = new License();
        }

        #endregion

        #region Event Handlers ..........................................

        /// <summary>
        /// Raised through OnLicenseUpdate in two cases: a key validates with result 1, or a key
        /// request returns an empty string; each case sets its own Message.
        /// </summary>
        public event EventHandler<LicenseUpdateEventArgs> LicenseValidated;

        public class LicenseUpdateEventArgs : EventArgs
        {
            private string _message;

            public string Message
            {
                get
                {
                    return _message;
                }
                set
                {
                    _message = value;
                }
            }
        }

        /// <summary>
        /// Fire the OnLiceseUpdate event if the event has been registered.
        /// </summary>
        protected void OnLicenseUpdate(LicenseUpdateEventArgs e)
        {
            // The handler is copied to a local before the null test, so a handler removed between
            // the test and the call cannot cause a null reference.
            EventHandler<LicenseUpdateEventArgs> ev = LicenseValidated;
            if ( ev != null )
                ev(this, e);
        }

        #endregion

        #region Public Methods ..........................................
        /// <summary>
        /// Simple Cut Wrapper on the textbox.
        /// Eash textbox provides Cut Copy and Paste however these
        /// subs are provided so that the menu items in the
        /// view won't have to hit the private control.
        /// </summary>
        public void Cut()
        {
            this.txtKey.Cut();
        }
        /// <summary>
        /// Simple Copy Wrapper on the textbox.
        /// Eash textbox provides Cut Copy and Paste however these
        /// subs are provided so that the menu items in the
        /// view won't have to hit the private control.
        /// </summary>
        public void Copy()
        {
            this.txtKey.Copy();
        }
        /// <summary>
        /// Simple Paste Wrapper on the textbox.
        /// Eash textbox provides Cut Copy and Paste however these
        /// subs are provided so that the menu items in the
        /// view won't have to hit the private control.
        /// </summary>
        public void Paste()
        {
            this.txtKey.Paste();
        }

        #endregion
        
        #region Private Methods .........................................

        private void llShowRegistry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                llShowRegistry.LinkVisited = true;
                // LinkVisited is set before the start, so the link shows as visited even if
                // starting fails.
                StartApplication(@"regedit.exe");
            }
            catch
            {
                // StartApplication already catches its own start failures, so this box only
                // appears if something else in the try block throws.
                MessageBox.Show(@"Unable to open the [REGEDIT] Application. The system returned the following error: ", @"CodeKey Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void StartApplication(string applicationToStart)
        {
            try
            {
                // Any exception from starting the process is caught below and reported in a
                // message box, so callers never see it.
                System.Diagnostics.Process.Start(applicationToStart);
            }
            catch (Exception)
            {
                MessageBox.Show(@"Unable to open the Application you selected. The system returned the following error: ", @"CodeKey Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch only runs if it is set
            // elsewhere; child controls in Controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblKeyPrompt = new Label();
            this.txtKey = new TextBox();
            this.btnValidate = new Button();
            this.btnRequestKey = new Button();
            this.llShowRegistry = new LinkLabel();
            this.lblRegistry = new Label();
            this.lblWebPage = new Label();
            this.llWebPage = new LinkLabel();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(StringLookup.Get(1776916826), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(3, 12);
            this.lblTitle.Name = StringLookup.Get(1776911937);
            this.lblTitle.Size = new Size(167, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = StringLookup.Get(1776916863);
            // 
            // lblKeyPrompt
            // 
            this.lblKeyPrompt.AutoSize = true;
            this.lblKeyPrompt.Font = new Font(StringLookup.Get(1776916826), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblKeyPrompt.Location = new Point(5, 59);
            this.lblKeyPrompt.Name = StringLookup.Get(1776912374);
            this.lblKeyPrompt.Size = new Size(217, 17);
            this.lblKeyPrompt.TabIndex = 1;
            this.lblKeyPrompt.Text = StringLookup.Get(1776916745);
            // 
            // txtKey
            // 
            this.txtKey.Font = new Font(StringLookup.Get(1776916826), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtKey.Location = new Point(8, 79);
            this.txtKey.Name = StringLookup.Get(1776916784);
            this.txtKey.Size = new Size(387, 23);
            this.txtKey.TabIndex = 2;
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new Point(401, 79);
            this.btnValidate.Name = StringLookup.Get(1776916161);
            this.btnValidate.Size = new Size(76, 23);
            this.btnValidate.TabIndex = 3;
            this.btnValidate.Text = StringLookup.Get(1776916190);
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new EventHandler((sender, e) => {
                string key = txtKey.Text.Trim();
                int result = _license.ValidateKey(key);
                if (result == 1)
                {
                    LicenseUpdateEventArgs args = new LicenseUpdateEventArgs();
                    args.Message = StringLookup.Get(1776916565);
                    OnLicenseUpdate(args);
                    return;
                }
                _license.ShowValidationError(result, this.ParentForm);
                    });
            // 
            // btnRequestKey
            // 
            this.btnRequestKey.Location = new Point(304, 108);
            this.btnRequestKey.Name = StringLookup.Get(1776916206);
            this.btnRequestKey.Size = new Size(91, 23);
            this.btnRequestKey.TabIndex = 4;
            this.btnRequestKey.Text = StringLookup.Get(1776916208);
            this.btnRequestKey.UseVisualStyleBackColor = true;
            this.btnRequestKey.Visible = false;
            this.btnRequestKey.Click += new EventHandler((sender, e) => {
                string key = _license.RequestKey(10);
                if (key.Length > 0)
                {
                    txtKey.Text = key;
                    int result = _license.ValidateKey(key);
                    if (result == 1)
                    {
                        LicenseUpdateEventArgs validArgs = new LicenseUpdateEventArgs();
                        validArgs.Message = StringLookup.Get(1776916490);
                        OnLicenseUpdate(validArgs);
                        return;
                    }
                    _license.ShowValidationError(result, this.ParentForm);
                    return;
                }
                LicenseUpdateEventArgs args = new LicenseUpdateEventArgs();
                args.Message = StringLookup.Get(1776916534);
                OnLicenseUpdate(args);
                    });
            // 
            // llShowRegistry
            // 
            this.llShowRegistry.AutoSize = true;
            this.llShowRegistry.Location = new Point(110, 136);
            this.llShowRegistry.Name = StringLookup.Get(1776911576);
            this.llShowRegistry.Size = new Size(117, 13);
            this.llShowRegistry.TabIndex = 16;
            this.llShowRegistry.TabStop = true;
            this.llShowRegistry.Text = StringLookup.Get(1776911612);
            this.llShowRegistry.LinkClicked += new LinkLabelLinkClickedEventHandler(llShowRegistry_LinkClicked);
            // 
            // lblRegistry
            // 
            this.lblRegistry.AutoSize = true;
            this.lblRegistry.Location = new Point(5, 136);
            this.lblRegistry.Name = StringLookup.Get(1776912186);
            this.lblRegistry.Size = new Size(95, 13);
            this.lblRegistry.TabIndex = 15;
            this.lblRegistry.Text = StringLookup.Get(1776916108);
            // 
            // lblWebPage
            // 
            this.lblWebPage.AutoSize = true;
            this.lblWebPage.Location = new Point(5, 111);
            this.lblWebPage.Name = StringLookup.Get(1776912158);
            this.lblWebPage.Size = new Size(87, 13);
            this.lblWebPage.TabIndex = 14;
            this.lblWebPage.Text = StringLookup.Get(1776912161);
            // 
            // llWebPage
            // 
            this.llWebPage.AutoSize = true;
            this.llWebPage.Location = new Point(110, 111);
            this.llWebPage.Name = StringLookup.Get(1776912225);
            this.llWebPage.Size = new Size(136, 13);
            this.llWebPage.TabIndex = 13;
            this.llWebPage.TabStop = true;
            this.llWebPage.Text = StringLookup.Get(1776912252);
            this.llWebPage.LinkClicked += new LinkLabelLinkClickedEventHandler((sender, e) => {
                try
                {
                    llWebPage.LinkVisited = true;
                    System.Diagnostics.Process.Start(StringLookup.Get(1776912484));
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    StartApplication(StringLookup.Get(1776912399));
                }
                catch (Exception)
                {
                    MessageBox.Show(@"Unable to open the [REGEDIT] Application. The system returned the following error: ", @"CodeKey Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                    });
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(424, 126);
            this.btnClose.Name = StringLookup.Get(1776911506);
            this.btnClose.Size = new Size(53, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = StringLookup.Get(1776911520);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler((sender, e) => {
                this.ParentForm.Close();
                    });
            // 
            // KeyEntry
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.llShowRegistry);
            this.Controls.Add(this.lblRegistry);
            this.Controls.Add(this.lblWebPage);
            this.Controls.Add(this.llWebPage);
            this.Controls.Add(this.btnRequestKey);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKeyPrompt);
            this.Controls.Add(this.lblTitle);
            this.Name = StringLookup.Get(1776916132);
            this.Size = new Size(519, 238);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
