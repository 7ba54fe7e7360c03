using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// Decides whether a licence's identifiers belong to this machine.
    /// </summary>
    public interface IClientIdentifierMatch
    {
        bool IsMatch(IList<InstallIdentifier> suretyIdentifierSet, IList<InstallIdentifier> currentIdentifierSet);
    }
}
