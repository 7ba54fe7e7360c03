/*
 * Shows a topmost modal window that reports a sale record's license status and lets the user
 * choose what happens next. OnLoad fills the message label from the record's Status, choosing one
 * of several formatted resource texts and, for an evaluation, counting the whole days left. Each
 * button handler stores an a.dkckpp6eZEfioR4Jmn value and closes the form, and ShowFormModal or
 * ShowFormModalOwned return that value once ShowDialog ends. The install path also opens a
 * separate license dialog on a thread-pool thread with its own message loop.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace LicenseEvaluation
{
    internal partial class EvaluationForm : Form
    {
        // Form controls
        private IContainer components = null;
        protected Button continueButton;
        protected Button installButton;
        protected Label messageLabel;
        protected System.Windows.Forms.Timer evaluationTimer;

        /// <summary>
        /// The record supplies the texts and expiry date shown in OnLoad; both fields are passed on
        /// to the license dialog that OnInstallLicense opens.
        /// </summary>
        private Sales.SaleRecord license;
        private iIkadr9kLsIW2t5lFS.LicenseContext context;

        internal EvaluationForm(iIkadr9kLsIW2t5lFS.LicenseContext context, Sales.SaleRecord license)
        {
            au(this);
            this.InitializeComponent();
            this.license = license;
            this.context = context;
        }

        internal string GetMessage()
        {
            return this.messageLabel.Text;
        }
        internal void SetMessage(string message)
        {
            this.messageLabel.Text = message;
        }

        // Result property
        internal a.dkckpp6eZEfioR4Jmn state = a.dkckpp6eZEfioR4Jmn.Exit;
        /// <summary>
        /// The state starts as Exit, so a form that closes without any handler storing a value
        /// reports Exit.
        /// </summary>
        internal a.dkckpp6eZEfioR4Jmn GetState()
        {
            return this.state;
        }
        internal void SetState(a.dkckpp6eZEfioR4Jmn value)
        {
            this.state = value;
        }

        // Show dialog
        internal a.dkckpp6eZEfioR4Jmn ShowFormModal()
        {
            this.ShowDialog();
            // ShowDialog blocks until the form closes, so this returns whatever value a handler
            // stored last.
            return this.state;
        }
        internal a.dkckpp6eZEfioR4Jmn ShowFormModalOwned(IWin32Window owner)
        {
            this.ShowDialog(owner);
            return this.state;
        }

        // Resize form
        protected virtual void ResizeForm()
        {
            // The label's width is fixed and the 5000 height is a cap, so MeasureString wraps the
            // text to that width and reports the height it needs.
            SizeF size = new SizeF((float)this.messageLabel.Width, 5000);
            using (Graphics graphics = Graphics.FromHwnd(this.messageLabel.Handle))
            {
                size = graphics.MeasureString(this.messageLabel.Text, this.messageLabel.Font, size);
                // The form only ever grows: a measured 80 against a 46-high label gives 80 - 46 +
                // 18 = 52 extra pixels, while a measured 20 gives -8 and leaves the height
                // unchanged.
                int delta = (int)size.Height - this.messageLabel.Height + 18;
                if (delta > 0) this.Height = this.Height + delta;
            }
        }

        // Form Load
        protected override void OnLoad(EventArgs e)
        {
            TimeSpan remaining;
            double days;
            int daysLeft;

            base.OnLoad(e);
            // The caption from InitializeComponent is used as a format string, with the record's
            // Currency filling {0}.
            this.Text = string.Format(this.Text, this.license.Currency);
            // InitializeComponent sets AutoSize to true, so this runs by default and measures
            // whatever text the label holds at this point.
            if (this.AutoSize)
            {
                this.ResizeForm();
            }
            switch (this.license.Status)
            {
                case LicenseKind.Status.Installed:
                    this.messageLabel.Text = string.Format(ResourceText.Messages.FEQ3rZNWi(1860), this.license.Discount.ToLower(), this.license.Currency, this.license.Customer, this.license.Region, this.license.Product);
                    break;
                case LicenseKind.Status.EvaluationPossible:
                    // show expiry
                    remaining = this.license.Timestamp - DateTime.Now.Date;
                    days = remaining.TotalDays;
                    days = Math.Floor(days);
                    daysLeft = (int)Math.Max(0, days);
                    // Three or fewer days, including an expired zero, turns the text red.
                    if (daysLeft <= 3)
                    {
                        this.messageLabel.ForeColor = Color.Red;
                    }
                    this.messageLabel.Text = string.Format(ResourceText.Messages.FEQ3rZNWi(1952), this.license.Discount.ToLower(), this.license.Currency, daysLeft);
                    break;
                case LicenseKind.Status.EvaluationNotPossible:
                    this.messageLabel.Text = ResourceText.Messages.FEQ3rZNWi(2054);
                    break;
                case LicenseKind.Status.UpdateNotPossible:
                    this.messageLabel.ForeColor = Color.Red;
                    this.messageLabel.Text = string.Format(ResourceText.Messages.FEQ3rZNWi(2074), this.license.Discount.ToLower(), this.license.Currency, this.license.Customer, this.license.Region, this.license.Product);
                    break;
                // Any Status not listed above falls through to this red message.
                default:
                    this.messageLabel.ForeColor = Color.Red;
                    this.messageLabel.Text = string.Format(ResourceText.Messages.FEQ3rZNWi(2166), this.license.Discount.ToLower(), this.license.Currency, this.license.Customer, this.license.Region, this.license.Product);
                    break;
            }
        }

        // Install license
        protected virtual void OnInstallLicense(object sender, EventArgs e)
        {
            UGaACL4POB4AV1Zf4G.LicenseDialog dialog = new UGaACL4POB4AV1Zf4G.LicenseDialog(this.context, this.license);
            // The call does not wait: the dialog runs its own Application.Run loop on a pool
            // thread, so this form closes while that dialog stays open.
            ShowFormOnThread(dialog);
            this.SetState(a.dkckpp6eZEfioR4Jmn.Install);
            this.Close();
        }
        private void ShowFormOnThread(Form form)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunForm), form);
        }
        private void RunForm(object state)
        {
            Form form = (Form)state;
            Application.Run(form);
        }

        // Continue button
        protected virtual void OnContinueEvaluation(object sender, EventArgs e)
        {
            this.SetState(a.dkckpp6eZEfioR4Jmn.ContinueEvaluation);
            this.Close();
        }

        // Exit button
        protected virtual void OnExit(object sender, EventArgs e)
        {
            this.SetState(a.dkckpp6eZEfioR4Jmn.Exit);
            this.Close();
        }

        // Timer
        protected virtual void OnEvaluationTimerTick(object sender, EventArgs e)
        {
            // The timer is switched off on its first tick, so the button is enabled at most once
            // per start of the timer.
            this.continueButton.Enabled = true;
            this.evaluationTimer.Enabled = false;
        }

        // Form Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container owns evaluationTimer, so disposing it also stops and
            // releases the timer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// The continue button is both AcceptButton and CancelButton, so Enter and Esc both click
        /// it and lead to ContinueEvaluation; its DialogResult of OK also closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.continueButton = new System.Windows.Forms.Button();
            this.installButton = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.evaluationTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // continueButton
            // 
            this.continueButton.AutoSize = true;
            this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.continueButton.Font = new System.Drawing.Font(ResourceText.Messages.FEQ3rZNWi(1368), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continueButton.Location = new System.Drawing.Point(231, 63);
            this.continueButton.Name = ResourceText.Messages.FEQ3rZNWi(1386);
            this.continueButton.Size = new System.Drawing.Size(98, 45);
            this.continueButton.TabIndex = 2;
            this.continueButton.Text = ResourceText.Messages.FEQ3rZNWi(1418);
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.OnContinueEvaluation);
            // 
            // installButton
            // 
            this.installButton.Font = new System.Drawing.Font(ResourceText.Messages.FEQ3rZNWi(1438), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installButton.Location = new System.Drawing.Point(127, 63);
            this.installButton.Name = ResourceText.Messages.FEQ3rZNWi(1456);
            this.installButton.Size = new System.Drawing.Size(98, 45);
            this.installButton.TabIndex = 1;
            this.installButton.Text = ResourceText.Messages.FEQ3rZNWi(1500);
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.OnInstallLicense);
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font(ResourceText.Messages.FEQ3rZNWi(1536), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(29, 14);
            this.messageLabel.Name = ResourceText.Messages.FEQ3rZNWi(1554);
            this.messageLabel.Size = new System.Drawing.Size(394, 46);
            this.messageLabel.TabIndex = 14;
            this.messageLabel.Text = ResourceText.Messages.FEQ3rZNWi(1582);
            // 
            // evaluationTimer
            // 
            this.evaluationTimer.Interval = 1000;
            this.evaluationTimer.Tick += new System.EventHandler(this.OnEvaluationTimerTick);
            // 
            // EvaluationForm
            // 
            this.AcceptButton = this.continueButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.continueButton;
            this.ClientSize = new System.Drawing.Size(456, 120);
            this.ControlBox = false;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.installButton);
            this.Controls.Add(this.continueButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceText.Messages.FEQ3rZNWi(1798);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceText.Messages.FEQ3rZNWi(1834);
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
