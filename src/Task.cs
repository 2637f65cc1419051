namespace WebsiteMonitor
{
	/// <summary>
	/// The keys of a site's settings file, in the order RunSite and SiteSettings use them.
	/// </summary>
	public class Task
	{
		public static readonly string[] PARAMETERS = new string[]
		{
			"SITE_TITLE",
			"START_URL",
			"DOMAIN",
			"MAX_PAGES",
			"MAX_PAGE_SIZE",
			"MAX_PAGE_SIZE_UNITS",
			"INCLUDE_EXTENSIONS",
			"EXCLUDE_EXTENSIONS",
			"INCLUDE_FOLDERS_FILES",
			"EXCLUDE_FOLDERS_FILES"
		};
	}
}
