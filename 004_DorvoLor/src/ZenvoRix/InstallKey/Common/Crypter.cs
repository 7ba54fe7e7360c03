/*
 * Encrypts strings with Rijndael. The constructor hashes two strings with SHA-256 to get a key and
 * a 16-byte initialization vector. Encrypt turns UTF-16 text into Base64 ciphertext and Decrypt
 * reverses it, so both sides need the same two strings to round-trip.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
    public class Crypter
    {
        private readonly List<byte> _initVector;
        private readonly List<byte> _passkey;

        public Crypter(string passkey, string initVector)
        {
            int keyCount = 0;

            var h = new Hasher(EnumHashSize.SHA256);

            var hashInitVector = new List<byte>(h.ComputeHashToBytes(initVector));
            _passkey = new List<byte>(h.ComputeHashToBytes(passkey));
            foreach (var t in _passkey)
            {
                keyCount += t;
            }

            // The IV is a 16-byte window of the hashed initVector, offset by the byte sum of the
            // hashed passkey. A sum of 1000 gives offset 8, so bytes 8 to 23. The sum of 32 bytes
            // is at most 8160, and offsets 0 to 15 always fit in a 32-byte digest.
            _initVector = new List<byte>(hashInitVector.GetRange(keyCount % 16, 16));
        }

        /// <summary>
        /// Both properties return a new array on each call, so the stored lists cannot be changed
        /// through them.
        /// </summary>
        private byte[] Passkey
        {
            get { return _passkey.ToArray(); }
        }

        private byte[] InitVector
        {
            get { return _initVector.ToArray(); }
        }

        public string Encrypt(string str)
        {
            ICryptoTransform encryptor = null;
            MemoryStream ms = null;
            CryptoStream cs = null;

            var enc = Encoding.Unicode.GetBytes(str);

            byte[] retVal;

            using (var rm = new RijndaelManaged())
            {
                try
                {
                    // A 32-byte key selects 256-bit Rijndael with the default 128-bit block, CBC
                    // mode and PKCS7 padding.
                    encryptor = rm.CreateEncryptor(Passkey, InitVector);

                    ms = new MemoryStream();
                    cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
                    cs.Write(enc, 0, enc.Length);
                    // FlushFinalBlock writes the padded last block before the buffer is read. For
                    // example, "abc" is 6 bytes, padded to 16, giving 24 Base64 characters.
                    cs.FlushFinalBlock();
                    retVal = ms.ToArray();

                    cs.Close();
                    ms.Close();
                }
                finally
                {
                    if (cs != null)
                    {
                        cs.Dispose();
                    }
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                    if (encryptor != null)
                    {
                        encryptor.Dispose();
                    }
                    rm.Clear();
                }
            }

            return System.Convert.ToBase64String(retVal);
        }

        public string Decrypt(string str)
        {
            ICryptoTransform decryptor = null;
            MemoryStream ms = null;
            CryptoStream cs = null;

            var dec = System.Convert.FromBase64String(str);

            int byteReturned;
            byte[] decryptBytes;

            using (var rm = new RijndaelManaged())
            {
                try
                {
                    decryptor = rm.CreateDecryptor(Passkey, InitVector);

                    ms = new MemoryStream(dec);
                    cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

                    // The ciphertext length bounds the plaintext, since decryption only strips
                    // padding. byteReturned then trims the buffer to what was actually produced.
                    decryptBytes = new byte[dec.Length];

                    byteReturned = cs.Read(decryptBytes, 0, dec.Length);

                    cs.Close();
                    ms.Close();

                }
                finally
                {
                    if (cs != null)
                    {
                        cs.Dispose();
                    }
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                    if (decryptor != null)
                    {
                        decryptor.Dispose();
                    }
                    rm.Clear();
                }
            }

            var decBuff = new List<byte>(decryptBytes);
            return Encoding.Unicode.GetString(decBuff.GetRange(0, byteReturned).ToArray());
        }
    }
}
