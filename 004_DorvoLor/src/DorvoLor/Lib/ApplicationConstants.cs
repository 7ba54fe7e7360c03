namespace DorvoLor.Lib.Er
{
    /// <summary>
    /// The names of the global hotkey actions, as hotkeys are saved and registered under them.
    /// </summary>
    public static class ApplicationConstants
    {
        public const string Center = "Center";
        public const string GlobalMute = "GlobalMute";
        public const string Acknowledge = "Acknowledge";
        public const string ResetVP = "ResetVP";
    }
}
