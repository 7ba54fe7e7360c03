namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Column names of the settings form's column-order lists, and the settings id of the indicator.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// The platform id that JT_v5_RTape hands to the consolidator; the tape view passes it on
        /// to the settings form.
        /// </summary>
        public const string Indicator = "JT_v5_STape";
        public const string Time = "Time";
        public const string Price = "Price";
        public const string Volume = "Volume";
        public const string Condition = "Condition";
        public const string Ask = "Ask";
        public const string Bid = "Bid";
    }
}
