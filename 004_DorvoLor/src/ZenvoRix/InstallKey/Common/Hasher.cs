using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
    public enum EnumHashSize
    {
        SHA256
    }

    public class Hasher
    {
        private const int HashLength = 32;

        // SHA256 is the only size.
        public Hasher(EnumHashSize hashSize)
        {
        }

        public byte[] ComputeHashToBytes(string text)
        {
            return ComputeHashToBytes(text, new byte[0]);
        }

        /// <summary>
        /// Without a salt this is the Base64 of the bare hash; with one, the salt follows the hash
        /// of text plus salt, so IsHashWithSaltMatch can read it back.
        /// </summary>
        public string ComputeHash(string text, byte[] salt = null)
        {
            var hashWithSalt = new List<byte>(ComputeHashToBytes(text, salt ?? new byte[0]));
            hashWithSalt.AddRange(salt ?? new byte[0]);
            return Convert.ToBase64String(hashWithSalt.ToArray());
        }

        public bool IsHashWithSaltMatch(string text, string hashWithSalt)
        {
            var bytes = Convert.FromBase64String(hashWithSalt);
            var salt = new byte[bytes.Length - HashLength];
            Array.Copy(bytes, HashLength, salt, 0, salt.Length);
            return ComputeHash(text, salt) == hashWithSalt;
        }

        private byte[] ComputeHashToBytes(string text, byte[] salt)
        {
            var data = new List<byte>(Encoding.UTF8.GetBytes(text));
            data.AddRange(salt);
            using (HashAlgorithm algorithm = new SHA256Managed())
            {
                return algorithm.ComputeHash(data.ToArray());
            }
        }
    }
}
