using System;

namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// Checks the trial end against the licence's time provider. Once the trial is seen expired it
    /// stays expired until Reset, so setting a clock back does not revive it.
    /// </summary>
    public class LicenseStateTracker
    {
        private readonly ClientLicense _clientLicense;
        private bool _expired;

        public LicenseStateTracker(ClientLicense clientLicense)
        {
            _clientLicense = clientLicense;
        }

        public void Reset()
        {
            _expired = false;
        }

        public bool IsTrialExpired()
        {
            if (!_expired)
            {
                _expired = _clientLicense.TimeProvider.GetUtcNow() >= _clientLicense.TrialExpires;
            }
            return _expired;
        }
    }

    public class NotLicensedException : Exception
    {
        public NotLicensedException(string message)
            : base(message)
        {
        }
    }
}
