using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Shows the licence details it is given (name and value per line) with an OK button.
    /// </summary>
    public class About : Form
    {
        public About(Dictionary<string, string> licenseInfo)
        {
            Text = "About DorvoLor";
            ClientSize = new System.Drawing.Size(320, 180);
            var details = new ListView { Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true };
            details.Columns.Add(string.Empty, 110);
            details.Columns.Add(string.Empty, 200);
            if (licenseInfo != null)
            {
                foreach (KeyValuePair<string, string> entry in licenseInfo)
                    details.Items.Add(new ListViewItem(new[] { entry.Key, entry.Value }));
            }
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(details);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>
    /// Shows the licence details behind the Pro and trial features.
    /// </summary>
    public class ProTrialInfo : About
    {
        public ProTrialInfo(Dictionary<string, string> licenseInfo)
            : base(licenseInfo)
        {
            Text = "DorvoLor Pro and Trial";
        }
    }

    /// <summary>
    /// The licence manager's about box: the program's name and version.
    /// </summary>
    public class InfoDialog : About
    {
        public InfoDialog()
            : base(new Dictionary<string, string>
            {
                { "Product", Assembly.GetExecutingAssembly().GetName().Name },
                { "Version", Assembly.GetExecutingAssembly().GetName().Version.ToString() }
            })
        {
        }
    }
}
