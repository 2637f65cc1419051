namespace WebsiteMonitor
{
	/// <summary>
	/// Date criteria and units read by UtilityMethods.acceptDate.
	/// </summary>
	public class Choices
	{
		public const string NEWER_THAN = "newer than";
		public const string OLDER_THAN = "older than";
		public const string BETWEEN = "between";
		public const string MINUTE = "minute";
		public const string HOUR = "hour";
	}
}
