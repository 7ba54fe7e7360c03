using System;
using ZenvoRix.InstallKey.Common;

    /// <summary>
    /// Supplies the machine's name as one identifier.
    /// </summary>
    internal sealed class MachineIdentifierFinder : IdentifierFinderBase
    {
        public override void LoadIdentifiers()
        {
            this.Identifiers().Clear();
            this.Identifiers().Add(new InstallIdentifier("MACHINE_NAME", Environment.MachineName));
        }
    }
