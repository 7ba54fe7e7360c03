/*
 * Produces identifiers labelled "BIOS_SN" from the values the base WMI helper returns for a query
 * over Win32_BIOs, one identifier per distinct non-empty value.
 */
using System;
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

    internal sealed class WmiQueryIdentifierFinderSecond : IdentifierFinderBase
    {
        private string registryKey = @"SELECT * FROM Win32_BIOs";
 
        public WmiQueryIdentifierFinderSecond()
        {
        }

        /// <summary>
        /// Loads values into the <see cref="IdentifierFinderBase.Identifiers"/> list.
        /// </summary>
        public override void LoadIdentifiers()
        {
            List<String> keys = QueryWmiValues(registryKey);
            // Clearing before adding means each load leaves only the values from the latest query.
            this.Identifiers().Clear();

            foreach (var key in keys)
            {
                InstallIdentifier grabbedRam = new InstallIdentifier("BIOS_SN", key);
                this.Identifiers().Add(grabbedRam);
            }
        }
    }
