/*
 * Turns an install Guid into a text key and back by XORing its 16 bytes with the first 16 bytes of
 * the SHA-256 hash of the factor string, then writing them as hex. Because XOR undoes itself, Mix
 * serves both directions: CripGuid mixes then formats, UncripGuid checks and parses the text and
 * then mixes.
 */
using System;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
    public interface IInstallKeyConverter
    {
        string CripGuid(Guid g);
        Guid UncripGuid(string installKey);
    }

    /// <summary>
    /// An install key is the install Guid mixed with the hash of the keyset factor, written as
    /// eight dash-separated groups of four hex digits; only the same factor reads it back.
    /// </summary>
    public class InstallKeyConverter : IInstallKeyConverter
    {
        private readonly byte[] _mask;

        public InstallKeyConverter(string factor)
        {
            // The hash is 32 bytes long, and Mix uses only its first 16, one for each Guid byte.
            _mask = new Hasher(EnumHashSize.SHA256).ComputeHashToBytes(factor);
        }

        public string CripGuid(Guid g)
        {
            var bytes = Mix(g.ToByteArray());
            var key = new StringBuilder();
            for (var i = 0; i < bytes.Length; i++)
            {
                // A dash goes before bytes 2, 4, … 14, giving eight groups of two bytes each, such
                // as 0A1B-2C3D-….
                if (i > 0 && i % 2 == 0)
                {
                    key.Append('-');
                }
                key.Append(bytes[i].ToString("X2"));
            }
            return key.ToString();
        }

        public Guid UncripGuid(string installKey)
        {
            // Dashes anywhere and spaces at either end are ignored, so 32 digits with no dashes
            // are read as well.
            var hex = (installKey ?? "").Replace("-", "").Trim();
            if (hex.Length != 32)
            {
                throw new InstallKeyFormatException("An install key has 32 hex digits.");
            }

            var bytes = new byte[16];
            for (var i = 0; i < bytes.Length; i++)
            {
                try { bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16); }
                catch (FormatException) { throw new InstallKeyFormatException("An install key has only hex digits."); }
            }
            return new Guid(Mix(bytes));
        }

        private byte[] Mix(byte[] bytes)
        {
            for (var i = 0; i < bytes.Length; i++)
            {
                // Mix changes the array in place and returns it. CripGuid hands it a fresh array
                // from ToByteArray.
                bytes[i] ^= _mask[i];
            }
            return bytes;
        }
    }

    public class InstallKeyFormatException : Exception
    {
        public InstallKeyFormatException(string message)
            : base(message)
        {
        }
    }
}
