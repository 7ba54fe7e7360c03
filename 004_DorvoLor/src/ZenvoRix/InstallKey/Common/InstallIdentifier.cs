/*
 * Represents one machine identifier by a type label and the SHA-256 hash of its value. The raw
 * value is hashed on construction or through SetHashedValue and is not kept.
 */
using System;

namespace ZenvoRix.InstallKey.Common
{
    public class InstallIdentifier
    {
        private string _hashedValue;
        private string _identifierType;

        /// <summary>
        /// Leaves both properties null until they are set.
        /// </summary>
        public InstallIdentifier()
        {
        }

        public InstallIdentifier(string identifierType, string unhashedValue)
        {
            IdentifierType = identifierType;
            SetHashedValue(unhashedValue);
        }

        public string IdentifierType
        {
            get { return _identifierType; }
            // Null or more than 32 characters throws, so a stored type is never null and is at
            // most 32 characters.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("IdentifierType");
                }
                if (value.Length > 32)
                {
                    throw new ArgumentException("IdentifierType.Length > 32");
                }

                _identifierType = value;
            }
        }

        public string HashedValue
        {
            get { return _hashedValue; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("HashedValue");
                }
                // A hash string longer than 44 characters coming from SetHashedValue would throw
                // here too.
                if (value.Length > 44)
                {
                    throw new ArgumentException("HashedValue.Length > 44");
                }

                _hashedValue = value;
            }
        }

        public void SetHashedValue(string unhashedValue)
        {
            var h = new Hasher(EnumHashSize.SHA256);
            HashedValue = h.ComputeHash(unhashedValue);
        }
    }
}
