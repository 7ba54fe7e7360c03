/*
 * Decides whether a module may run by querying a license session that all instances share, then
 * applying account and instrument limits taken from the returned key text. GetStatus drives the
 * flow: it creates the static session through InitializeStore, asks it for a license, builds an
 * error message on refusal, then calls CheckLicenseLimit. Results are cached in instance fields,
 * so later calls may skip the session query or the limit check. Failures are reported through
 * GetErrorMessage, debugger output and, for limit failures, a modal message box.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Final.Licensing
{
    public partial class LicenseCheck
    {

        [DllImport("kernel32.dll")]
        private extern static void OutputDebugString(string s);

        /// <summary>
        /// Formats the text with string.Format and sends it to an attached debugger; a malformed
        /// format string throws FormatException.
        /// </summary>
        private static void ODS(string e, params object[] args) {

            OutputDebugString(String.Format(e, args));
        }

        private int _appVer;
        private bool _bSessionBegan;
        private string _errMsg;
        private string _licCompany;
        private string _lic_ModuleName;
        private string _lic_MSG;
        private string _lic_ProductUrl;
        private double _lic_Version;
        private string _machineID;
        private string _lic_Platform;
        private bool _usePlatformPrefix;
        private string _accountName;
        private string _instanceName;
        private bool _isConnectionTested;
        private bool _isLicensed;
        /// <summary>
        /// Last result: 0 before any call, 1 licensed, 2 licensed with a marker in the session
        /// text, -1 just failed, -2 failed on an earlier call.
        /// </summary>
        private int _status;
        private string _lastMsgChecked;
        /// <summary>
        /// Returned unchanged when the key text is empty or equals _lastMsgChecked; it starts true,
        /// so an empty key passes.
        /// </summary>
        private bool _isInitLicenseLimitResult;

        static LicenseCheck()
        {
            InitializeLicensing();
        }

        public LicenseCheck(string platform, string machineId, string vendorCode, string moduleName, string emailAddress, string productUrl, string tradingAccountName, string instrumentName)
        {
            // Caller values are assigned only after InitializeInstance, so they are written last.
            PrepareLicenseRuntime();
            _lic_Version = 1.0;
            _lastMsgChecked = "";
            _isInitLicenseLimitResult = true;
            InitializeInstance(this);
            _lic_Platform = platform;
            _machineID = machineId;
            _licCompany = vendorCode;
            _lic_ModuleName = moduleName;
            _lic_MSG = emailAddress;
            _lic_ProductUrl = productUrl;
            _accountName = tradingAccountName;
            _instanceName = instrumentName;
        }

        public string GetErrorMessage()
        {
            return _errMsg;
        }

        public int GetStatus()
        {
            // A -1 becomes -2 on the next call, and both -2 and 1 are returned from cache, so
            // those outcomes are never rechecked; 0 and 2 fall through and query again.
            if (_status == -1)
            {
                _status = -2;
            }
            if (_status == 1 || _status == -2)
            {
                return _status;
            }
            _errMsg = null;
            string kspMsg = "";
            string kspKey = "";
            // The session is queried until a licensed answer lacks a certain marker; after that,
            // kspMsg and kspKey stay empty, so the limit check returns its cached result.
            if (!_isConnectionTested)
            {
                InitializeStore(_machineID);
                if (_usePlatformPrefix)
                {
                    _lic_ModuleName = _lic_Platform + ResourceText.Messages.FEQ3rZNWi(0) + _lic_ModuleName;
                }
                _isLicensed = ((LicenseState.LicenseSession)LicenseState.LicenseSession.yeETbAEe8).QCpgS4dHb(_lic_Platform, _licCompany, _lic_ModuleName, ResourceText.Messages.FEQ3rZNWi(6), _lic_ModuleName, _lic_MSG, _lic_ProductUrl, _lic_Version, out kspMsg, out kspKey, null);
                if (!_isLicensed)
                {
                    // With no message, or only one fixed message, a generic error naming the
                    // module is used; otherwise the session's own message is wrapped.
                    if (string.IsNullOrEmpty(kspMsg) || kspMsg.Trim() == ResourceText.Messages.FEQ3rZNWi(28))
                    {
                        _errMsg = string.Format(ResourceText.Messages.FEQ3rZNWi(90), _lic_ModuleName);
                    }
                    else
                    {
                        _errMsg = string.Format(ResourceText.Messages.FEQ3rZNWi(34), kspMsg);
                    }
                }
                if (_isLicensed && !kspMsg.Contains(ResourceText.Messages.FEQ3rZNWi(152)))
                {
                    _isConnectionTested = true;
                }
            }
            if (!_isLicensed)
            {
                return _status = -1;
            }
            // Runs even for a valid license and may clear _isLicensed, so a limit failure also
            // blocks later calls.
            if (!CheckLicenseLimit(kspKey, _accountName, _instanceName, out _errMsg))
            {
                return _status = -1;
            }
            if (kspMsg.Contains(ResourceText.Messages.FEQ3rZNWi(172)))
            {
                return _status = 2;
            }
            return _status = 1;
        }

        internal static void InitializeStore(string machineId)
        {
            // The session is static and built once; machine IDs passed on later calls are ignored.
            if (LicenseState.LicenseSession.yeETbAEe8 != null)
            {
                return;
            }
            string storeId = machineId;
            string commonDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string storePath = Path.Combine(commonDataPath, ResourceText.Messages.FEQ3rZNWi(202));
            ODS(ResourceText.Messages.FEQ3rZNWi(230), storePath);
            LicenseState.LicenseSession.yeETbAEe8 = new LicenseState.LicenseSession(storePath, storeId);
        }

        protected bool CheckLicenseLimit(string msg, string accountName, string instrumentName, out string errorMessage)
        {
            errorMessage = null;
            bool flag = _isInitLicenseLimitResult;
            // Identical key text skips parsing and returns the earlier result, even if the account
            // or instrument differs.
            if (string.IsNullOrEmpty(msg) || _lastMsgChecked == msg)
            {
                return flag;
            }
            // The key text is trimmed, stripped of a fixed token, lowercased and split on ';' into
            // rules; the account name is lowercased at each comparison.
            string text = msg.Trim();
            text = text.Replace(ResourceText.Messages.FEQ3rZNWi(268), "");
            text = text.ToLower();
            string[] rules = text.Split(';');
            string instrument = instrumentName.ToLower();
            instrument = instrument.Replace(ResourceText.Messages.FEQ3rZNWi(274), "");
            foreach (string rule in rules)
            {
                // Account rules list comma-separated prefixes, e.g. list "abc,xyz" and account
                // "XYZ-1": lowercased "xyz-1" starts with "xyz", so it passes. Entries are not
                // trimmed, and an empty entry such as one from a trailing comma matches any
                // account.
                if (rule.StartsWith(ResourceText.Messages.FEQ3rZNWi(280)))
                {
                    string allowedAccounts = rule.Replace(ResourceText.Messages.FEQ3rZNWi(300), "");
                    bool accountFound = false;
                    foreach (string account in allowedAccounts.Split(','))
                    {
                        if (accountName.ToLower().StartsWith(account))
                        {
                            accountFound = true;
                            break;
                        }
                    }
                    // The first failing rule sets the error and ends the loop, leaving later rules
                    // unchecked.
                    if (!accountFound)
                    {
                        string accountError = string.Format(ResourceText.Messages.FEQ3rZNWi(320), allowedAccounts, accountName);
                        ODS(ResourceText.Messages.FEQ3rZNWi(486), accountError);
                        errorMessage = accountError;
                        flag = false;
                        break;
                    }
                }
                else if (rule.StartsWith(ResourceText.Messages.FEQ3rZNWi(496)))
                {
                    // Matched like account rules, against the normalised instrument name.
                    string allowedInstruments = rule.Replace(ResourceText.Messages.FEQ3rZNWi(514), "");
                    bool instrumentFound = false;
                    foreach (string allowed in allowedInstruments.Split(','))
                    {
                        if (instrument.StartsWith(allowed))
                        {
                            instrumentFound = true;
                            break;
                        }
                    }
                    if (!instrumentFound)
                    {
                        string instrumentError = string.Format(ResourceText.Messages.FEQ3rZNWi(532), allowedInstruments, instrument);
                        ODS(ResourceText.Messages.FEQ3rZNWi(706), instrumentError);
                        errorMessage = instrumentError;
                        flag = false;
                        break;
                    }
                }
            }
            ODS(ResourceText.Messages.FEQ3rZNWi(716), msg, flag);
            // Storing the result and the key text here is what lets the early return reuse them.
            _isInitLicenseLimitResult = flag;
            _lastMsgChecked = msg;
            if (!flag)
            {
                // Clearing _isLicensed makes GetStatus return -1 now and -2 from then on.
                _isLicensed = false;
                string warning = string.Format(ResourceText.Messages.FEQ3rZNWi(786), msg, instrument);
                MessageBox.Show(warning, ResourceText.Messages.FEQ3rZNWi(894), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return flag;
        }

        internal static void PrepareLicenseRuntime()
        {
            ComponentStartup.Hooks.eb();
        }

        internal static void InitializeLicensing()
        {
            EmbeddedResources.EmbeddedAssemblyResolver.EnsureInitialized();
        }
    }
}
