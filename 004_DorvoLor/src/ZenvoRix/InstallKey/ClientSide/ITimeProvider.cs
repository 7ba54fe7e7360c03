using System;

namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// The clock that trial checks read.
    /// </summary>
    public interface ITimeProvider
    {
        DateTime GetUtcNow();
    }
}
