/*
 * Base for finders of machine identifiers: a subclass fills the shared list in LoadIdentifiers,
 * and GetIdentifiers runs that load and then returns a new copy of the list. QueryWmiValues lets
 * subclasses run a WMI query and collect its distinct values.
 */
using System;
using System.Collections.Generic;
using System.Management;
using ZenvoRix.InstallKey.Common;

    internal abstract class IdentifierFinderBase : IIdentifierFinder
    {
        private readonly List<InstallIdentifier> identifiers;

        /// <summary>
        /// Loads values into the <see cref="Identifiers"/> list.
        /// </summary>
        public abstract void LoadIdentifiers();

        public IdentifierFinderBase()
        {
            identifiers = new List<InstallIdentifier>();
        }

        public List<InstallIdentifier> Identifiers()
        {
            return this.identifiers;
        }

        public string Name
        {
            get { return GetType().Name; }
        }

        public IList<InstallIdentifier> GetIdentifiers()
        {
            List<InstallIdentifier> result = new List<InstallIdentifier>();
            LoadIdentifiers();
            result.AddRange(Identifiers());
            return result;
        }

        protected internal List<String> QueryWmiValues(string query)
        {
            // The property name is the text from index 7 up to the first match of the table string
            // at or after that index. A query that is too short or lacks that string makes
            // Substring throw here, outside the try.
            string propertyName = query.Substring(7, query.IndexOf(StringTable.Get(1776921834), 7) - 7);
            List<String> values = new List<String>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    using (ManagementObjectCollection results = searcher.Get())
                    {
                        foreach (ManagementObject item in results)
                        {
                            try
                            {
                                // A null property or a failed read skips only that object. Blank
                                // and repeated values are dropped, and the list keeps the order in
                                // which values were first seen.
                                string value = item[propertyName].ToString().Trim();
                                if (value.Length > 0 && !values.Contains(value))
                                {
                                    values.Add(value);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // If the search itself fails, the result is whatever was collected so far, which may
            // be an empty list.
            return values;
        }
    }
