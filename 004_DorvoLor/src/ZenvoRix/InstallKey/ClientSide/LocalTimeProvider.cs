/*
 * Supplies the current UTC time from this machine's own clock.
 */
using System;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class LocalTimeProvider : ITimeProvider
    {
        public DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }
    }
}
