using System.Collections.Generic;

namespace ZenvoRix.InstallKey.Common
{
    /// <summary>
    /// One source of identifiers of this machine.
    /// </summary>
    public interface IIdentifierFinder
    {
        IList<InstallIdentifier> GetIdentifiers();
        string Name { get; }
    }
}
