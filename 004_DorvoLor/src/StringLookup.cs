// Stand-in for the program's hidden-string accessors (see README): the program's own strings stay hidden and are
// not decoded; every accessor returns the number it is given, as text.
using System.Globalization;

internal class StringLookup
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string kx(int id)
    {
        return Get(id);
    }
}

internal class StringTable : StringLookup
{
}
