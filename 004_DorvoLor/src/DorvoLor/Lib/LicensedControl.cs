using System;
using System.Windows.Forms;
using ZenvoRix.InstallKey.ClientSide;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The licence manager's view of a valid licence: customer, install key, trial expiry and installs.
    /// </summary>
    public class LicensedControl : UserControl
    {
        private readonly TextBox details;
        private readonly string installKey;

        public LicensedControl(ClientLicense clientLicense)
        {
            installKey = clientLicense.InstallKey;
            details = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
            details.Lines = new[]
            {
                "Licensed to: " + clientLicense.CustomerName,
                "Install key: " + installKey,
                clientLicense.IsTrial ? "Trial expires: " + clientLicense.TrialExpires.ToLocalTime() : "Full licence",
                "Installs: " + clientLicense.InstallCount + " of " + clientLicense.MaxInstalls
            };
            Controls.Add(details);
        }

        /// <summary>
        /// Copies the install key to the clipboard.
        /// </summary>
        public void Copy()
        {
            Clipboard.SetText(installKey);
        }
    }
}
