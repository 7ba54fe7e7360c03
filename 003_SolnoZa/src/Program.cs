/*
 * Deletes four named indicator files from every subdirectory of a folder in the user's local
 * application data. Main prints a notice, calls DeleteFiles once, then ends the process.
 */
using System;
using System.IO;

namespace SolnoZa
{
    internal class Program
    {
        /// <summary>
        /// DeleteFiles sets this on each call, so the empty starting value is never used to build a
        /// path.
        /// </summary>
        private static string appDirectoryPath = "";

        /// <summary>
        /// Joined to the app data path by plain concatenation, so it carries both leading and
        /// trailing separators.
        /// </summary>
        private static string offset = "\\TORLAFEN\\CustomIndicators\\";

        private static void DeleteFiles()
        {
            appDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string folderPath = appDirectoryPath + offset;
            // Each file name gets its own try block, so a failure for one name, such as a locked
            // file, still lets the later names be tried.
            try
            {
                // AllDirectories finds this exact name at any depth below the folder.
                string[] liveDepthFiles = Directory.GetFiles(folderPath, "JT_V5_DepthSales_Live.ind", SearchOption.AllDirectories);
                foreach (string file in liveDepthFiles)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                string message = ex.ToString();
            }

            try
            {
                string[] depthFiles = Directory.GetFiles(folderPath, "JT_V5_DepthSales.ind", SearchOption.AllDirectories);
                foreach (string file in depthFiles)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                string message = ex.ToString();
            }

            try
            {
                string[] sTapeFiles = Directory.GetFiles(folderPath, "JT_v5_STape.ind", SearchOption.AllDirectories);
                foreach (string file in sTapeFiles)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                string message = ex.ToString();
            }

            try
            {
                string[] rTapeFiles = Directory.GetFiles(folderPath, "JT_v5_RTape.ind", SearchOption.AllDirectories);
                foreach (string file in rTapeFiles)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                string message = ex.ToString();
            }
        }

        private static void Main(string[] args)
        {
            Console.Write("Deleting old files");
            DeleteFiles();
            // Returns exit code 0 whether or not any file was found or deleted.
            Environment.Exit(0);
        }
    }
}
