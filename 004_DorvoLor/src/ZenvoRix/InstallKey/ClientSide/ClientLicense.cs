/*
 * Checks whether the running software holds a valid license for one keyset, and exposes that
 * license's details. The constructor reads three values from the keyset XML, checks the password
 * and the keyset name against stored hashes, and proves that the encrypted keyset factor can be
 * decrypted. A license record (the surety) is then obtained online through ValidateAgainstServer,
 * or offline through GetUnvalidatedSurety followed by ApplyValidatedSurety. Either way it is
 * written to storage, optionally wrapped in encryption. IsLicensed lazily restores that stored
 * record, rejects it unless the current machine identifiers match, and caches it in _Surety, which
 * every licensed property then reads.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;

using ZenvoRix.InstallKey.ClientSide.InstallKeyValidator;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class ClientLicense
    {
        #region Constructors
        /// <summary>
        /// The 'salt' element becomes the encrypted keyset factor, 'sal' becomes the pair of
        /// hashes, and the password becomes the key and salt used everywhere else. A missing
        /// element yields null, which then fails the checks in InitializeLicense with an
        /// ArgumentException.
        /// </summary>
        public ClientLicense(string password, string keysetFactorXml)
        {
            String salt = GetKeysetFactorXmlElement(keysetFactorXml, "salt");
            String transparentName = GetKeysetFactorXmlElement(keysetFactorXml, "transparentName");
            String opaque = GetKeysetFactorXmlElement(keysetFactorXml, "sal");

            InitializeLicense(password, transparentName, opaque, salt);
        }


        #endregion
        #region Interface and member access methods that manage data from ISurety

        private ITimeProvider _TimeProvider;
        public ITimeProvider TimeProvider
        {
            get
            {
                // Created lazily on first read from this license and the password, so a provider
                // assigned before the first read means the server provider is never built.
                if (_TimeProvider == null)
                {
                    _TimeProvider = new ServerTimeProvider(this, _Salt);
                }
                return _TimeProvider;
            }
            set
            {
                // Assigning the same instance does nothing. Any other value, including null,
                // resets the trial tracker, and null makes the next read build a server provider
                // again.
                if (_TimeProvider == value) { return; }
                _TimeProvider = value;
                _TrialExpiresChecker.Reset();
            }
        }

        private IClientIdentifierMatch _ClientIdentifierMatch;
        public IClientIdentifierMatch ClientIdentifierMatch
        {
            get { return _ClientIdentifierMatch; }
            set { _ClientIdentifierMatch = value; }
        }

        private String _ValidatorUrl;
        public String ValidatorUrl
        {
            get { return _ValidatorUrl; }
            set { _ValidatorUrl = value; }
        }

        private Int32 _Timeout;
        public Int32 Timeout
        {
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        private String _KeysetName;
        public String KeysetName
        {
            get { return _KeysetName; }
        }

        private IList<IIdentifierFinder> _IdentifierFinders;
        public IList<IIdentifierFinder> IdentifierFinders
        {
            get { return _IdentifierFinders; }
        }

        public Boolean IsLicensed
        {
            get
            {
                // Storage is read only while nothing is cached. After that, the cached record's
                // status is returned without touching storage or re-checking the machine.
                if (_Surety == null)
                {
                    String xml;
                    // A storage or decryption failure, a null record, a TransferObjectException
                    // from deserializing, or an identifier mismatch all mean not licensed rather
                    // than an error.
                    try { xml = SafeRestoreSuretyXml(); }
                    catch (Exception) { return false; }

                    if (xml == null) { return false; }

                    Surety candidate;
                    try { candidate = Surety.DeserializeSurety(xml, _Salt); }
                    catch (TransferObjectException) { return false; }

                    if (!IsSuretyValidForThisRuntimeEnvironment(candidate)) { return false; }

                    // Only a record that passed the environment check is cached. Its status may
                    // still be other than OK, and then this returns false on this and every later
                    // call, since storage is not read again.
                    _Surety = candidate;
                }

                if (_Surety.ValidationStatus == EnumValidationStatus.OK) { return true; } else { return false; }
            }
        }


        public Boolean IsTrial
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
                return _Surety.IsTrial;
            }
        }

        public DateTime TrialExpires
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
                return _Surety.TrialExpires;
            }
        }

        public String InstallKey
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }

                // The key is rebuilt from the decrypted factor and the stored install GUID on
                // every read; it is not cached.
                KeysetFactor factor = new KeysetFactor(DecryptKeysetFactorOpaque());

                return factor.ConvertToInstallKey(_Surety.InstallGuid);
            }
        }

        public int InstallCount
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
                return _Surety.InstallCount;
            }
        }

        public int MaxInstalls
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
                return _Surety.MaxInstalls;
            }
        }

        public String CustomerName
        {
            get 
            {
                if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
                return _Surety.CustomerName;
            }
        }

        public Dictionary<String, Object> PropertyBag
        {
            get
            {
                // Before licensing this is the local bag, whose entries are copied into the
                // request built by CreateUncheckedInputKeyset. Once licensed it is the record's
                // own bag.
                if (!IsLicensed) { return _PropertyBag; }
                return _Surety.PropertyBag;
            }
        }

        #endregion
        #region persistence-related members


        private ISuretyStorage _SuretyStorage;
        public ISuretyStorage SuretyStorage
        {
            get { return _SuretyStorage; }
            set { _SuretyStorage = value; }
        }

        private Boolean _EncryptLocalSurety;
        public Boolean EncryptLocalSurety
        {
            get { return _EncryptLocalSurety; }
            set { _EncryptLocalSurety = value; }
        }
        #endregion
        #region Private members

        private String _Salt;
        private String _KeysetHashOfTransparentName;
        private String _KeysetFactorOpaque;
        private Surety _Surety;
        private Dictionary<String, Object> _PropertyBag;
        private LicenseStateTracker _TrialExpiresChecker;
        
        private void InitializeLicense(String password, String transparentName, String opaque, String salt)
        {
            // Assigned through the field, not the setter, so no tracker reset runs before the
            // tracker exists on the next line.
            _TimeProvider = null;          // use the server time provider

            _TrialExpiresChecker = new LicenseStateTracker(this);
            
            _IdentifierFinders = null;
            LoadIdentifierFinders();
            
            // Default matcher built with 3. Callers can swap it through ClientIdentifierMatch, for
            // example for ExactClientIdentifierMatch.
            _ClientIdentifierMatch = new MinCountClientIdentifierMatch(3);
            
            _EncryptLocalSurety = false;
            
            // A temporary proxy supplies the default endpoint and timeout in milliseconds.
            // ValidateAgainstServer overrides the proxy URL only when ValidatorUrl is non-empty.
            using (Validator val = new Validator()) {
                _ValidatorUrl = val.Url;
                _Timeout = val.Timeout;     // timeout is in milliseconds
            }
           
            _Surety = null;

            _KeysetName = transparentName;
            _KeysetHashOfTransparentName = opaque;
            _KeysetFactorOpaque = salt;
            _Salt = password;

            Hasher hash = new Hasher(EnumHashSize.SHA256);
            bool match = false;

            // The hash string holds two halves: the second half checks the keyset name and the
            // first half checks the password. For an 88-character string both halves are 44 long;
            // for 89 the first is 44 and the second 45. A null string throws
            // NullReferenceException here, which becomes the ArgumentException below.
            try { match = hash.IsHashWithSaltMatch(_KeysetName, _KeysetHashOfTransparentName.Substring(_KeysetHashOfTransparentName.Length / 2)); }
            catch (SystemException ex) { throw new ArgumentException("The keyset name does not match its hash.", "keysetFactorXml", ex); }

            if (!match) { throw new ArgumentException("The keyset name does not match its hash.", "keysetFactorXml"); }

            try { match = hash.IsHashWithSaltMatch(_Salt, _KeysetHashOfTransparentName.Substring(0, _KeysetHashOfTransparentName.Length / 2)); }
            catch (SystemException ex) { throw new ArgumentException("The password does not match the keyset.", "password", ex); }

            if (!match) { throw new ArgumentException("The password does not match the keyset.", "password"); }


            // Decryption runs here only to prove that the password opens the factor. The result is
            // discarded and decrypted again whenever it is needed.
            try { DecryptKeysetFactorOpaque(); }
            catch (SystemException ex) { throw new ArgumentException("The keyset factor could not be decrypted.", "keysetFactorXml", ex); }

            _PropertyBag = new Dictionary<String, Object>();

            // Null makes SafeRestoreSuretyXml and SafePersistSuretyXml fall back to a new
            // SuretyStorageFile on each call.
            _SuretyStorage = null;      // use the file storage mechanism by default
        }


        /// <summary>
        /// Returns the inner XML of the last element with that name, or null if there is none.
        /// External resolution is switched off before reading.
        /// </summary>
        private String GetKeysetFactorXmlElement(string keysetFactorString, string element)
        {
            string ret = null;

            using (MemoryStream reader = new MemoryStream(Encoding.UTF8.GetBytes(keysetFactorString)))
            {
                using (XmlTextReader tr = new XmlTextReader(reader))
                {
                    tr.XmlResolver = null;

                    while (tr.Read())
                    {
                        if (tr.IsStartElement(element))
                        {
                            ret = tr.ReadInnerXml();
                        }
                    }

                    tr.Close();
                }

                reader.Close();
            }

            return ret;
        }

        private String DecryptKeysetFactorOpaque()
        {
            // will throw exception if decryption fails.
            Crypter crypter = new Crypter(_Salt, KeysetFactor.KeysetVector);
            return crypter.Decrypt(_KeysetFactorOpaque);
        }

        /// <summary>
        /// True when the key parses with this keyset's factor. Only InstallKeyFormatException is
        /// turned into false; other failures propagate.
        /// </summary>
        public Boolean DoesInstallKeyMatchKeyset(String installKey)
        {
            KeysetFactor factor = new KeysetFactor(DecryptKeysetFactorOpaque());

            Guid inputInstallGuid;

            try { inputInstallGuid = factor.ConvertFromInstallKey(installKey); }
            catch (InstallKeyFormatException) { return false; }

            return true;
        }

        /// <summary>
        /// Online path: the request goes to the server, and the record that comes back is cached
        /// and persisted whatever its status, unlike in ApplyValidatedSurety. A web failure
        /// propagates before anything is cached.
        /// </summary>
        public EnumValidationStatus ValidateAgainstServer(String installKey)
        {
            String inputKeyset = CreateUncheckedInputKeyset(installKey);
            String suretyXmlFromServer;

            using (Validator service = new Validator())
            {
                if (!String.IsNullOrEmpty(this.ValidatorUrl))
                {
                    service.Url = this.ValidatorUrl;
                }

                service.Timeout = this.Timeout;
                suretyXmlFromServer = service.ValidateSurety(inputKeyset);   // can throw WebException
            }

            // _Surety is replaced before persisting, so if storage fails this instance still uses
            // the new record.
            _Surety = Surety.DeserializeSurety(suretyXmlFromServer, _Salt);

            SafePersistSuretyXml(Surety.SerializeSurety(_Surety, _Salt));

            return _Surety.ValidationStatus;
        }

        /// <summary>
        /// First half of the offline path: the caller carries this serialized request to the server
        /// and passes the server's answer to ApplyValidatedSurety.
        /// </summary>
        public String GetUnvalidatedSurety(String installKey)
        {
            String inputKeyset = CreateUncheckedInputKeyset(installKey);

            return inputKeyset;   // client passes this back to server
        }

        /// <summary>
        /// Second half of the offline path. The record must name this keyset, carry the GUID
        /// decoded from installKey and match the current machine, or Failed is returned. A non-OK
        /// status is returned as is, and only an OK record is cached and persisted.
        /// </summary>
        public EnumValidationStatus ApplyValidatedSurety(String installKey, String suretyXml)
        {
            Surety surety = Surety.DeserializeSurety(suretyXml, _Salt);
            
            // the surety should match the keyset
            if (this._KeysetName != surety.Keyset)
            {
                return EnumValidationStatus.Failed;
            }

            // the surety should match the installKey
            KeysetFactor keysetFactor = new KeysetFactor(this.DecryptKeysetFactorOpaque());
            if (keysetFactor.ConvertFromInstallKey(installKey) != surety.InstallGuid)
            {
                return EnumValidationStatus.Failed;
            }

            // the surety should match the client environment
            if (!IsSuretyValidForThisRuntimeEnvironment(surety))
            {
                return EnumValidationStatus.Failed;
            }

            if (surety.ValidationStatus != EnumValidationStatus.OK)
            {
                return surety.ValidationStatus;
            }

            _Surety = surety;

            SafePersistSuretyXml(Surety.SerializeSurety(_Surety, _Salt));

            return _Surety.ValidationStatus;
        }

        private String CreateUncheckedInputKeyset(String installKey)
        {
            // convert the install key into its unique id
            KeysetFactor keysetFactor = new KeysetFactor(DecryptKeysetFactorOpaque());

            // create the input keyset
            Surety inputSurety = new Surety();
            inputSurety.InstallGuid = keysetFactor.ConvertFromInstallKey(installKey);
            inputSurety.Keyset = this._KeysetName;

            // The request carries this machine's identifiers from the configured finders.
            // IsSuretyValidForThisRuntimeEnvironment gathers them the same way when comparing.
            IdentifierFinderBase environment = new InstallIdentifierCollector(this.IdentifierFinders);
            environment.LoadIdentifiers();
            inputSurety.InstallIdentifiers.AddRange(environment.Identifiers());

            foreach (KeyValuePair<String, Object> entry in this.PropertyBag)
            {
                inputSurety.PropertyBag.Add(entry.Key, entry.Value);
            }

            return Surety.SerializeSurety(inputSurety, _Salt);
        }

        private void LoadIdentifierFinders()
        {
            if (_IdentifierFinders == null)
            {
                _IdentifierFinders = new List<IIdentifierFinder>();
            }

            // Clearing first keeps the list at exactly these four finders on a reload. The same
            // list object is exposed, so callers may add or remove finders.
            _IdentifierFinders.Clear();

            _IdentifierFinders.Add(new MachineIdentifierFinder());
            _IdentifierFinders.Add(new DiskIdentifierFinder());
            _IdentifierFinders.Add(new WmiQueryIdentifierFinderSecond());
            _IdentifierFinders.Add(new WmiQueryIdentifierFinder());
        }
        
        public Boolean IsTrialExpired()
        {
            if (!IsLicensed) { throw new NotLicensedException("This software is not licensed."); }
            // A non-trial license never expires; only trials consult the tracker.
            if (!IsTrial) { return false; }

            return _TrialExpiresChecker.IsTrialExpired();
        }

        private Boolean IsSuretyValidForThisRuntimeEnvironment(Surety candidate)
        {
            IdentifierFinderBase environment = new InstallIdentifierCollector(this.IdentifierFinders);
            environment.LoadIdentifiers();
            Boolean match = ClientIdentifierMatch.IsMatch(candidate.InstallIdentifiers, environment.Identifiers());
            return match;
        }


        private String SafeRestoreSuretyXml()
        {
            ISuretyStorage restorer;
            if (_SuretyStorage != null) { restorer = _SuretyStorage; } else { restorer = new SuretyStorageFile(); }
            restorer.Initialize(KeysetName);
            // Decrypt returns null for null input, which IsLicensed treats as not licensed.
            return Decrypt(restorer.RestoreSurety());
        }

        private void SafePersistSuretyXml(String suretyXml)
        {
            ISuretyStorage persister;
            if (_SuretyStorage != null) { persister = _SuretyStorage; } else { persister = new SuretyStorageFile(); }
            persister.Initialize(KeysetName);
            persister.PersistSurety(this.Encrypt(suretyXml));
        }

        private String Encrypt(String xml) // trivially small computing-wise
        {
            // With encryption off the XML is stored as is; otherwise the ciphertext is wrapped in
            // a CipherText root element.
            if (!_EncryptLocalSurety) { return xml; }

            Crypter crypter = new Crypter(_Salt, KeysetFactor.KeysetVector);

            MemoryStream mem = new MemoryStream();
            using (mem)
            {
                StreamWriter writer = new StreamWriter(mem, System.Text.Encoding.UTF8);
                using (writer)
                {
                    XmlWriter xmlWriter = XmlWriter.Create(writer);
                    using (xmlWriter)
                    {
                        xmlWriter.WriteStartDocument();
                        xmlWriter.WriteStartElement("CipherText");
                        xmlWriter.WriteString(crypter.Encrypt(xml));
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Flush();
                        xmlWriter.Close();
                    }
                    writer.Flush();
                    writer.Close();
                }

                return System.Text.Encoding.UTF8.GetString(mem.ToArray());
            }
        }

        private String Decrypt(String encryptedXml) // trivially small computing-wise
        {
            if (encryptedXml == null) { return null; }

            String returnValue = encryptedXml;
            MemoryStream mem = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(encryptedXml));
            using (mem)
            {
                XmlReader reader = XmlReader.Create(mem);
                using (reader)
                {

                    System.Xml.XmlNodeType nodeType = reader.MoveToContent();
                    // Only a CipherText root is decrypted, and any other content comes back
                    // unchanged. So plain records stay readable after EncryptLocalSurety is turned
                    // on, and wrapped ones are still decrypted when it is off.
                    if (nodeType == XmlNodeType.Element && reader.Name == "CipherText")
                    {
                        Crypter crypter = new Crypter(_Salt, KeysetFactor.KeysetVector);
                        returnValue = crypter.Decrypt(reader.ReadElementContentAsString());
                    }

                    reader.Close();
                }

                mem.Close();

                return returnValue;
            }
        }
        #endregion

    }


    /// <summary>
    /// Stricter matcher: the counts must be equal, and every current hashed value must appear among
    /// the record's. With record {A,B} and current {B,A} it matches; with current {A,C} it fails on
    /// C.
    /// </summary>
    public class ExactClientIdentifierMatch : IClientIdentifierMatch
    {
        public Boolean IsMatch(IList<InstallIdentifier> suretyIdentifierSet, IList<InstallIdentifier> currentIdentifierSet)
        {
            if (suretyIdentifierSet.Count != currentIdentifierSet.Count) { return false; }
            List<String> hashedSuretyIdentifierValues = new List<String>();
            foreach (InstallIdentifier id in suretyIdentifierSet)
            {
                hashedSuretyIdentifierValues.Add(id.HashedValue);
            }

            foreach (InstallIdentifier id in currentIdentifierSet)
            {
                if (!hashedSuretyIdentifierValues.Contains(id.HashedValue)) { return false; }
            }

            return true;
        }
    }
}
