namespace RalraVia.ReconstructedTapeV5
{
    using System;

    using System.Runtime.CompilerServices;
    using DorvoLorSettings = DorvoLor.Wrapper.Host.DorvoLorSettings;

    /// <summary>
    /// Marked serializable so the whole settings object can be saved and restored as one unit; the
    /// DorvoLorSettings field is serialized with it.
    /// </summary>
    [Serializable]
    public class JTDorvoLorSettingsWrapper
    {
        private DorvoLorSettings JTDorvoLorSettingsValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTDorvoLorSettingsWrapper()
        {
            this.JTDorvoLorSettingsValue = null;
            // A fresh wrapper always starts with default settings, so the getter returns non-null
            // until a caller assigns null.
            this.JTDorvoLorSettingsValue = new DorvoLorSettings();
        }

        public DorvoLorSettings JTDorvoLorSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.JTDorvoLorSettingsValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Replaces the whole settings object; null is accepted as is.
                this.JTDorvoLorSettingsValue = value;
            }
        }

    }
}
