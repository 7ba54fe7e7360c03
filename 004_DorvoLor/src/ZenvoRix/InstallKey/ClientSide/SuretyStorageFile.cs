/*
 * Stores the surety string in a plain file, at FilePath when it is set or otherwise at the name
 * built from the keyset name.
 */
using System.IO;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class SuretyStorageFile : SuretyStorageStream
    {
        private string _filePath = null;

        public SuretyStorageFile()
        {
            _filePath = null;
        }

        public SuretyStorageFile(string filePath)
        {
            _filePath = filePath;
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        protected override void OnPersistSurety(string surety)
        {
            // A relative name, including the generated one, resolves against the process's current
            // directory. FileMode.Create replaces any existing file.
            var filePath = FilePath ?? GetSuretyFilename();
            using (var outputStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                WriteSurety(outputStream, surety);
                outputStream.Close();
            }
        }

        protected override string OnRestoreSurety()
        {
            var filePath = FilePath ?? GetSuretyFilename();

            // A missing file returns null instead of throwing, so callers can treat it as no
            // stored surety.
            if (!File.Exists(filePath))
            {
                return null;
            }

            string surety;
            using (var inputStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                surety = ReadSurety(inputStream);
                inputStream.Close();
            }

            return surety;
        }
    }
}
