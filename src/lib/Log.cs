using System;
using System.IO;

namespace WebsiteMonitor.lib
{
	/// <summary>
	/// Appends time-stamped lines to log files. Callers run on crawl threads, so every write takes
	/// the same lock.
	/// </summary>
	public class Log
	{
		public static readonly FileInfo debugLogFileInfo = new FileInfo(Paths.LOGS_FOLDER + Path.DirectorySeparatorChar + "debug.log");
		public static readonly FileInfo outputLogFileInfo = new FileInfo(Paths.LOGS_FOLDER + Path.DirectorySeparatorChar + "output.log");
		public static readonly FileInfo activityLogFileInfo = new FileInfo(Paths.LOGS_FOLDER + Path.DirectorySeparatorChar + "activity.log");

		public static void log(FileInfo file, String message)
		{
			lock (typeof(Log))
			{
				try
				{
					File.AppendAllText(file.FullName, DateTime.Now.ToString() + "  " + message + Paths.line);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void debug(Exception e)
		{
			log(debugLogFileInfo, e.ToString());
		}
	}
}
