using System;
using System.Windows.Forms;
using DorvoLor.Lib.Properties;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The licence logic behind PsLicense, LicenseForm and KeyEntry, over the ZenvoRix client licence built
    /// from the keyset in the settings. Results of ValidateKey: 1 valid, 0 the key does not fit the keyset,
    /// 2 refused by the licence server, -1 not checked (no valid keyset, or the server could not be asked).
    /// </summary>
    public class License
    {
        private ClientLicense _clientLicense;

        /// <summary>
        /// The client licence of this keyset; it throws when the keyset in the settings is not valid.
        /// </summary>
        public ClientLicense GetClientLicense()
        {
            if (_clientLicense == null)
                _clientLicense = new ClientLicense(Settings.Default.Password, Settings.Default.FactorCode);
            return _clientLicense;
        }

        /// <summary>
        /// Checks the stored licence with the licence server. Without a valid stored licence the licence
        /// form is opened on the sound window, and the check fails. A WebException (server not reachable)
        /// reaches the caller.
        /// </summary>
        public bool Validate(MainForm mainForm, int platform)
        {
            ClientLicense clientLicense = GetClientLicense();
            if (!IsValid(clientLicense))
            {
                mainForm.BeginInvoke((MethodInvoker)mainForm.ShowLicenseForm);
                return false;
            }
            return clientLicense.ValidateAgainstServer(clientLicense.InstallKey) == EnumValidationStatus.OK;
        }

        public bool IsProfessional(ClientLicense clientLicense)
        {
            return IsValid(clientLicense) && !clientLicense.IsTrial;
        }

        public bool IsValid(ClientLicense clientLicense)
        {
            return clientLicense != null && clientLicense.IsLicensed && !IsTrialExpired(clientLicense);
        }

        public static bool IsTrialExpired(ClientLicense clientLicense)
        {
            return clientLicense != null && clientLicense.IsLicensed && clientLicense.IsTrialExpired();
        }

        /// <summary>
        /// Starts a trial of the given number of days from the licence form: a trial key is requested and
        /// validated.
        /// </summary>
        public void Trialling(int days, LicenseForm licenseForm)
        {
            string key = RequestKey(days);
            if (key.Length == 0)
                return;
            int result = ValidateKey(key);
            if (result != 1)
                ShowValidationError(result, licenseForm);
        }

        /// <summary>
        /// Validates an install key with the licence server; the licence it grants is stored.
        /// </summary>
        public int ValidateKey(string key)
        {
            try
            {
                ClientLicense clientLicense = GetClientLicense();
                if (!clientLicense.DoesInstallKeyMatchKeyset(key))
                    return 0;
                return clientLicense.ValidateAgainstServer(key) == EnumValidationStatus.OK ? 1 : 2;
            }
            catch (System.Web.Services.Protocols.SoapException)
            {
                return 2;
            }
            catch (Exception)
            {
                // No valid keyset here, or the server could not be asked: the key is not validated.
                return -1;
            }
        }

        public void ShowValidationError(int result, Form owner)
        {
            string message;
            switch (result)
            {
                case 0:
                    message = "The key is not a key of this product.";
                    break;
                case -1:
                    message = "The key could not be checked with the licence server.";
                    break;
                default:
                    message = "The licence server refused the key.";
                    break;
            }
            MessageBox.Show(owner, message, "License", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Requests a trial key of the given number of days. The demo licence service that the settings
        /// name is not part of this program, so no key is given.
        /// </summary>
        public string RequestKey(int days)
        {
            return string.Empty;
        }
    }
}
