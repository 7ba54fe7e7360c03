using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Final;

namespace LicenseState
{
    /// <summary>
    /// The process-wide licence session. The licence service answers CheckLicense and ActivateMachine with three lines
    /// (the licence key with its limit rules, a session key, the session arguments in base64), or nothing when the
    /// machine has no licence; the session keeps them as a KeyStorePair in its store and asks CheckLicenseV2 with them,
    /// whose reply is the service's message, empty when the licence is refused. A fault, a network error or an empty
    /// reply is no licence.
    /// </summary>
    internal class LicenseSession
    {
        internal static object yeETbAEe8;

        private readonly string storePath;
        private readonly string machineId;

        internal LicenseSession(string storePath, string machineId)
        {
            this.storePath = storePath;
            this.machineId = machineId;
        }

        internal bool QCpgS4dHb(string platform, string vendorCode, string moduleName, string edition, string productName, string email, string productUrl, double version, out string msg, out string key, IWin32Window owner)
        {
            msg = "";
            key = "";
            KeyStorePair pair = ReadPair(vendorCode, moduleName);
            try
            {
                using (AuthenticationService service = new AuthenticationService())
                {
                    if (pair == null)
                    {
                        pair = ToPair(service.CheckLicense(vendorCode, moduleName, machineId));
                        if (pair == null)
                        {
                            // No licence on this machine: the prompt offers to install one.
                            Sales.SaleRecord record = new Sales.SaleRecord { Code = vendorCode, Product = productName, Customer = email, Machine = machineId, Status = LicenseKind.Status.EvaluationNotPossible };
                            LicenseEvaluation.EvaluationForm form = new LicenseEvaluation.EvaluationForm(new iIkadr9kLsIW2t5lFS.LicenseContext(this, vendorCode, moduleName), record);
                            if (owner == null)
                            {
                                form.ShowFormModal();
                            }
                            else
                            {
                                form.ShowFormModalOwned(owner);
                            }
                            return false;
                        }
                        WritePair(vendorCode, moduleName, pair);
                    }
                    byte[] reply = service.CheckLicenseV2(pair.sessionKey, Convert.FromBase64String(pair.sessionArgs));
                    msg = reply == null ? "" : Encoding.UTF8.GetString(reply);
                }
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
            key = pair.key;
            return msg.Length > 0;
        }

        /// <summary>
        /// Activates the machine with a licence key and keeps the session the service hands out. Returns null when
        /// activated, else the reason.
        /// </summary>
        internal string Activate(string vendorCode, string moduleName, string licenseKey)
        {
            try
            {
                using (AuthenticationService service = new AuthenticationService())
                {
                    KeyStorePair pair = ToPair(service.ActivateMachine(vendorCode, moduleName, machineId, licenseKey));
                    if (pair == null)
                    {
                        return string.Format(ResourceText.Messages.FEQ3rZNWi(90), moduleName);
                    }
                    WritePair(vendorCode, moduleName, pair);
                    return null;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        private static KeyStorePair ToPair(string reply)
        {
            string[] lines = (reply ?? "").Split('\n');
            return lines.Length < 3 ? null : new KeyStorePair(lines[0].Trim(), lines[1].Trim(), lines[2].Trim());
        }

        private KeyStorePair ReadPair(string vendorCode, string moduleName)
        {
            string path = Path.Combine(storePath, vendorCode + "." + moduleName);
            return File.Exists(path) ? ToPair(File.ReadAllText(path)) : null;
        }

        private void WritePair(string vendorCode, string moduleName, KeyStorePair pair)
        {
            Directory.CreateDirectory(storePath);
            File.WriteAllLines(Path.Combine(storePath, vendorCode + "." + moduleName), new[] { pair.key, pair.sessionKey, pair.sessionArgs });
        }
    }
}
