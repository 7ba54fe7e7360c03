using System;

namespace ZenvoRix.InstallKey.Common
{
    /// <summary>
    /// Base of the objects that travel between client and server through EncryptedSerializer.
    /// </summary>
    public abstract class TransferObjectBase
    {
    }

    public class TransferObjectException : Exception
    {
        public TransferObjectException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
