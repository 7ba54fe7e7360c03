/*
 * Carries a DateTime value with a keyset name and a validation code as an encrypted serialized
 * string. Serialize and Deserialize each build an EncryptedSerializer from the password, so both
 * ends need the same password.
 */
using System;

namespace ZenvoRix.InstallKey.Common
{
    public class DateTimeTransferObject : TransferObjectBase
    {
        private string _keyset;
        private string _validationCode;
        private DateTime _value;

        public string Keyset
        {
            get { return _keyset; }
            set { _keyset = value; }
        }

        public DateTime Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ValidationCode
        {
            get { return _validationCode; }
            set { _validationCode = value; }
        }

        public static string Serialize(DateTimeTransferObject dtto, string password)
        {
            var helper = new EncryptedSerializer<DateTimeTransferObject>(password);  
            return helper.Serialize(dtto);
        }

        public static DateTimeTransferObject Deserialize(string dttoXml, string password)
        {
            // The argument must come from Serialize with the same password.
            var helper = new EncryptedSerializer<DateTimeTransferObject>(password);  
            return helper.Deserialize(dttoXml);
        }
    }
}
