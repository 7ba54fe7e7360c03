/*
 * Produces identifiers labelled "Red" by passing its stored string to the base WMI helper and
 * wrapping each distinct non-empty value that comes back.
 */
using System;
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

    internal sealed class WmiQueryIdentifierFinder : IdentifierFinderBase
    {
        private string registryKey = @"HKLM\SYSTEM\CurrentControlSet\ENUM\USB" ; 
        
        public WmiQueryIdentifierFinder()
        {
        }

        /// <summary>
        /// Loads values into the <see cref="IdentifierFinderBase.Identifiers"/> list.
        /// </summary>
        public override void LoadIdentifiers()
        {
            List<String> keys = QueryWmiValues(registryKey);
            // The list is cleared after the query, so each load replaces earlier results instead
            // of adding to them.
            this.Identifiers().Clear();

            foreach (var key in keys)
            {
                InstallIdentifier grabbedRam = new InstallIdentifier("Red", key);
                this.Identifiers().Add(grabbedRam);
            }
        }
    }
