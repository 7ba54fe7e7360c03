namespace iIkadr9kLsIW2t5lFS
{
    /// <summary>
    /// What the licence dialog needs to activate the module it was opened for.
    /// </summary>
    internal class LicenseContext
    {
        internal readonly LicenseState.LicenseSession Session;
        internal readonly string VendorCode;
        internal readonly string ModuleName;

        internal LicenseContext(LicenseState.LicenseSession session, string vendorCode, string moduleName)
        {
            Session = session;
            VendorCode = vendorCode;
            ModuleName = moduleName;
        }
    }
}
