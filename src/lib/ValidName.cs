/*
 * Checks user-entered names and, on refusal, leaves a message in STATUS explaining why. Task
 * titles must be non-empty, and when no path is given they must not be used by an existing task or
 * task folder. Both task titles and profile names must be free of spaces and the listed
 * punctuation.
 */
using System;
using System.IO;

namespace WebsiteMonitor.lib
{
	public class ValidName
	{
		
		/// <summary>
		/// Holds the message of the most recent refusal. It is not cleared when a check passes, so
		/// read it only after a false result.
		/// </summary>
		public System.String STATUS = "";
		
		private System.String STATUS_NULL_NAME = "please enter a title";
		private System.String STATUS_NAME_EXISTS = "task or file name already exists";
		private System.String STATUS_FOLDER_NAME_EXISTS = "folder name already exists";
		private System.String STATUS_INVALID_NAME = "invalid name selected.  only alphabets, numbers, - and _ are allowed";
		
		public bool checkValidTitle(System.String title, System.String path)
		{
			try
			{
				//title can not be blank
				if (title == null || title.Length == 0)
				{
					STATUS = STATUS_NULL_NAME;
					return false;
				}
				
				//check if name is used
				if (path.Equals(""))
				{
					// A non-empty path from ReadData.getTaskFilepath means a task with this title
					// already exists.
					System.String fullName = ReadData.getTaskFilepath(title);
					if (!fullName.Equals(""))
					{
						STATUS = STATUS_NAME_EXISTS;
						return false;
					}
					if (fullName.Equals(""))
					{
						// A folder of the same name under the tasks folder also blocks the title.
						System.IO.DirectoryInfo f = new System.IO.DirectoryInfo(Paths.TASKS_FOLDER + System.IO.Path.DirectorySeparatorChar.ToString() + title);
						if (f.Exists)
						{
							STATUS = STATUS_FOLDER_NAME_EXISTS;
							return false;
						}
					}
				}
				
				//---name can not have spaces or invalid characters
				if (title.IndexOf(" ") > - 1
					|| title.IndexOf("~") > - 1 || title.IndexOf("`") > - 1 || title.IndexOf("!") > - 1 || title.IndexOf("@") > - 1 || title.IndexOf("#") > - 1 || title.IndexOf("$") > - 1 || title.IndexOf("%") > - 1
					|| title.IndexOf("^") > - 1 || title.IndexOf("&") > - 1 || title.IndexOf("*") > - 1 || title.IndexOf("(") > - 1 || title.IndexOf(")") > - 1 || title.IndexOf("+") > - 1 || title.IndexOf("=") > - 1
					|| title.IndexOf("{") > - 1 || title.IndexOf("[") > - 1 || title.IndexOf("}") > - 1 || title.IndexOf("]") > - 1 || title.IndexOf("|") > - 1 || title.IndexOf("\\") > - 1 || title.IndexOf(";") > - 1
					|| title.IndexOf(":") > - 1 || title.IndexOf("\"") > - 1 || title.IndexOf("'") > - 1 || title.IndexOf("<") > - 1 || title.IndexOf(",") > - 1 || title.IndexOf(">") > - 1 || title.IndexOf(".") > - 1
					|| title.IndexOf("?") > - 1 || title.IndexOf("/") > - 1)
				{
					// Any listed character or a space refuses the title. Characters not listed
					// pass, so "my-task_1" is accepted and "my.task" is refused.
					STATUS = STATUS_INVALID_NAME;
					return false;
				}
			}
			catch (System.Exception e)
			{
				// An exception here is logged and the title is refused, as its checks did not run.
				Log.debug(e);
				STATUS = STATUS_INVALID_NAME;
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Applies the same blank and character rules as checkValidTitle, with no check for a name
		/// already in use.
		/// </summary>
		public bool checkValidProfileName(System.String title)
		{
			try
			{
				//title can not be blank
				if (title == null || title.Length == 0)
				{
					STATUS = STATUS_NULL_NAME;
					return false;
				}
				
				//---name can not have spaces or invalid characters
				if (title.IndexOf(" ") > - 1
					|| title.IndexOf("~") > - 1 || title.IndexOf("`") > - 1 || title.IndexOf("!") > - 1 || title.IndexOf("@") > - 1 || title.IndexOf("#") > - 1 || title.IndexOf("$") > - 1 || title.IndexOf("%") > - 1
					|| title.IndexOf("^") > - 1 || title.IndexOf("&") > - 1 || title.IndexOf("*") > - 1 || title.IndexOf("(") > - 1 || title.IndexOf(")") > - 1 || title.IndexOf("+") > - 1 || title.IndexOf("=") > - 1
					|| title.IndexOf("{") > - 1 || title.IndexOf("[") > - 1 || title.IndexOf("}") > - 1 || title.IndexOf("]") > - 1 || title.IndexOf("|") > - 1 || title.IndexOf("\\") > - 1 || title.IndexOf(";") > - 1
					|| title.IndexOf(":") > - 1 || title.IndexOf("\"") > - 1 || title.IndexOf("'") > - 1 || title.IndexOf("<") > - 1 || title.IndexOf(",") > - 1 || title.IndexOf(">") > - 1 || title.IndexOf(".") > - 1
					|| title.IndexOf("?") > - 1 || title.IndexOf("/") > - 1)
				{
					STATUS = STATUS_INVALID_NAME;
					return false;
				}
			}
			catch (System.Exception e)
			{
				Log.debug(e);
			}
			return true;
		}
		
	} //end of class ValidName
}
