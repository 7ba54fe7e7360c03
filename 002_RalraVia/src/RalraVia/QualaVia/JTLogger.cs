using System;
using System.IO;

namespace RalraVia.QualaVia
{
	/// <summary>
	/// Log appends a timed line to the day's file in Documents\JT4Logs, one writer at a time.
	/// </summary>
	public static class JTLogger
	{
		private static readonly object lockObj = new object();
		private static string debugPath;
		private static string LogFolder= @"\JT4Logs";
		private static string LogType = @".txt";
		
		
		private static void ensureDirectory()
		{
			// Logs would go under the user's Documents folder, e.g. Documents\JT4Logs.
			debugPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (!Directory.Exists(debugPath + LogFolder))
			{
				Directory.CreateDirectory(debugPath + LogFolder);
			}
		}
		
		public static void Log(string message)
		{
			lock (lockObj)
			{
				try
				{
					ensureDirectory();
					File.AppendAllText(debugPath + LogFolder + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + LogType,
						DateTime.Now.ToString("HH:mm:ss.fff") + " " + message + Environment.NewLine);
				}
				catch (Exception)
				{
					// A log that can't be written is dropped; logging never fails the caller.
				}
			}
		}
	}
}
