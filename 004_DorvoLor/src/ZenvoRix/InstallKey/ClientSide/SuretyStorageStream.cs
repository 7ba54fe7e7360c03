/*
 * Base for surety storage that writes and reads the surety as text over a stream. Initialize
 * records the keyset name and calls the OnInitialize hook, and PersistSurety and RestoreSurety
 * forward to the subclass hooks. The helpers here do the text I/O and build the default file name,
 * so Initialize must run first when a subclass relies on that name.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZenvoRix.InstallKey.ClientSide
{
    public abstract class SuretyStorageStream : ISuretyStorage
    {
        private string _keysetName;

        abstract protected void OnPersistSurety(string surety);

        abstract protected string OnRestoreSurety();

        public SuretyStorageStream()
        {
            _keysetName = null;
        }

        protected string KeysetName
        {
            get { return _keysetName; }
        }

        public void Initialize(string keysetName)
        {
            _keysetName = keysetName;
            OnInitialize(keysetName);
        }

        public void PersistSurety(string surety)
        {
            OnPersistSurety(surety);
        }

        public string RestoreSurety()
        {
            return OnRestoreSurety();
        }

        protected virtual void OnInitialize(string keysetName)
        {
        }

        protected void WriteSurety(Stream stream, string surety)
        {
            // Disposing the writer also closes the stream passed in.
            using (var sw = new StreamWriter(stream))
            {
                sw.Write(surety);
                sw.Flush();
                sw.Close();
            }
        }

        protected string ReadSurety(Stream stream)
        {
            string surety;

            using (TextReader reader = new StreamReader(stream))
            {
                surety = reader.ReadToEnd();
                reader.Close();
            }

            return surety;
        }

        /// <summary>
        /// Keeps the keyset name minus the characters invalid in file names: on Windows, keyset
        /// "My:Set" gives "install.MySet.key". A null keyset name throws NullReferenceException.
        /// </summary>
        protected string GetSuretyFilename()
        {
            var invalidFilenameChars = new List<char>(Path.GetInvalidFileNameChars());

            var s = new StringBuilder("install.");
            var keysetNameChars = KeysetName;
            for(var i = 0; i < keysetNameChars.Length; i++)
            {
                var c = keysetNameChars[i];
                if (!invalidFilenameChars.Contains(c))
                {
                    s.Append(c);
                }
            }
            s.Append(".key");
            return s.ToString();
        }
    }
}
