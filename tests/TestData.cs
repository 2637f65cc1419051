using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WebsiteMonitor.lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebsiteMonitor.Tests
{
	/// <summary>
	/// Test helpers: empties the program's data folders, writes site files and reads private
	/// members of the forms.
	/// </summary>
	static class TestData
	{
		/// <summary>
		/// The trial's install date is kept under the user's profile folder: the tests get a
		/// profile folder of their own, so they start a trial of their own.
		/// </summary>
		static TestData()
		{
			string profile = Path.Combine(Environment.CurrentDirectory, "profile");
			if (Directory.Exists(profile))
			{
				Directory.Delete(profile, true);
			}
			Directory.CreateDirectory(profile);
			Environment.SetEnvironmentVariable("userprofile", profile);
		}

		public static void Reset()
		{
			foreach (string folder in new string[] { Paths.SITES_FOLDER, Paths.VARIABLES_FOLDER, Paths.TASKLOGS_FOLDER, Paths.SETTINGS_FOLDER })
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
				Directory.CreateDirectory(folder);
			}
		}

		public static string WriteSite(string relativePath, string url, params string[] settings)
		{
			string path = Paths.SITES_FOLDER + Path.DirectorySeparatorChar + relativePath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			NameValueCollection props = new NameValueCollection();
			props.Set("TASK_TITLE", Path.GetFileName(path));
			props.Set(Task.PARAMETERS[0], Path.GetFileName(path));
			props.Set(Task.PARAMETERS[1], url);
			for (int i = 2; i < Task.PARAMETERS.Length; i++)
			{
				props.Set(Task.PARAMETERS[i], "");
			}
			for (int i = 0; i + 1 < settings.Length; i += 2)
			{
				props.Set(settings[i], settings[i + 1]);
			}
			UtilityMethods.saveProperties(props, path, "");
			return path;
		}

		public static string VariablesFile(string site)
		{
			return Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + site;
		}

		public static string CacheFolder(string site)
		{
			return new FennovanSpider().getTreeCacheFolder(site);
		}

		public static void DeleteCache(string site)
		{
			if (Directory.Exists(CacheFolder(site)))
			{
				Directory.Delete(CacheFolder(site), true);
			}
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		/// <summary>
		/// Answers the dialogs that a handler opens, as a user does: an InputDialog gets the text
		/// and an InputListDialog has the item picked, and both are confirmed with OK; a message
		/// box is closed. Dispose the timer after the call.
		/// </summary>
		public static Timer Answer(string input)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (form is InputDialog)
					{
						Field<TextBox>(form, "textBoxInput").Text = input;
					}
					else if (form is InputListDialog)
					{
						Field<ListBox>(form, "listBoxInput").SelectedItem = input;
					}
					else if (!form.Modal)
					{
						continue;
					}
					form.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Pumps the window messages until the condition holds or ten seconds pass.
		/// </summary>
		public static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}
	}
}
