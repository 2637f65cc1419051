/*
 * Runs the spider over the monitored sites in one of three ways: runAll runs every site,
 * runSchedule runs only those whose interval has elapsed, and runSite runs a single site. A static
 * flag shared by all instances rejects a second batch while one is under way. The static
 * FennovanSpider.STOP flag ends a batch after the current site. runSite stamps each site's LastRun
 * time in the variables folder, and runSchedule reads that stamp later to decide whether a site is
 * due. After every crawl, the run counter in the overall statistics file is increased by one.
 */
using System.Collections.Specialized;
using System.IO;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	internal class RunSite
	{
	    private string siteTitle;
		private WebsiteMonitor websiteMonitor;
		/// <summary>
		/// Static, so the guard spans instances; set at the start of runSchedule and runAll and
		/// cleared on each of their return paths.
		/// </summary>
		private static bool currentlyRunningAll = false;
		
		public RunSite(WebsiteMonitor wb)
		{
			websiteMonitor = wb;
            siteTitle = "";
		}
		
		/// <summary>
		/// Only reports a running batch; it does not stop the caller from then calling runSite.
		/// </summary>
		public RunSite(string title, WebsiteMonitor wb)
		{
			websiteMonitor = wb;
			siteTitle = title;
			
			if (currentlyRunningAll)
			{
				websiteMonitor.updateStatusLabel("Currently running All Sites already.");
			}
		}
		
		public void runSchedule()
		{
			if (currentlyRunningAll)
			{
				websiteMonitor.updateStatusLabel("Currently running All Sites already.");
				return;
			}
			
			currentlyRunningAll = true;
			// A Stop ends the runs under way; it does not switch the schedule off.
			FennovanSpider.STOP = false;
			
			// Reads the schedule file; missing or empty values fall back to scheduling on,
			// frequency 1 and period "day".
			var scheduleSettingsFileName = Paths.SETTINGS_FOLDER + Path.DirectorySeparatorChar + "schedule";
			NameValueCollection scheduleSettingsFileProps = UtilityMethods.loadProperties(scheduleSettingsFileName);
			
			var scheduleTask = true;
			double freq = 1;
			System.String period = "day";
			
			try
			{
				System.String scheduleAfter = scheduleSettingsFileProps.Get(ScheduleWindow.scheduleKey);
				if (scheduleAfter == null || scheduleAfter.Length == 0)
				{
					scheduleAfter = "true";
				}
				System.String runFrequency = scheduleSettingsFileProps.Get(ScheduleWindow.frequencyKey);
				if (runFrequency == null || runFrequency.Length == 0)
				{
					runFrequency = "1";
				}
				System.String runPeriod = scheduleSettingsFileProps.Get(ScheduleWindow.periodKey);
				if (runPeriod == null || runPeriod.Length == 0)
				{
					runPeriod = "day";
				}
				
				// The values are converted in order. A valid "true" followed by an invalid
				// frequency keeps scheduleTask true while freq stays 1 and period stays "day",
				// because the catch ignores the error.
				scheduleTask = System.Convert.ToBoolean(scheduleAfter);
				freq = System.Convert.ToDouble(runFrequency);
				period = runPeriod;
			}
			catch (System.Exception)
			{
			}
			
			// If scheduling is not selected do not schedule
			if (!scheduleTask)
			{
				currentlyRunningAll = false;
				return ;
			}
			
			RecursiveList recurseList = new RecursiveList();
			FileInfo sitesFolderFile = new FileInfo(Paths.SITES_FOLDER);
			recurseList.listFiles(sitesFolderFile);
			
			System.Collections.ArrayList fileList = recurseList.FileList;
			for (int i = 0; i < fileList.Count; i++)
			{
				System.String siteFileName = fileList[i].ToString();
				
				FileInfo siteFile = new FileInfo(siteFileName);
				System.String varfileName = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteFile.Name;
				
				// Sites without a variables file have never run and are skipped here; only runAll
				// or runSite starts them.
				if (System.IO.File.Exists(varfileName))
				{
					NameValueCollection varProps = UtilityMethods.loadProperties(varfileName);
					
					System.String lastDateStr = varProps.Get("LastRun");
					
					try
					{
						// A missing or unparsable LastRun throws, and the empty catch skips that
						// site.
						System.DateTime lastDate = System.DateTime.Parse(lastDateStr);
						System.DateTime nextDate = System.DateTime.Now;

						// Any period other than "day" counts as hours. For example, LastRun 08:00
						// with freq 2 is due from 10:00, and freq may be fractional, such as 0.5
						// days.
						if (period.Equals("day"))
						{
							nextDate = lastDate.AddDays(freq);
						}
						else
						{
							nextDate = lastDate.AddHours(freq);
						}
						
						if (nextDate.CompareTo(System.DateTime.Now) <= 0)
						{
							siteTitle = siteFile.Name;
							runSite();
						}
						
						// Checked after every site with a variables file, whether or not that site
						// was due.
						if (FennovanSpider.STOP)
						{
							currentlyRunningAll = false;
							return ;
						}
					}
					catch (System.Exception)
					{

					}
				}
			}
			
			currentlyRunningAll = false;
		}
		
		/*
		 * Go through the sites folder and run the spider on all sites one by one
		 */
		public void runAll()
		{
			if (currentlyRunningAll)
			{
				websiteMonitor.updateStatusLabel("Currently running All Sites already.");
				return ;
			}
			
			currentlyRunningAll = true;
			
			RecursiveList recurseList = new RecursiveList();
			FileInfo sitesFolderFile = new FileInfo(Paths.SITES_FOLDER);
			recurseList.listFiles(sitesFolderFile);
			
			System.Collections.ArrayList fileList = recurseList.FileList;
			for (int i = 0; i < fileList.Count; i++)
			{
				System.String siteFileName = fileList[i].ToString();
				FileInfo siteFile = new FileInfo(siteFileName);
				siteTitle = siteFile.Name;
				
				runSite();
				
				if (FennovanSpider.STOP)
				{
					currentlyRunningAll = false;
					return ;
				}
			}
			
			currentlyRunningAll = false;
		}
		
		/*
		* Run an individual site
		*/
		public void runSite()
		{
			try
			{
				// Each site gets its own cache folder named by its title, created on first run.
				System.String cachePath = Paths.CACHE_FOLDER + Path.DirectorySeparatorChar + siteTitle;
				if (!System.IO.Directory.Exists(cachePath))
				{
					System.IO.Directory.CreateDirectory(cachePath);
				}
				
				System.String variablePath = Paths.VARIABLES_FOLDER + Paths.dir_sep + siteTitle;
				NameValueCollection varProps = UtilityMethods.loadProperties(variablePath);
				
				//For remembering next run time in schedule window with the vairables folder
				if (varProps == null)
				{
					varProps = new NameValueCollection();
				}
				// LastRun is saved before the crawl starts, so the scheduler treats a crawl that
				// later fails as having run.
				varProps.Set("LastRun", System.DateTime.Now.ToString());
				UtilityMethods.saveProperties(varProps, variablePath, "");
				
				System.String filepathOfSite = WebsiteMonitor.getSitesFilepath(siteTitle);
				
				// Fields are read by fixed positions 1 to 9 of Task.PARAMETERS, so their order
				// there must match these meanings.
				System.String url = ReadData.getPar(filepathOfSite, Task.PARAMETERS[1]);
				System.String domain = ReadData.getPar(filepathOfSite, Task.PARAMETERS[2]);
				System.String maxPages = ReadData.getPar(filepathOfSite, Task.PARAMETERS[3]);
				System.String maxPageSize = ReadData.getPar(filepathOfSite, Task.PARAMETERS[4]);
				System.String maxPageSizeUnits = ReadData.getPar(filepathOfSite, Task.PARAMETERS[5]);
				
				System.String includeExtensions = ReadData.getPar(filepathOfSite, Task.PARAMETERS[6]);
				System.String excludeExtensions = ReadData.getPar(filepathOfSite, Task.PARAMETERS[7]);
				System.String includesFoldersFiles = ReadData.getPar(filepathOfSite, Task.PARAMETERS[8]);
				System.String excludeFoldersFiles = ReadData.getPar(filepathOfSite, Task.PARAMETERS[9]);
				
				// Defaults used when a field is empty: 100 pages and 100000 bytes.
				int maxPagesToSpider = 100;
				long maxPageSizeVar = 100000;
				
				try
				{
					if (maxPages.Length != 0)
					{
						maxPagesToSpider = System.Convert.ToInt32(maxPages);
					}
				}
				catch (System.FormatException)
				{
					maxPagesToSpider = 100;
				}
				try
				{
					if (maxPageSize.Length != 0)
					{
						maxPageSizeVar = System.Convert.ToInt64(maxPageSize);
					}
					if (maxPageSizeUnits.Length != 0)
					{
						// Unit names are compared exactly; "5" with "KB" gives 5120 bytes, "2"
						// with "MB" gives 2097152, and any other unit leaves the value in bytes.
						if (maxPageSizeUnits.Equals("KB"))
						{
							maxPageSizeVar = maxPageSizeVar * 1024;
						}
						if (maxPageSizeUnits.Equals("MB"))
						{
							maxPageSizeVar = maxPageSizeVar * 1024 * 1024;
						}
					}
				}
				catch (System.Exception)
				{
					// On a conversion failure the limit becomes 1000000, not the 100000 default
					// used for an empty field.
					maxPageSizeVar = 1000000;
				}
				
				if (domain == null || domain.Equals(""))
				{
					// An empty domain is derived from the start URL.
					domain = SiteSettings.GetDomainFromUrl(url);
				}
				
				runFennovanSpider(cachePath, variablePath, varProps, url, domain, maxPagesToSpider, maxPageSizeVar, includeExtensions, excludeExtensions, includesFoldersFiles, excludeFoldersFiles);
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				Log.debug(e);
			}
		}

		/*
		 * Call FennovanSpider to run all the checks for 1 site
		 * Also update the overall statistics file
		 */
		private void  runFennovanSpider(System.String cachePath, System.String variablePath, NameValueCollection coll, System.String url, System.String domain, int maxPages, long maxPageSize, System.String includeExtensions, System.String excludeExtensions, System.String includesFoldersFiles, System.String excludeFoldersFiles)
		{
            // The spider is fully configured and its settings logged before crawlNext starts the
            // crawl; the statistics update below runs after crawlNext returns.
            var spider = new FennovanSpider(websiteMonitor);
            spider.setStartUrl(url);
            spider.addUnspidered(url);
            spider.setDomain(domain);
            spider.setCacheDirectory(cachePath);
            spider.setMaxPagesToSpider(maxPages);
            spider.setMaxPageSize(maxPageSize);
            spider.setIncludeExtensions(includeExtensions);
            spider.setExcludeExtensions(excludeExtensions);
            spider.setIncludeFoldersFiles(includesFoldersFiles);
            spider.setExcludeFoldersFiles(excludeFoldersFiles);
            spider.setSiteTitle(siteTitle);

            spider.logRunStartupSettings();

            spider.crawlNext();

			var varStatsFile = Paths.VARIABLES_FOLDER + Paths.dir_sep + "overall_statistics_file";
			// A missing statistics file is replaced by an empty collection. An unparsable count
			// restarts at 0, so after this run it becomes 1.
			var varProps = UtilityMethods.loadProperties(varStatsFile)
				?? new NameValueCollection();
			
			var totalSiteRuns = 0;
			
			var tsrStr = varProps.Get("TotalSiteRuns");
			if (tsrStr != null)
			{
				try
				{
					totalSiteRuns = System.Convert.ToInt32(tsrStr);
				}
				catch (System.Exception)
				{
				}
			}
			
			totalSiteRuns++;
			varProps.Set("TotalSiteRuns", System.Convert.ToString(totalSiteRuns));
			UtilityMethods.saveProperties(varProps, varStatsFile, "");
		}
	}
}
