/*
 * Converts a Guid to and from an install-key string through a converter built from the factor
 * string. Separately, it picks one keyset line from a localized resource text.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenvoRix.InstallKey.Common
{
    public class KeysetFactor
    {
        private readonly IInstallKeyConverter _crippler;

        public KeysetFactor(string factor)
        {
            _crippler = new InstallKeyConverter(factor);
        }

        public static string KeysetVector
        {
            get
            {
                const string k = "05f789c2f";

                var keysetList = new List<string>();

                // Lines are trimmed and blank ones skipped. If no line is left,
                // ApplicationException is thrown.
                using (var stringReader = new StringReader(LocalizedText.GetResourceString()))
                {
                    var line = stringReader.ReadLine();
                    while (line != null)
                    {
                        if (line.Trim().Length != 0)
                        {
                            keysetList.Add(line.Trim());
                        }

                        line = stringReader.ReadLine();
                    }
                    stringReader.Close();
                }

                if (keysetList.Count == 0)
                {
                    throw new ApplicationException();
                }

                // The index is the position of the first line's first character in k, modulo the
                // line count: position 5 with 3 lines selects keysetList[2]. A character absent
                // from k gives -1, which throws when there are two or more lines.
                var index = k.IndexOf(keysetList[0].Substring(0, 1)) % keysetList.Count;
                return keysetList[index];
            }
        }

        public string ConvertToInstallKey(Guid g)
        {
            return _crippler.CripGuid(g);
        }

        public Guid ConvertFromInstallKey(string installKey)
        {
            return _crippler.UncripGuid(installKey);
        }
    }
}
