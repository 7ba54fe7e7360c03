using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace ZenvoRix.InstallKey.Common
{
    /// <summary>
    /// Writes a transfer object as XML whose one element holds the object's own XML, encrypted
    /// with the password.
    /// </summary>
    public class EncryptedSerializer<T> where T : TransferObjectBase
    {
        private readonly Crypter _crypter;

        public EncryptedSerializer(string password)
        {
            _crypter = new Crypter(password, password);
        }

        public string Serialize(T value)
        {
            using (var writer = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(writer))
                {
                    new DataContractSerializer(typeof(T)).WriteObject(xmlWriter, value);
                }
                return new XElement("EncryptedData", _crypter.Encrypt(writer.ToString())).ToString();
            }
        }

        /// <summary>
        /// A wrong password, damaged text or XML of another type all throw TransferObjectException.
        /// </summary>
        public T Deserialize(string xml)
        {
            try
            {
                using (var reader = XmlReader.Create(new StringReader(_crypter.Decrypt(XElement.Parse(xml).Value))))
                {
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
                }
            }
            catch (Exception ex)
            {
                throw new TransferObjectException("The transfer object could not be read.", ex);
            }
        }
    }
}
