/*
 * Tracks this program's trial period and registration state, and decides whether it may run. The
 * constructor reads or creates an install-date file in the user profile folder and derives the
 * warning and expiry dates from it (install date plus 10 and 15 days). It also loads the stored
 * key from the "userSettings.jsd" properties file. A key counts as valid when it contains both the
 * program code and the version code, and a valid key makes runPermit and expireWarning skip the
 * date checks. The flags, post date and attempt counter are reloaded from and saved back to that
 * settings file on every access. The key and the three dates live in static fields shared by all
 * instances, and postData combines them to choose which reports RegisterToWebsite_WebsiteMonitor
 * sends.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;
using System.IO;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	public class RegistrationWebsiteMonitor
	{
		/// <summary>
		/// Fills the static key cache from the settings file only when it is still null, then tests
		/// it; any exception is logged and counts as an invalid key.
		/// </summary>
		virtual public bool TheStoredRegistrationKeyValid
		{				
			get
			{
				try
				{					
					if (registrationKey == null)
					{
						registrationKey = StoredRegistrationKey;
					}
					return isValid(registrationKey);
				}
				catch (System.Exception e)
				{
					Log.debug(e);
					return false;
				}
			}
		}
		public const System.String programCode = "QXC8R-RQADR-RTH4U";
		public const System.String currentVersionCode = "GBBG6";
		
		private static System.String POST_DATE_KEY = "POSTED";
		private static System.String USAGE_KEY = "USAGE";
		private static System.String INSTALLED_KEY = "INSTALLED";
		private static System.String INSTALL_POST_ATTEMPTS_KEY = "COUNT";
		private static System.String REGISTERED_KEY = "REGISTERED";
		/// <summary>
		/// Static key cache shared by every instance; the constructor, the getters and the
		/// RegistrationKey setter all overwrite it.
		/// </summary>
		private static System.String registrationKey = null;
		private static System.String REGISTRATION_KEY_KEY = "REGISTRATION_KEY";
		private static System.String INSTALL_DATE_KEY = "ID";
		
		
		
		/// <summary>
		/// Days after the install date until runPermit refuses to run without a valid key, e.g.
		/// installed on the 1st gives an expiry on the 16th.
		/// </summary>
		private static int trialPeriod = 15; //15 days
		/// <summary>
		/// Days after the install date after which expireWarning returns true, so without a key the
		/// warning shows from day 10 until expiry on day 15.
		/// </summary>
		private static int warningPeriod = 10; //10 days
		
		/// <summary>
		/// Set once by the static constructor and used as the properties file holding only the
		/// install date.
		/// </summary>
		private static System.String expirySettingsFile;
		
		private static System.DateTime installDate;
		private static System.DateTime expireDate;
		private static System.DateTime warningDate;
		
		private static System.String propFileHeader = "USER_SETTINGS";

		/// <summary>
		/// Rereads the settings file on every call, turns a missing entry into "" and overwrites
		/// the static cache as a side effect.
		/// </summary>
		public static System.String StoredRegistrationKey
		{
			get
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				registrationKey = (coll[REGISTRATION_KEY_KEY] == null)? "": (System.String) coll[REGISTRATION_KEY_KEY];
						
				return registrationKey;					
			}
			
		}
		
		public static System.String RegistrationKey
		{
			get
			{
				if (registrationKey == null)
				{
					registrationKey = StoredRegistrationKey;
				}
				return registrationKey;
			}				
			set
			{
				// The key is saved to the file before the cache is updated, so a later
				// StoredRegistrationKey read returns the same value.
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[REGISTRATION_KEY_KEY] = value;
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);
				registrationKey = value;
			}				
		}
		
		public static System.DateTime ExpireDate
		{				
			get
			{						
				return expireDate;								
			}
						
		}
		public static System.DateTime InstallDate
		{		
			get
			{											
				return installDate;								
			}						
		}
		
		
		public static bool Installed
		{				
			get
			{						
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				// A missing entry reads as "false"; ToUpper makes the test case-insensitive, so
				// the "True" written by bool.ToString in the setter matches.
				return ((System.String) (coll[INSTALLED_KEY] == null?"false":coll[INSTALLED_KEY])).ToUpper().Equals("TRUE");							
			}
			set
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[INSTALLED_KEY] = value.ToString();
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);										
			}						
		}
		
		
		
		public static bool Usage
		{				
			get
			{						
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				return ((System.String) (coll[USAGE_KEY] == null?"false":coll[USAGE_KEY])).ToUpper().Equals("TRUE");							
			}				
			set
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[USAGE_KEY] = value.ToString();
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);										
			}						
		}
		
		public static bool Registered
		{				
			get
			{						
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				return ((System.String) (coll[REGISTERED_KEY] == null?"false":coll[REGISTERED_KEY])).ToUpper().Equals("TRUE");							
			}				
			set
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[REGISTERED_KEY] = value.ToString();
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);										
			}						
		}
		
		
		/// <summary>
		/// An empty string means nothing has been posted yet; postData uses that to record the
		/// first post time.
		/// </summary>
		public static System.String PostDate
		{				
			get
			{						
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				if (coll[POST_DATE_KEY] != null)
				{
					return ((System.String) coll[POST_DATE_KEY]);
				}
				else
				{
					return "";
				}
			}				
			set
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[POST_DATE_KEY] = value;
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);										
			}						
		}
		
		private static System.Int32 InstallPostAttempts
		{				
			get
			{						
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				// A missing entry gives "0", and an unparsable one such as "abc" also yields 0
				// through the catch.
				System.String str = (coll[INSTALL_POST_ATTEMPTS_KEY] == null?"0":coll[INSTALL_POST_ATTEMPTS_KEY]);
				try
				{						
					return System.Int32.Parse(str);
				}
				catch (System.Exception )
				{
					return 0;
				}
			}				
			set
			{					
				NameValueCollection coll = UtilityMethods.loadProperties("userSettings.jsd");
				coll[INSTALL_POST_ATTEMPTS_KEY] = System.Convert.ToString(value);
				UtilityMethods.saveProperties(coll, "userSettings.jsd", propFileHeader);										
			}						
		}
		
		virtual public System.String CurrentVersionCode
		{				
			get
			{										
				return currentVersionCode;											
			}						
			
		}
		
		static RegistrationWebsiteMonitor()
		{
			// The file lives under the USERPROFILE folder, so each Windows user gets their own
			// install date.
			var pathBuilder2 = Environment.GetEnvironmentVariable("userprofile") + Path.DirectorySeparatorChar + ".userNetIni1WebsiteMonitor";
			expirySettingsFile = pathBuilder2;
		}
		
		public RegistrationWebsiteMonitor()
		{
			// Must run before runPermit or expireWarning, since those compare against the static
			// dates set here.
			readExpirySettings();
			registrationKey = StoredRegistrationKey;
		}
		
		/// <summary>
		/// A valid key always permits; otherwise the program may run until the current time passes
		/// expireDate. Exceptions are logged and permit the run.
		/// </summary>
		virtual public bool runPermit()
		{
			try
			{
				if (TheStoredRegistrationKeyValid)
				{
					return true;
				}
				
				
				System.DateTime rightNow = System.DateTime.Now;
				if (rightNow.CompareTo((System.DateTime) expireDate) > 0)
				{
					return false;
				}
				
				return true;
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return true;
			}
		}
		
		/// <summary>
		/// Only a valid key is saved, through the RegistrationKey setter; invalid input leaves the
		/// stored key unchanged.
		/// </summary>
		virtual public bool isThisKeyEnteredByUserValid(System.String keyEntered)
		{
			try
			{
				bool validKey = false;
				
				if (isValid(keyEntered))
				{
					RegistrationKey = keyEntered;
					validKey = true;
				}
				
				return validKey;
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return false;
			}
		}
		
		private bool isValid(System.String key)
		{
			bool valid = false;
			try
			{	
				// Both codes may appear anywhere in the key as substrings; a null key throws
				// inside the try, which is logged, and the result is false.
				if (key.IndexOf(currentVersionCode) > - 1 && key.IndexOf(programCode) > - 1)
				{
					valid = true;
				}								
			}
			catch (System.Exception e)
			{										
				Log.debug(e);
			}
			
			return valid;
		}
		
		/// <summary>
		/// Returns "" when "-LIC-" is absent or sits at position 0, or when the stored key, not the
		/// argument, fails validation. Otherwise it takes the text from index + 4 onward, prefixes
		/// "***" and passes it to PasswordEncDec.decodePassword.
		/// </summary>
		public System.String getLicensee(System.String key)
		{
			//The Key Suffix with -LIC- is followed by the customer name in encrypted format
			System.String customerName = "";
			int index = key.IndexOf("-LIC-");
			if (index > 0)
			{
				if (TheStoredRegistrationKeyValid)
				{
					var pathBuilder = key.Substring(index + 4);
					pathBuilder = PasswordEncDec.decodePassword("***" + pathBuilder);
					return pathBuilder;
				}
				else
				{
					return customerName;
				}
			}
			else
			{
				return customerName;
			}
		}
		
		private void  readExpirySettings()
		{			
			try
			{								
				FileInfo desFileInfo = new FileInfo(expirySettingsFile);
				// Because of the &&, a fresh install date is written here only when the file is
				// missing and CreateNewFile reports success; otherwise the file is loaded.
				if (!System.IO.File.Exists(desFileInfo.FullName) && SupportClass1.FileSupport.CreateNewFile(desFileInfo))
				{			
					setExpirySettings();
					return;
				}
				// A file without an "ID" entry gets a fresh date. A stored date of 1 March gives a
				// warning date of 11 March and an expiry of 16 March. A parse failure lands in the
				// catch and restarts the trial from now.
				NameValueCollection coll = UtilityMethods.loadProperties(expirySettingsFile);
				System.String tempDate = coll.Get(INSTALL_DATE_KEY);
				if (tempDate == null)
				{
					setExpirySettings();
				}
				else
				{
					installDate = System.DateTime.Parse(tempDate);
					expireDate = installDate.AddDays((double) trialPeriod);
					warningDate = installDate.AddDays((double) warningPeriod);							
				}
			}
			catch (System.Exception e)
						{
							setExpirySettings();
							Log.debug(e);
						}
		}
		
		/// <summary>
		/// Restarts the trial at the current time, creates the file if needed and saves the date
		/// with the current culture's DateTime.ToString, which readExpirySettings reads back with
		/// DateTime.Parse.
		/// </summary>
		private void  setExpirySettings()
		{			
			try
			{			
				installDate = System.DateTime.Now;
				expireDate = installDate.AddDays((double) trialPeriod);
				warningDate = installDate.AddDays((double) warningPeriod);
				
				FileInfo desFileInfo = new FileInfo(expirySettingsFile);
				if (!System.IO.File.Exists(desFileInfo.FullName))
				{
					FileStream stream = desFileInfo.Create();
					stream.Close();
				}
				
				NameValueCollection coll = UtilityMethods.loadProperties(expirySettingsFile);
				
				System.String tempDate = installDate.ToString();
				
				coll.Set(INSTALL_DATE_KEY, tempDate);
				UtilityMethods.saveProperties(coll, expirySettingsFile, "");											
			}
			catch (System.Exception e)
			{										
				Log.debug(e);
			}
		}
		
		/// <summary>
		/// True only when the stored key is invalid and the current time is past warningDate.
		/// </summary>
		virtual public bool expireWarning()
		{
			try
			{
				if (TheStoredRegistrationKeyValid)
				{
					return false;
				}
				else if (!TheStoredRegistrationKeyValid)
				{
					System.DateTime rightNow = System.DateTime.Now;
					if (rightNow.CompareTo((System.DateTime) warningDate) > 0)
					{
						return true;
					}
					return false;
				}
				else
				{
					return false;
				}
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				return false;
			}
		}
		
		/// <summary>
		/// Revalidates the stored key, which also saves it again when valid. It then tries the
		/// install report, stops early for some keys, sends a register report once, and finally
		/// records or checks the post date for usage reports. Failures are logged and swallowed.
		/// </summary>
		virtual public void  postData()
		{
			try
			{
				bool validRegKey = isThisKeyEnteredByUserValid(RegistrationKey);
				int numAttempts = InstallPostAttempts;
				if (!Installed && numAttempts < 3)
				{
					// The counter goes up before posting, so failed attempts also count: stored
					// counts 0, 1 and 2 each send, and 3 stops further install reports.
					InstallPostAttempts = numAttempts + 1;
					postInformation(RegisterToWebsite_WebsiteMonitor.INSTALL);
				}
				
				var RegKey = RegistrationKey;
				// Keys containing "201" or "202" return here and skip the register and usage
				// reports.
				if (RegKey.IndexOf("201") > - 1 || RegKey.IndexOf("202") > - 1)
				{
					return ;
				}
				
				if (validRegKey && !Registered)
				{
					postInformation(RegisterToWebsite_WebsiteMonitor.REGISTER);
				}
				
				if (validRegKey)
				{
					SupportClass1.GetDateTimeFormatInstance(1, 0, new CultureInfo("en-US"));

					// The first pass only stores the current time; the USAGE report is sent on a
					// later call only when the stored post date compares later than now.
					if (PostDate.Equals(""))
					{
						PostDate = System.DateTime.Now.ToString();
					}
					else
					{
						var posted = DateTime.Parse(PostDate);
						posted.AddDays(30);
					    if (posted.CompareTo(DateTime.Now) > 0)
						{
							postInformation(RegisterToWebsite_WebsiteMonitor.USAGE);
						}
					}
				}				
			}
			catch (System.Exception e)
			{
				Log.debug(e);
			}
		}
		
		virtual public void postInformation(System.String mode)
		{
			try
			{
				// Runs the report synchronously in the chosen mode; errors are logged and not
				// passed to the caller.
				var registerToWebsite = new RegisterToWebsite_WebsiteMonitor(mode);
				registerToWebsite.Run();
				
			}
			catch (System.Exception e)
			{
				Log.debug(e);
			}
		}
	}
}
