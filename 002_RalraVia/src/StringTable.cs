// Stand-in for the program's hidden-string accessor (see README): the program's own strings stay hidden and are
// not decoded; every accessor returns the number it is given, as text. One global class serves both call forms,
// StringTable.Get(n) and StringTable.StringTable.Get(n).
using System.Globalization;

public class StringTable : StringTableAccessors
{
}

public class StringTableAccessors
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string uEfjyDnp8I(int id)
    {
        return Get(id);
    }

    public class StringTable : StringTableAccessors
    {
    }
}
