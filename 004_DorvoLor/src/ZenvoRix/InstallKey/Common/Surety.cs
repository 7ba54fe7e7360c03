using System;
using System.Collections.Generic;

namespace ZenvoRix.InstallKey.Common
{
    public enum EnumValidationStatus
    {
        // Failed comes first, so a new Surety is not OK until the server makes it so.
        Failed,
        OK
    }

    /// <summary>
    /// The licence as the server grants it for one install key on one machine.
    /// </summary>
    public class Surety : TransferObjectBase
    {
        public Surety()
        {
            InstallIdentifiers = new List<InstallIdentifier>();
            PropertyBag = new Dictionary<String, Object>();
        }

        public EnumValidationStatus ValidationStatus { get; set; }
        public Boolean IsTrial { get; set; }
        public DateTime TrialExpires { get; set; }
        public Guid InstallGuid { get; set; }
        public Int32 InstallCount { get; set; }
        public Int32 MaxInstalls { get; set; }
        public String CustomerName { get; set; }
        public String Keyset { get; set; }
        public Dictionary<String, Object> PropertyBag { get; set; }
        public List<InstallIdentifier> InstallIdentifiers { get; set; }

        public static String SerializeSurety(Surety surety, String salt)
        {
            return new EncryptedSerializer<Surety>(salt).Serialize(surety);
        }

        public static Surety DeserializeSurety(String suretyXml, String salt)
        {
            return new EncryptedSerializer<Surety>(salt).Deserialize(suretyXml);
        }
    }
}
