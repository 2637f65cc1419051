using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	/// <summary>
	/// Totals for the status bar, and the parameters of a report to the vendor's tracker.
	/// </summary>
	public class CollectDataWebsiteMonitor
	{
		public string GET = "GET";
		/// <summary>
		/// Readable record of the values of the last GetParameterString call.
		/// </summary>
		public string dataLine = "";

		private static string statisticsFile = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "overall_statistics_file";

		/// <summary>
		/// The site settings files under a sites folder, sub-folders included.
		/// </summary>
		public static System.Collections.ArrayList siteFiles(string sitesFolder)
		{
			RecursiveList recList = new RecursiveList();
			recList.listFiles(new FileInfo(sitesFolder));
			return recList.FileList;
		}

		public string GetSites()
		{
			return Convert.ToString(siteFiles(Paths.SITES_FOLDER).Count);
		}

		public string GetPages()
		{
			int pages = 0;
			foreach (FileInfo site in siteFiles(Paths.SITES_FOLDER))
			{
				string variablesPath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + site.Name;
				if (File.Exists(variablesPath))
				{
					pages += countPages(UtilityMethods.loadProperties(variablesPath));
				}
			}
			return Convert.ToString(pages);
		}

		public string GetSiteRuns()
		{
			return getStatistic("TotalSiteRuns");
		}

		public string GetPagesMonitored()
		{
			return getStatistic("TotalPagesMonitored");
		}

		/// <summary>
		/// The number of pages found in a site's variables: its Updated_ entries.
		/// </summary>
		public static int countPages(NameValueCollection props)
		{
			int pages = 0;
			if (props == null)
			{
				return 0;
			}
			foreach (string key in props)
			{
				if (key.StartsWith(SiteResultsTable.updatedKey))
				{
					pages++;
				}
			}
			return pages;
		}

		private string getStatistic(string key)
		{
			if (!File.Exists(statisticsFile))
			{
				return "0";
			}
			NameValueCollection props = UtilityMethods.loadProperties(statisticsFile);
			string value = (props == null) ? null : props.Get(key);
			return (value == null || value.Length == 0) ? "0" : value;
		}

		/// <summary>
		/// The URL-encoded query string for PostDataWebsiteMonitor.GetMethod; null when it cannot
		/// be built.
		/// </summary>
		public string GetParameterString(string method, string name, string email, string mode, string product, string version, string key, string message)
		{
			try
			{
				if (!GET.Equals(method))
				{
					return null;
				}
				string[] names = new string[] { "name", "email", "mode", "product", "version", "key", "message" };
				string[] values = new string[] { name, email, mode, product, version, key, message };
				string parameters = "";
				dataLine = DateTime.Now.ToString();
				for (int i = 0; i < names.Length; i++)
				{
					parameters += (i == 0 ? "" : "&") + names[i] + "=" + HttpUtility.UrlEncode(values[i] ?? "");
					dataLine += "; " + names[i] + ": " + (values[i] ?? "");
				}
				return parameters;
			}
			catch (Exception e)
			{
				Log.debug(e);
				return null;
			}
		}
	}
}
