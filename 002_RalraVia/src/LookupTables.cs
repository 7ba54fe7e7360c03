/*
 * Holds four shared static tables that map string keys to integer indices.
 */
using System.Collections.Generic;

internal class LookupTables {
    internal static Dictionary<string, int> GroupIndices;
    internal static Dictionary<string, int> IdIndices;
    internal static Dictionary<string, int> SymbolIndices;
    internal static Dictionary<string, int> TokenIndices;
}
