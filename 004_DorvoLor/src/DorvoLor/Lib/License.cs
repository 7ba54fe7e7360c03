/*
 * Implements a license manager window and a small log record type. LicenseForm asks a License
 * object for the current ClientLicense and shows one control in its center panel: a KeyEntry for
 * entering a key while the license is not valid, or a LicensedControl once it is. SetControls is
 * the shared refresh step: it re-reads the license, toggles the menu items, sets the status text
 * and swaps KeyEntry for LicensedControl after a successful validation. On close, the form reports
 * to subscribers whether the center panel still holds a KeyEntry. Nearly every method catches its
 * exceptions and logs them through SimpleLogger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using ZenvoRix.InstallKey.ClientSide;
using System.Web.Services;
using System.Management;
using System.Reflection;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Modal license window whose center panel always holds at most one control, and whose menus
    /// and status text follow the license state read in SetControls.
    /// </summary>
    public class LicenseForm : Form
    {        
        /// <summary>
        /// Compared against 1 when the form is first shown; only values above 1 start the trial
        /// handling in License.Trialling.
        /// </summary>
        public int OpenStatus = 0;

        /// <summary>
        /// Source of the client license and of its validity and trial checks; created in the
        /// constructor and used by every later method.
        /// </summary>
        private License                 _license;
        /// <summary>
        /// Re-read from _license in the constructor, OnLoad and SetControls, so it reflects the
        /// latest stored license rather than a snapshot.
        /// </summary>
        private ClientLicense           _clientLicense;
        /// <summary>
        /// Cached result of the last validity check, set only in SetControls and used to choose
        /// menu visibility.
        /// </summary>
        private bool                    _licensed;
        /// <summary>
        /// Filled by TakeScreenshot and drawn by the PrintPage handler, so it must be set before
        /// printing starts.
        /// </summary>
        private Bitmap                  _screenshot;
        private SimpleLogger            _logger;

        /// <summary>
        /// Raised from the FormClosed handler with LicenseStatus 1 when the license control is
        /// showing and 0 when key entry is still showing.
        /// </summary>
        public event EventHandler<LicenseFormClosedEventArgs> LicenseFormClosed;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip AdvancedAdminMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CONNECTIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem PrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ExitToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator EditToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator HelpToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.Panel Panel_CENTER;
        private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FeedSettingsToolStripMenuItem;

        public LicenseForm()
        {            
            // Created before the try block so that the catch below, and every other handler, can
            // always log.
            _logger = new SimpleLogger();

            try
            {
                InitializeComponent();

                // Attached once here, so each call to Print reuses this handler and prints
                // whatever bitmap _screenshot holds at that moment.
                _printDocument.PrintPage += new PrintPageEventHandler
                (
                    delegate(Object o, PrintPageEventArgs e)
                    {                
                        try
                        {
                            // If no screenshot was taken, _screenshot is null, DrawImage throws,
                            // and the page is logged as an error instead of printed.
                            e.Graphics.DrawImage(_screenshot, 0, 0);
                        }
                        catch (System.Exception exc)
                        {
                            _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
                        }
                    }
                );

                this._license = new License();

                _clientLicense = this._license.GetClientLicense();
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }            
        }

        /// <summary>
        /// Captures the screen area covered by the form, starting at its Location and using its
        /// full outer Size, into a new bitmap kept in _screenshot for printing.
        /// </summary>
        private void TakeScreenshot()
        {
            try        
            {
                Graphics g = this.CreateGraphics();

                Size formSize = this.Size;                
                                                
                _screenshot = new Bitmap(formSize.Width, formSize.Height, g);
                
                Graphics imgGraphics = Graphics.FromImage(_screenshot);
                
                // Copies from screen coordinates, so anything on screen over the form at this
                // moment is captured too.
                imgGraphics.CopyFromScreen(this.Location.X,this.Location.Y, 0, 0, formSize);
            }                        
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        readonly PrintDocument _printDocument = new PrintDocument();

        /// <summary>
        /// Turns this form into a fixed, topmost, centered dialog without a control box, shows it
        /// owned by pForm, then returns the install key if the license is valid and an empty string
        /// otherwise or on any exception.
        /// </summary>
        internal string ShowLicenseDialog(MainForm pForm)
        {
            try
            {
                ShowIcon = false;
                TopMost = true;
                MinimizeBox = false;
                MaximizeBox = false;
                ControlBox = false;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                SizeGripStyle = SizeGripStyle.Hide;
                StartPosition = FormStartPosition.CenterScreen;
               
                // ShowDialog must run on pForm's UI thread, so a call from another thread is
                // marshalled there with BeginInvoke.
                if (pForm.InvokeRequired)
                {
                    pForm.BeginInvoke((MethodInvoker)delegate()                    
                    {                                            
                        this.ShowDialog(pForm);
                    });
                }
                else
                {
                    this.ShowDialog(pForm);
                }

                if (this._license.IsValid(_clientLicense))
                {
                    return _clientLicense.InstallKey;
                }

                return string.Empty;
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the install key of the license held in _clientLicense, or an empty string if
        /// reading it throws.
        /// </summary>
        internal string GetInstallKey(ClientLicense pclzLicense)
        {
            try
            {
                return this._clientLicense.InstallKey;                
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);                
                return string.Empty;
            }            
        }

        /// <summary>
        /// Chooses the initial content of the center panel once the form loads; SetControls then
        /// refreshes menus and status for that content.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {                
                base.OnLoad(e);
                
                // In the designer there is no license to read, so setup stops here.
                if (DesignMode)
                    return;

                this._clientLicense = this._license.GetClientLicense();

                // With no client license, the panel stays empty and SetControls is not called.
                if (this._clientLicense == null)
                    return;

                // Control or Key Entry
                if (_license.IsValid(_clientLicense))
                {
                    LicensedControl lc = new LicensedControl(this._clientLicense);
                    Panel_CENTER.Controls.Add(lc);
                    lc.Dock = DockStyle.Fill;
                }
                else
                {                  
                    //Subscribe to the license validated event
                    KeyEntry ke = new KeyEntry(_clientLicense);
                    // Lets the key entry control report validation so SetControls can refresh the
                    // menus and swap in the licensed view.
                    ke.LicenseValidated += new EventHandler<KeyEntry.LicenseUpdateEventArgs>(Key_LicenseValidated);
                    
                    Panel_CENTER.Controls.Add(ke);
                    ke.Dock = DockStyle.Fill;
                }

                SetControls(string.Empty);
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Passes the message from KeyEntry to SetControls, where a non-empty message takes
        /// priority over the default status text.
        /// </summary>
        void Key_LicenseValidated(object sender, KeyEntry.LicenseUpdateEventArgs e)
        {
            try
            {
                SetControls(e.Message);
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {

                using (InfoDialog dlg = new InfoDialog())
                {
                    dlg.ShowDialog();
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Re-reads the license and brings the menus, status text and center panel in line with it;
        /// an empty pstrMessage selects a default status text.
        /// </summary>
        private void SetControls(string pstrMessage)
        {
            try
            {
                this._clientLicense = this._license.GetClientLicense();
                this._licensed = this._license.IsValid(_clientLicense);

                // Print appears only when licensed, Cut and Paste only when not; Copy stays
                // visible in both states because both panel controls support it.
                this.PrintToolStripMenuItem.Visible = _licensed;
                this.CutToolStripMenuItem.Visible = !_licensed;
                this.PasteToolStripMenuItem.Visible = !_licensed;
                this.toolStripSeparator1.Visible = _licensed;
                this.ExitToolStripSeparator.Visible = _licensed;
                this.ToolStripSeparator2.Visible = _licensed;
                this.EditToolStripSeparator.Visible = _licensed;
                this.HelpToolStripSeparator.Visible = _licensed;
                this.ToolStripSeparator1.Visible = _licensed;

                // Status text order: the given message first, then "License OK", then the
                // trial-expired text, then "Please Validate". For example, an empty message with
                // an invalid license whose trial has expired yields "Trial Period Expired".
                if (pstrMessage!=string.Empty)
                {
                    MessageToolStripStatusLabel.Text = pstrMessage;
                }
                else if (_licensed)
                {
                    this.MessageToolStripStatusLabel.Text = "License OK";
                }
                else if (License.IsTrialExpired(_clientLicense))
                {
                    MessageToolStripStatusLabel.Text = "Trial Period Expired";
                }
                else
                {
                    MessageToolStripStatusLabel.Text = "Please Validate";
                }


                // Only the first panel control is checked; an empty panel throws here, and the
                // exception is caught and logged below.
                if (Panel_CENTER.Controls[0].GetType() == typeof(KeyEntry))
                {
                    if (_licensed)
                    {
                        // The key entry control is removed from the panel and disposed before the
                        // licensed view takes its place, so Controls[0] becomes a LicensedControl.
                        Control ctrKeyEntry = Panel_CENTER.Controls[0];

                        Panel_CENTER.Controls.Clear();
                        ctrKeyEntry.Dispose();

                        LicensedControl lc = new LicensedControl(_clientLicense);
                        Panel_CENTER.Controls.Add(lc);
                        lc.Dock = DockStyle.Fill;
                    }
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Cut and Paste act only while the panel shows a KeyEntry; the as cast yields null for any
        /// other control, so the click does nothing.
        /// </summary>
        private void cutToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                KeyEntry ctrKeyEntry = Panel_CENTER.Controls[0] as KeyEntry;
                if (ctrKeyEntry != null)
                {
                    ctrKeyEntry.Cut();
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }        
        }

        /// <summary>
        /// Copy is forwarded to whichever of the two panel control types is showing.
        /// </summary>
        private void copyToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                KeyEntry ctrKeyEntry = Panel_CENTER.Controls[0] as KeyEntry;
                LicensedControl ctrLicensed = Panel_CENTER.Controls[0] as LicensedControl;

                if (ctrKeyEntry != null)
                {
                    ctrKeyEntry.Copy();
                }

                if (ctrLicensed != null)
                {
                    ctrLicensed.Copy();
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        private void pasteToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                KeyEntry ctrKeyEntry = Panel_CENTER.Controls[0] as KeyEntry;
                if (ctrKeyEntry != null)
                {
                    ctrKeyEntry.Paste();
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }            
        }

        /// <summary>
        /// The screenshot must be taken before Print, because the PrintPage handler draws the
        /// bitmap held at that moment.
        /// </summary>
        private void PrintToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                TakeScreenshot();

                this._printDocument.Print();
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Derives the reported status from the panel content alone: any first control other than
        /// KeyEntry counts as licensed (1); an empty panel throws on Controls[0], is logged, and no
        /// event is raised.
        /// </summary>
        private void LicenseForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                bool blnLicenseOK = Panel_CENTER.Controls[0].GetType() == typeof(KeyEntry)
                    ? false : true;

                LicenseFormClosedEventArgs a = new LicenseFormClosedEventArgs();

                a.LicenseStatus = blnLicenseOK ? 1 : 0;

                this.OnLicenseFormClosed(a);

            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }

        }
        
        /// <summary>
        /// Copies the delegate to a local before the null check so that a handler removed in
        /// between does not cause a null call.
        /// </summary>
        protected virtual void OnLicenseFormClosed(LicenseFormClosedEventArgs e)
        {
            try
            {
                EventHandler<LicenseFormClosedEventArgs> handler = LicenseFormClosed;
                if (handler != null)
                {
                    handler(this,e);
                }
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Carries the close result to LicenseFormClosed subscribers: 1 for licensed view shown, 0
        /// for key entry shown.
        /// </summary>
        public class LicenseFormClosedEventArgs : EventArgs
        {
            private int _licenseStatus;

            public int LicenseStatus
            {
                get { return _licenseStatus; }
                set { _licenseStatus = value; }
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Replaces whatever the panel shows with a fresh KeyEntry wired to Key_LicenseValidated;
        /// clearing first keeps the new control at Controls[0], which SetControls and the close
        /// handler rely on.
        /// </summary>
        private void FeedSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                KeyEntry ke = new KeyEntry(_clientLicense);
                ke.LicenseValidated += new EventHandler<KeyEntry.LicenseUpdateEventArgs>(Key_LicenseValidated);

                Panel_CENTER.Controls.Clear();
                Panel_CENTER.Controls.Add(ke);
                ke.Dock = DockStyle.Fill;
            }
            catch (System.Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, status strip and center panel and wires the click, FormClosed and
        /// Shown handlers. The fill-docked panel is added before both strips, so the strips take
        /// their top and bottom edges and the panel fills the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.AdvancedAdminMenuStrip = new System.Windows.Forms.MenuStrip();
            this.CONNECTIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Panel_CENTER = new System.Windows.Forms.Panel();
            this.FeedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdvancedAdminMenuStrip.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdvancedAdminMenuStrip
            // 
            this.AdvancedAdminMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CONNECTIONToolStripMenuItem,
            this.SettingsToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.AdvancedAdminMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.AdvancedAdminMenuStrip.Name = "AdvancedAdminMenuStrip";
            this.AdvancedAdminMenuStrip.Size = new System.Drawing.Size(499, 24);
            this.AdvancedAdminMenuStrip.TabIndex = 0;
            this.AdvancedAdminMenuStrip.Text = "AdvancedAdminMenuStrip";
            // 
            // CONNECTIONToolStripMenuItem
            // 
            this.CONNECTIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSeparator1,
            this.toolStripSeparator1,
            this.PrintToolStripMenuItem,
            this.ExitToolStripSeparator,
            this.ExitToolStripMenuItem});
            this.CONNECTIONToolStripMenuItem.Name = "CONNECTIONToolStripMenuItem";
            this.CONNECTIONToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.CONNECTIONToolStripMenuItem.Text = "File";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // PrintToolStripMenuItem
            // 
            this.PrintToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PrintToolStripMenuItem.Image")));
            this.PrintToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
            this.PrintToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.PrintToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PrintToolStripMenuItem.Text = "Print...";
            this.PrintToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            // 
            // ExitToolStripSeparator
            // 
            this.ExitToolStripSeparator.Name = "abrToolStripMenuItem";
            this.ExitToolStripSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // SettingsToolStripMenuItem
            // 
            this.SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSeparator2,
            this.FeedSettingsToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.EditToolStripSeparator});
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.SettingsToolStripMenuItem.Text = "Edit";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CutToolStripMenuItem.Image")));
            this.CutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CutToolStripMenuItem.Text = "Cut";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CopyToolStripMenuItem.Image")));
            this.CopyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CopyToolStripMenuItem.Text = "Copy";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PasteToolStripMenuItem.Image")));
            this.PasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PasteToolStripMenuItem.Text = "Paste";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // EditToolStripSeparator
            // 
            this.EditToolStripSeparator.Name = "ab2ToolStripMenuItem";
            this.EditToolStripSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpToolStripSeparator,
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "Help";
            // 
            // HelpToolStripSeparator
            // 
            this.HelpToolStripSeparator.Name = "ab7ToolStripSeparator";
            this.HelpToolStripSeparator.Size = new System.Drawing.Size(113, 6);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.AboutToolStripMenuItem.Text = "&About";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageToolStripStatusLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 187);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(499, 22);
            this.StatusStrip.TabIndex = 1;
            this.StatusStrip.Text = "StatusStrip";
            // 
            // MessageToolStripStatusLabel
            // 
            this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
            this.MessageToolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.MessageToolStripStatusLabel.Text = "MessageToolStripStatusLabel";
            // 
            // Panel_CENTER
            // 
            this.Panel_CENTER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_CENTER.Location = new System.Drawing.Point(0, 24);
            this.Panel_CENTER.Name = "Panel_CENTER";
            this.Panel_CENTER.Size = new System.Drawing.Size(499, 163);
            this.Panel_CENTER.TabIndex = 2;
            // 
            // FeedSettingsToolStripMenuItem
            // 
            this.FeedSettingsToolStripMenuItem.Name = "FeedSettingsToolStripMenuItem";
            this.FeedSettingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.FeedSettingsToolStripMenuItem.Text = "Feed Settings";
            this.FeedSettingsToolStripMenuItem.Click += new System.EventHandler(this.FeedSettingsToolStripMenuItem_Click);
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 209);
            this.Controls.Add(this.Panel_CENTER);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.AdvancedAdminMenuStrip);
            this.Name = "LicenseForm";
            this.Text = "License Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenseForm_FormClosed);
            this.Shown += new System.EventHandler(this.LicenseForm_Shown);
            this.AdvancedAdminMenuStrip.ResumeLayout(false);
            this.AdvancedAdminMenuStrip.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs after the form first appears; with OpenStatus 0 or 1 nothing happens, and with 2 or
        /// more the value and this form are passed to License.Trialling.
        /// </summary>
        private void LicenseForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (OpenStatus > 1)
                {
                    this._license.Trialling(this.OpenStatus, this);
                }
            }
            catch (Exception exc)
            {
                _logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exc);
            }

        }
    }

    /// <summary>
    /// Log record whose time is fixed when the object is created; message and entry type are set
    /// afterwards.
    /// </summary>
    public class LogEvent
    {
        private DateTime _dtmNow;
        private string _strLogMessage;
        private LogEntryType _elogType;        
                       
        public LogEvent()
        {
            // Takes the current UTC time and converts it to local time, giving the same instant as
            // the local clock.
            SetTime((DateTime.UtcNow).ToLocalTime());
        }

        public DateTime Time
        {
            get { return _dtmNow; }
        }

        private void SetTime(DateTime pdtmNow)
        {
            _dtmNow = pdtmNow;
        }

        public string LogMessage
        {
            get { return _strLogMessage; }
            set { _strLogMessage = value; }
        }

        public LogEntryType LogEntryType
        {
            get { return _elogType; }
            set { _elogType = value; }
        }

        /// <summary>
        /// Copies only the entry type and message into new event args; the creation time is not
        /// carried over.
        /// </summary>
        public LogEventArgs ToLogEventArgs()
        {
            LogEventArgs evt = new LogEventArgs();
            evt.LogEntryType = this.LogEntryType;
            evt.LogMessage = this.LogMessage;
            return evt;
        }          
    }
}
