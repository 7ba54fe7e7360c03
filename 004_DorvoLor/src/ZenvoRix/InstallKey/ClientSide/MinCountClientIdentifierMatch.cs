/*
 * Decides whether the current identifiers match a stored set closely enough. It collects the
 * stored hashed values, counts the current identifiers whose hash is among them, and succeeds as
 * soon as that count reaches MinMatches.
 */
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class MinCountClientIdentifierMatch : IClientIdentifierMatch
    {
        public MinCountClientIdentifierMatch(int minMatches)
        {
            _minMatches = minMatches;
        }

        public int MinMatches
        {
            get { return _minMatches; }
            set { _minMatches = value; }
        }

        /// <summary>
        /// The constructor always replaces this initial 4 with its argument.
        /// </summary>
        private int _minMatches = 4;

        public bool IsMatch(IList<InstallIdentifier> suretyIdentifierSet, IList<InstallIdentifier> currentIdentifierSet)
        {
            var matches = 0;

            var suretyIdentifierList = new List<string>();
            foreach (var suretyIdentifier in suretyIdentifierSet)
            {
                suretyIdentifierList.Add(suretyIdentifier.HashedValue);
            }

            foreach (var currentIdentifier in currentIdentifierSet)
            {
                // Duplicates count each time they appear: with MinMatches 2, current hashes A and
                // A both match a stored A. With no hits the result is false even when MinMatches
                // is 0 or less.
                if (suretyIdentifierList.Contains(currentIdentifier.HashedValue))
                {
                    matches++;
                    if (matches >= MinMatches)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
