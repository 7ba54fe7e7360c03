// Stand-in for the program's hidden-string accessor (see README): the program's own strings stay hidden and are not
// decoded; the accessor returns the number it is given, as text.
using System.Globalization;

namespace ResourceText
{
    internal static class Messages
    {
        internal static string FEQ3rZNWi(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
