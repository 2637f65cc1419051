/*
 * Writes schedule and task records as key=value property files through
 * UtilityMethods.loadProperties and saveProperties. Each write stamps the collection with
 * DATA_FORMAT before saving. Whole-record writes take the collection and replace the file,
 * defaulting the path from TASK_TITLE; single-parameter writes load the record found by ReadData,
 * change one key and save it back. Every method holds the lock on typeof(WriteData) and then takes
 * the UtilityMethods lock inside the load and save calls.
 */
using System;
using System.IO;

namespace WebsiteMonitor.lib
{
	public class WriteData
	{
		
		//=========
		// SCHEDULES
		//=========
		
		public static void  writeScheduleData(System.String path, System.Collections.Specialized.NameValueCollection props)
		{
			lock (typeof(WriteData))
			{
				try
				{
					if (path.Equals(""))
					{
						// An empty path means a new schedule file named by the TASK_TITLE entry in
						// the schedules folder.
						path = Paths.SCHEDULES_FOLDER + System.IO.Path.DirectorySeparatorChar.ToString() + props.Get("TASK_TITLE");
					}
					
					//---write
					System.IO.FileInfo f = new System.IO.FileInfo(path);
					if (!System.IO.File.Exists(f.FullName))
						SupportClass1.FileSupport.CreateNewFile(f);
					
					// The format stamp is set on the caller's collection itself, replacing any
					// earlier DATA_FORMAT values.
					props["DATA_FORMAT"] = "SCHEDULE_DATA_FORMAT_7";
					// saveProperties replaces the whole file with the collection's entries.
					UtilityMethods.saveProperties(props, path, "SCHEDULE_DATA_FORMAT_7");
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
			}
		}
		
		//-----
		public static void  writeScheduleParameter(System.String title, System.String par, System.String val)
		{
			lock (typeof(WriteData))
			{
				try
				{
					// Read-modify-write of one key under the WriteData lock, so concurrent calls on
					// the same title keep each other's updates.
					System.String path = ReadData.getScheduleFilepath(title);
				
					//-----
					System.IO.FileInfo f = new System.IO.FileInfo(path);
					if (System.IO.File.Exists(f.FullName) == true || System.IO.Directory.Exists(f.FullName) == true)
					{
						//ok!
					}
					else
					{
						SupportClass1.FileSupport.CreateNewFile(f);
					}
				
					//------
					System.Collections.Specialized.NameValueCollection props = UtilityMethods.loadProperties(path);
					// The indexer replaces every value held for par with this single value. If
					// loading returned null, this line throws, the exception is logged below and
					// nothing is written.
					props[par] = val;
					props["DATA_FORMAT"] = "SCHEDULE_DATA_FORMAT_7";
					UtilityMethods.saveProperties(props, path, "SCHEDULE_DATA_FORMAT_7");
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
			}
		}
		
		//=========
		//======= TASK
		//=========
		
		//----
		public static void  writeTaskData(System.String path, System.Collections.Specialized.NameValueCollection props)
		{
			lock (typeof(WriteData))
			{
				try
				{
					if (path.Equals(""))
					{
						// An empty path means a new task file named by the TASK_TITLE entry in the
						// tasks folder.
						path = Paths.TASKS_FOLDER + System.IO.Path.DirectorySeparatorChar.ToString() + props.Get("TASK_TITLE");
					}
					
					//---write
					System.IO.FileInfo f = new System.IO.FileInfo(path);
					if (System.IO.File.Exists(f.FullName) == true || System.IO.Directory.Exists(f.FullName) == true)
					{
						//ok!
					}
					else
					{
						SupportClass1.FileSupport.CreateNewFile(f);
					}
					
					//----
					props["DATA_FORMAT"] = "TASK_DATA_FORMAT_7";
					UtilityMethods.saveProperties(props, path, "TASK_DATA_FORMAT_7");
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
			}
		}
		
		//-----
		public static void  writeTaskParameter(System.String title, System.String par, System.String val)
		{
			lock (typeof(WriteData))
			{
				try
				{
					// Follows the same read-modify-write as writeScheduleParameter, but uses the
					// task record found by ReadData.getTaskFilepath.
					System.String path = ReadData.getTaskFilepath(title);
				
					//-----
					System.IO.FileInfo f = new System.IO.FileInfo(path);
					if (System.IO.File.Exists(f.FullName) == true || System.IO.Directory.Exists(f.FullName) == true)
					{
						//ok!
					}
					else
					{
						SupportClass1.FileSupport.CreateNewFile(f);
					}
				
					//------
					System.Collections.Specialized.NameValueCollection props = UtilityMethods.loadProperties(path);
					// Replaces all values of par, and as in the schedule case, a null load ends in
					// the logged exception without writing.
					props[par] = val;
					props["DATA_FORMAT"] = "TASK_DATA_FORMAT_7";
					UtilityMethods.saveProperties(props, path, "TASK_DATA_FORMAT_7");
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
			}
		}
	}
}
