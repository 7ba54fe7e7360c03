using System;
using System.IO;

namespace RalraVia.QualaVia
{
	/// <summary>
	/// Log is a no-op, so nothing is written; ensureDirectory is not called by Log.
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
		}
	}
}
