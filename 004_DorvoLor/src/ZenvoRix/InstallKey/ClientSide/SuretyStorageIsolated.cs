/*
 * Stores the surety string in isolated storage instead of a plain file. Each persist or restore
 * gets a store, either the one assigned to StorageFile or a new machine-level store for the
 * application domain. It works on the file named by FilePath or by the generated keyset name, then
 * closes the store only if it opened that store itself.
 */
using System.IO;
using System.IO.IsolatedStorage;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class SuretyStorageIsolated : SuretyStorageStream
    {
        private string filePath;
        private IsolatedStorageFile _storageFile;

        public SuretyStorageIsolated()
        {
            _storageFile = null;
            filePath = null;
        }

        public IsolatedStorageFile StorageFile
        {
            get { return _storageFile; }
            set { _storageFile = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private string GetSuretyFilePath()
        {
            var path = FilePath ?? GetSuretyFilename();
            return path;
        }

        protected override void OnPersistSurety(string surety)
        {
            var storageFile = GetStorageFile();

            try
            {
                using (var outputStream = new IsolatedStorageFileStream(GetSuretyFilePath(), FileMode.Create, FileAccess.Write, storageFile))
                {
                    WriteSurety(outputStream, surety);
                    outputStream.Close();
                }
            }
            finally
            {
                // The finally block releases a store opened here even when writing throws.
                CloseStorageFile(storageFile);
            }
        }

        protected override string OnRestoreSurety()
        {
            var storageFile = GetStorageFile();
            string surety = null;

            try
            {
                var suretyFilePath = GetSuretyFilePath();

                // When the file is absent, the store is still closed and null is returned.
                if (FileExists(storageFile, suretyFilePath))
                {
                    using (var inputStream = new IsolatedStorageFileStream(suretyFilePath, FileMode.Open, FileAccess.Read, storageFile))
                    {
                        surety = ReadSurety(inputStream);
                        inputStream.Close();
                    }
                }
            }
            finally
            {
                CloseStorageFile(storageFile);
            }

            return surety;
        }

        private bool FileExists(IsolatedStorageFile storageFile, string filePath)
        {
        	// GetFileNames treats the path as a search pattern, so the file counts as present only
        	// on exactly one match. A FilePath with wildcards that matches several files reads as
        	// absent.
        	var matches = storageFile.GetFileNames(filePath);
            if(matches.Length == 1)
            {
                return true;
            }
        	return false;
        }

        private IsolatedStorageFile GetStorageFile()
        {
            return (StorageFile != null) ? StorageFile : IsolatedStorageFile.GetMachineStoreForDomain();
        }

        private void CloseStorageFile(IsolatedStorageFile storageFile)
        {
            // A store assigned through StorageFile belongs to the caller and stays open. The check
            // reads the property at close time.
            if (StorageFile == null)
            {
                storageFile.Close();
                storageFile.Dispose();
            }
        }
    }
}
