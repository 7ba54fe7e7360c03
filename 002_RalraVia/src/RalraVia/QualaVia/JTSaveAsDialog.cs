/*
 * Runs a modal dialog that asks for a scheme name, driven entirely through static members.
 * ShowScheme builds a fresh form, shows it modally and returns the button outcome; SchemeName then
 * exposes the text captured on OK. Both results live in static fields shared across calls. Each
 * button handler records its result and then disposes the form, which closes the modal window.
 */
namespace RalraVia.QualaVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class JTSaveAsDialog : System.Windows.Forms.Form
    {
        private static RalraVia.QualaVia.JTSaveAsDialog myinstance;
        private static string okOrCancel = "";
        /// <summary>
        /// ShowScheme does not reset this, so closing the window with the close box leaves the name
        /// from an earlier call in place.
        /// </summary>
        private static string sSchemeName = "";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lSchemeName;
        private System.Windows.Forms.TextBox tbSchemeName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private JTSaveAsDialog()
        {
            this.InitializeComponent();
        }

        public static string ShowScheme()
        {
            okOrCancel = "";
            // A new form is built on every call and stored in myinstance so the click handlers can
            // dispose it.
            myinstance = new RalraVia.QualaVia.JTSaveAsDialog();
            myinstance.ShowDialog();
            // Returns "OK" or "Cancel" from the button pressed in this call; closing by the
            // window's own close box returns "".
            return okOrCancel;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The text is stored exactly as typed, with no trimming, so it may be empty.
            sSchemeName = this.tbSchemeName.Text;
            okOrCancel = "OK";
            myinstance.Dispose();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel clears the name so that callers reading SchemeName get "" rather than a stale
            // value.
            sSchemeName = "";
            okOrCancel = "Cancel";
            myinstance.Dispose();
        }

        public static string SchemeName
        {
            get
            {
                return sSchemeName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalraVia.QualaVia.JTSaveAsDialog));
            this.lSchemeName = new System.Windows.Forms.Label();
            this.tbSchemeName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lSchemeName.AutoSize = true;
            this.lSchemeName.Location = new System.Drawing.Point(9, 0xf);
            this.lSchemeName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lSchemeName.Name = "lSchemeName";
            this.lSchemeName.Size = new System.Drawing.Size(0x4d, 13);
            this.lSchemeName.TabIndex = 0;
            this.lSchemeName.Text = "Scheme name:";
            this.tbSchemeName.Location = new System.Drawing.Point(0x58, 12);
            this.tbSchemeName.Margin = new System.Windows.Forms.Padding(2);
            this.tbSchemeName.Name = "tbSchemeName";
            this.tbSchemeName.Size = new System.Drawing.Size(0x63, 20);
            this.tbSchemeName.TabIndex = 1;
            this.btnOK.Location = new System.Drawing.Point(11, 0x3f);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x38, 0x13);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(130, 0x3f);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x38, 0x13);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0xd5, 0x63);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.tbSchemeName);
            base.Controls.Add(this.lSchemeName);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(2);
            base.Name = "JTSaveAsDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheme name";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
