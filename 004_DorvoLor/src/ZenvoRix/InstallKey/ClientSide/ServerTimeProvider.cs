/*
 * Fetches the current UTC time from the remote validator service instead of the local clock. It
 * calls the service with the license's keyset name, then decrypts the reply into a
 * DateTimeTransferObject using the supplied password.
 */
using System;
using ZenvoRix.InstallKey.ClientSide.InstallKeyValidator;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class ServerTimeProvider : ITimeProvider
    {
        private readonly ClientLicense _clientLicense;
        private readonly string _password;

        public ServerTimeProvider(ClientLicense clientLicense, string password)
        {
            _clientLicense = clientLicense;
            _password = password;
        }

        #region ITimeProvider Members

        public DateTime GetUtcNow()
        {
            string response;
            using (var validator = new Validator())
            {
                // An empty ValidatorUrl keeps the proxy's default URL.
                if(!String.IsNullOrEmpty(_clientLicense.ValidatorUrl))
                {
                    validator.Url = _clientLicense.ValidatorUrl;
                }
                validator.Timeout = _clientLicense.Timeout;
                response = validator.GetUtcDateTime(_clientLicense.KeysetName);
            }

            // Exceptions from the call or from decryption are not caught here and reach the
            // caller.
            var dtto = DateTimeTransferObject.Deserialize(response, _password);

            return dtto.Value;
        }

        #endregion
    }
}
