using System;
using System.IO;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The JTLogger holds the location of a txt log file in the user's folder.
    /// </summary>
    public static class JTLogger
    {
        private static readonly object LOCK = new object();

        static string path = null;
        /// <summary>
        /// folder and file start with a backslash because they are appended directly to the
        /// Personal folder path.
        /// </summary>
        static string folder = @"\NT8 Add-Ons Logging";
        static string file = @"\DepthAndSales Testing and Debugging.txt";

        static void SetPath()
        {
            // Grab the user path
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            
            // Get the path to the add-ons logging folder
            if (!Directory.Exists(path + folder))
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(path + folder);
            }
        }

        public static void Log(string message)
        {
        }
    }
}
