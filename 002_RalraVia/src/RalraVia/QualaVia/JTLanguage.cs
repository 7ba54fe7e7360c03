namespace RalraVia.QualaVia
{
    /// <summary>
    /// Names shared by the grid's tool strip and its renderer.
    /// </summary>
    public static class JTLanguage
    {
        // The name JTGrid gives its arm button, the only tool strip button that stays checked
        public static readonly string Close = StringTable.StringTable.GetString(57600);
    }
}
