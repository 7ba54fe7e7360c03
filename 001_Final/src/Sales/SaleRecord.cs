/*
 * Holds one sale's fields as loosely typed values and renders ten of them as a text line, using a
 * format string fetched from ResourceText.Messages.
 */
using System;
using System.Runtime.CompilerServices;

namespace Sales
{
    internal class SaleRecord
    {
        internal object Code;
        internal object Customer;
        internal object Product;
        internal object Machine;
        internal LicenseKind.Status Status;
        internal DateTime Timestamp;
        internal object Reference;
        internal object Note;
        internal double Total;
        internal string Discount;
        internal object Currency;
        internal object Region;
        internal object Channel;
        internal object Token;
        internal object Version;
        internal bool IsVoided;
        internal bool IsTest;
        internal object Extra;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The fetched format string may use placeholders 0 to 9 only, matching the order of
            // the array below; a higher index makes string.Format throw a FormatException.
            var o = ResourceText.Messages.FEQ3rZNWi(9382);
            var e = new object[] { Customer, Product, Machine, Status, Timestamp, Reference, Token, Version, IsVoided, IsTest };
            return (string)FormatRecord(o, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaleRecord()
        {
            // Note starts as an empty string, while the other reference fields start null.
            Note = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatRecord(object e, object o)
        {
            // The casts require e to be a string and o an object array; anything else throws
            // InvalidCastException.
            return string.Format((string)e, (object[])o);
        }
    }
}
