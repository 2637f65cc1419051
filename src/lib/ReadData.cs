/*
 * Reads the key-value files that hold tasks and schedules through UtilityMethods.loadProperties.
 * The two list properties walk their folder with RecursiveList, keep only files whose DATA_FORMAT
 * entry matches the format-7 marker and move rejected files aside into the temp folder. The lookup
 * methods return single values, whole parameter arrays or paths found by file name. Errors are
 * logged through Log.debug and turned into empty results rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;

namespace WebsiteMonitor.lib
{
	public class ReadData
	{
		public const string DATA_FORMAT = "DATA_FORMAT";
		public const String TASK_DATA_FORMAT_7 = "TASK_DATA_FORMAT_7";
		public const String SCHEDULE_DATA_FORMAT_7 = "SCHEDULE_DATA_FORMAT_7";
		
		/// <summary>
		/// Gets an arraylist of schedule files
		/// </summary>
		public static System.Collections.ArrayList ScheduleFiles
		{
			get
			{
				try
				{
					FileInfo rootDir = new System.IO.FileInfo(Paths.SCHEDULES_FOLDER);
					RecursiveList files = new RecursiveList();
					files.listFiles(rootDir);
					ArrayList fileList = files.FileList;
					
					//Check that schedules are correct format
					FileInfo fileInfo;
					NameValueCollection data;
					
					// Walks backwards so RemoveAt never shifts an entry that has not yet been
					// checked; a missing DATA_FORMAT key counts as an empty string and fails the
					// check.
					for (int a = fileList.Count - 1; a >= 0; a--)
					{
						fileInfo = (FileInfo) fileList[a];
						data = UtilityMethods.loadProperties(fileInfo.FullName);
						if (!((data[DATA_FORMAT] == null) ? "" : data[DATA_FORMAT]).Equals(SCHEDULE_DATA_FORMAT_7))
						{
							fileList.RemoveAt(a);
							string filename = fileInfo.Name;
							// Files with .properties anywhere in their name are dropped from the
							// list but left where they are.
							if (filename.IndexOf(".properties") == -1)
							{
								// Ticks minus the constant, divided by 10,000 ticks per
								// millisecond, gives a whole millisecond count, so a rejected file
								// "daily" becomes "daily_" followed by those digits and repeated
								// moves get distinct names.
								String ms = "_" + Convert.ToString((DateTime.Now.Ticks - 621355968000000000) / TimeSpan.TicksPerMillisecond);
								String tempFile = Paths.TEMP_FOLDER + System.IO.Path.DirectorySeparatorChar + filename + ms;
								try
								{
									fileInfo.MoveTo(tempFile);
									Log.log(Log.debugLogFileInfo, "Moved file with incorrect schedule data format to temp folder: " + tempFile);
								}
								catch (System.Exception e)
								{
									// A failed move leaves the file in the schedules folder, yet
									// it stays out of the returned list.
									Log.debug(e);
									Log.log(Log.debugLogFileInfo, "Failed to Move file with incorrect schedule data format to temp folder: " + tempFile);
								}
							}
						}
					}
					
					return fileList;
				}
				catch (System.Exception e)
				{
					// Any exception outside the per-file move, such as one from loading a file's
					// properties, discards the whole scan and yields an empty list.
					Log.debug(e);
					return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				}
			}
		} //Property scheduleFiles
		
		/// <summary>
		/// Gets an arraylist of task files
		/// </summary>
		public static System.Collections.ArrayList TaskFiles
		{
			get
			{
				try
				{
					FileInfo rootDir = new System.IO.FileInfo(Paths.TASKS_FOLDER);
					RecursiveList files = new RecursiveList();
					files.listFiles(rootDir);
					ArrayList fileList = files.FileList;
					
					//Check that tasks are correct format
					FileInfo fileInfo;
					NameValueCollection data;
					
					// Same filtering as ScheduleFiles, checked against the task format marker and
					// moving rejects out of the tasks folder.
					for (int a = fileList.Count - 1; a >= 0; a--)
					{
						fileInfo = (FileInfo) fileList[a];
						data = UtilityMethods.loadProperties(fileInfo.FullName);
						if (!((data[DATA_FORMAT] == null) ? "" : data[DATA_FORMAT]).Equals(TASK_DATA_FORMAT_7))
						{
							fileList.RemoveAt(a);
							string filename = fileInfo.Name;
							if (filename.IndexOf(".properties") == -1)
							{
								String ms = "_" + Convert.ToString((DateTime.Now.Ticks - 621355968000000000) / TimeSpan.TicksPerMillisecond);
								String tempFile = Paths.TEMP_FOLDER + System.IO.Path.DirectorySeparatorChar + filename + ms;
								try
								{
									fileInfo.MoveTo(tempFile);
									Log.log(Log.debugLogFileInfo, "Moved file with incorrect task data format to temp folder: " + tempFile);
								}
								catch (System.Exception e)
								{
									Log.debug(e);
									Log.log(Log.debugLogFileInfo, "Failed to Move file with incorrect task data format to temp folder: " + tempFile);
								}
							}
						}
					}
					
					return fileList;
				}
				catch (System.Exception e)
				{
					Log.debug(e);
					return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				}
			}
		} //Property taskFiles
		
		/// <summary>
		/// Gets the specified parameter value from the specified file
		/// <returns> String
		/// </returns>
		/// </summary>
		public static string getPar(System.String path, System.String par)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(path);
				// A directory path yields an empty string; a path that does not exist is created
				// as an empty file, and if creation reports success the result is also empty.
				if (Directory.Exists(fileInfo.FullName))
				{
					return "";
				}
				else if (!(File.Exists(fileInfo.FullName) || Directory.Exists(fileInfo.FullName)) && SupportClass1.FileSupport.CreateNewFile(fileInfo))
				{
					return "";
				}
				else
				{
					// Reached for an existing file, or when CreateNewFile returns false; a missing
					// key gives an empty string.
					NameValueCollection data = UtilityMethods.loadProperties(path);
					if (data == null)
						return "";
					return ((data[par] == null) ? "" : data[par]);
				}
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return "";
			}
		}
		
		public static System.String[] getTaskParameters(System.String taskPath)
		{
			// Entries follow the order of Task.PARAMETERS, with an empty string for each key
			// absent from the file.
			System.String[] result = new System.String[Task.PARAMETERS.Length];
			try
			{
				NameValueCollection data = UtilityMethods.loadProperties(taskPath);
				String parName;
				for (int atParameter = 0; atParameter < result.Length; atParameter++)
				{
					parName = Task.PARAMETERS[atParameter];
					result[atParameter] = ((data[parName] == null) ? "" : data[parName]);
				}
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				// Callers get null, not a partial array, when loading fails.
				return null;
			}
			return result;
		}
		
		public static System.String getTaskFilepath(System.String taskTitle)
		{
			try
			{
				//Look for file using name
				FileInfo f = new System.IO.FileInfo(Paths.TASKS_FOLDER);
				RecursiveList recList = new RecursiveList();
				recList.listFiles(f);
				ArrayList input = recList.FileList;
				// Compares the full file name, extension included, with case-sensitive Equals and
				// returns the first match in listing order, subfolders included; no match gives an
				// empty string.
				for (int atFile = 0; atFile < input.Count; atFile++)
				{
					string filename = ((FileInfo) input[atFile]).Name;
					if (filename.Equals(taskTitle))
					{
						return ((FileInfo) input[atFile]).FullName;
					}
				}
				return "";
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return "";
			}
		}
		
		public static System.String getScheduleFilepath(System.String taskTitle)
		{
			try
			{
				//Look for file using name
				FileInfo f = new System.IO.FileInfo(Paths.SCHEDULES_FOLDER);
				RecursiveList recList = new RecursiveList();
				recList.listFiles(f);
				ArrayList input = recList.FileList;
				// Same search in the schedules folder; no format check is made, so it can return a
				// file that ScheduleFiles would reject.
				for (int atFile = 0; atFile < input.Count; atFile++)
				{
					string filename = ((FileInfo) input[atFile]).Name;
					if (filename.Equals(taskTitle))
					{
						return ((FileInfo) input[atFile]).FullName;
					}
				}
				return "";
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return "";
			}
		}
	}
}
