using System.IO;

namespace EmbeddedResources
{
    /// <summary>
    /// The summary tape's built-in alert sounds, embedded beside this file as First.wav to Sixth.wav
    /// (silent placeholders).
    /// </summary>
    internal static class LocalizedText
    {
        private static Stream OpenStream(string name)
        {
            return typeof(LocalizedText).Assembly.GetManifestResourceStream("EmbeddedResources." + name + ".wav");
        }

        public static Stream OpenFirstStream() { return OpenStream("First"); }
        public static Stream OpenSecondStream() { return OpenStream("Second"); }
        public static Stream OpenThirdStream() { return OpenStream("Third"); }
        public static Stream OpenFourthStream() { return OpenStream("Fourth"); }
        public static Stream OpenFifthStream() { return OpenStream("Fifth"); }
        public static Stream OpenSixthStream() { return OpenStream("Sixth"); }
    }
}
