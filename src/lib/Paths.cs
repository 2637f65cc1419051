/*
 * Collects the application's folder and settings-file locations as static strings and makes sure
 * the main data folders exist. Every path is built from the process working directory read once
 * when the type initializes, so a later change of working directory does not move them. Field
 * initializers run in the order written, which is why DATA_FOLDER and temp precede the folders
 * derived from them, and all of them complete before the static constructor creates directories.
 * The class cannot be instantiated and is used only through its static members.
 */
using System;
namespace WebsiteMonitor.lib
{
	public class Paths
	{
		/// <summary>
		/// These const values are relative names with no folder attached, and because constants are
		/// copied into calling code, reading them does not run the static constructor or create any
		/// folders.
		/// </summary>
		public const System.String IMAGES_FOLDER = "images";
		public const System.String HELP_FOLDER = "help";
		public const System.String ENGINE_SETTINGS_FILEPATH = "engineSettings.jsd";
		public const System.String REGISTRATION_SETTINGS_FILEPATH = "userSettings.jsd";
		public const System.String ENCRYPT_PASSWORDS_SETTINGS_FILEPATH = "encPwd.jsd";
		
		//Local directories
		public static readonly System.String MAIN_FOLDER = System.Environment.CurrentDirectory;
		
		/// <summary>
		/// Not readonly, yet assigning it later changes none of the derived folder strings or temp,
		/// which were already computed from the value present at type initialization.
		/// </summary>
		public static System.String DATA_FOLDER = System.Environment.CurrentDirectory + "\\data";
		/// <summary>
		/// Scratch FileInfo reused by the static constructor to test and create each folder in
		/// turn; it must be declared after DATA_FOLDER, since an earlier initializer would see
		/// null. After initialization it refers to the cache folder.
		/// </summary>
		internal static System.IO.FileInfo temp = new System.IO.FileInfo(DATA_FOLDER);
		
		/// <summary>
		/// Each data subfolder is DATA_FOLDER, the platform directory separator and its name, for
		/// example the working directory followed by \data\sites on Windows.
		/// </summary>
		public static readonly System.String SITES_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "sites";
		public static readonly System.String SETTINGS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "settings";
		public static readonly System.String TASKS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "tasks";
		public static readonly System.String SCHEDULES_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "schedules";
		public static readonly System.String LOGS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "logs";
		public static readonly System.String TASKLOGS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "tasklogs";
		public static readonly System.String VARIABLES_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "variables";
		public static readonly System.String FTPLOGS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "ftplogs";
		public static readonly System.String ENCRYPTLOGS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "encryptlogs";
		public static readonly System.String SCRIPTS_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "scripts";
		/// <summary>
		/// Unlike its neighbours, the temp folder sits directly under the working directory rather
		/// than under the data folder; ReadData moves rejected task and schedule files here.
		/// </summary>
		public static readonly System.String TEMP_FOLDER = MAIN_FOLDER + System.IO.Path.DirectorySeparatorChar + "temp";
		public static readonly System.String CACHE_FOLDER = DATA_FOLDER + System.IO.Path.DirectorySeparatorChar + "cache";
		/// <summary>
		/// Settings files are fixed names inside the settings folder, which the static constructor
		/// creates; the files themselves are not created here.
		/// </summary>
		public static readonly System.String SCHEDULER_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "schedulerSettings.jsd";
		public static readonly System.String TASK_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "taskSettings.jsd";
		public static readonly System.String EXTERNAL_PROCESS_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "externalProcessSettings.jsd";
		public static readonly System.String FRONT_PANEL_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "frontPanel.jsd";
		public static readonly System.String LOG_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "logSettings.jsd";
		/// <summary>
		/// This file lives in the variables folder instead of the settings folder.
		/// </summary>
		public static readonly System.String USER_VARIABLES_FILEPATH = VARIABLES_FOLDER + System.IO.Path.DirectorySeparatorChar + "userVariables.jsd";
		public static readonly System.String SCHEDULE_PANE_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "schedulePane.jsd";
		public static readonly System.String TASK_PANE_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "taskPane.jsd";
		public static readonly System.String SYNCHRONIZE_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "synchronizeProfiles.jsd";
		public static readonly System.String EMAIL_SERVER_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "emailServerProfiles.jsd";
		public static readonly System.String EMAIL_NOTIFY_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "emailNotifyProfiles.jsd";
		public static readonly System.String FTP_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "ftpProfiles.jsd";
		public static readonly System.String FTP_FIREWALL_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "ftpFirewallProfiles.jsd";
		public static readonly System.String FTP_PANEL_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "ftpPanel.jsd";
		public static readonly System.String SFTP_PANEL_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "sftpPanel.jsd";
		public static readonly System.String SSH_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "sshProfiles.jsd";
		public static readonly System.String SSH_FIREWALL_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "sshFirewallProfiles.jsd";
		public static readonly System.String SSH_PROFILES_JSCAPE_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "sshProfiles-j.jsd";
		public static readonly System.String SSH_FIREWALL_PROFILES_JSCAPE_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "sshFirewallProfiles-j.jsd";
		
		/// <summary>
		/// Sits under the working directory like the temp folder, and is not created by the static
		/// constructor.
		/// </summary>
		public static readonly System.String GNUPG_FOLDER = MAIN_FOLDER + System.IO.Path.DirectorySeparatorChar + "gnupg";
		public static readonly System.String ENCRYPTION_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "encryptionProfiles.jsd";
		public static readonly System.String ENCRYPT_PANEL_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "encryptPanel.jsd";
		public static readonly System.String KEYSTORE_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "keyStore.jsd";
		public static readonly System.String HTTP_PROXY_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "httpProxy.jsd";
		
		public static readonly System.String DATABASE_PROFILES_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "database.jsd";
		public static readonly System.String BACKUP_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "backup.jsd";
		public static readonly System.String PASSWORDS_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "passManager.jsd";
		public static readonly System.String APPEND_FILENAME_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "appendFilename.jsd";
		public static readonly System.String STARTUP_TASKS_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "startupTasks.jsd";
		public static readonly System.String FILE_IN_USE_SETTINGS_FILEPATH = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "fileInUse.jsd";
		public static readonly System.String addonsDataFile = SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "addons.jsd";
		
		/// <summary>
		/// Private so no instance can be made; all members are static.
		/// </summary>
		private Paths()
		{
		}
		
		//Make necessary directories if they don't exist
		static Paths()
		{
			// Runs once, on first use of a non-const member. Only the data, settings, sites,
			// tasks, schedules, logs, tasklogs, variables, temp and cache folders are ensured;
			// ftplogs, encryptlogs, scripts and gnupg are not created here. An IO failure, such as
			// a read-only working directory, surfaces as a TypeInitializationException on that
			// access and on every later one.
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			// Each step rebinds temp to the next folder; Directory.CreateDirectory also makes
			// missing parents, so a later folder does not depend on an earlier step succeeding.
			temp = new System.IO.FileInfo(SETTINGS_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(SITES_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(TASKS_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(SCHEDULES_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(LOGS_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(TASKLOGS_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(VARIABLES_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(TEMP_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
			temp = new System.IO.FileInfo(CACHE_FOLDER);
			if (!(System.IO.Directory.Exists(temp.FullName)))
			{
				System.IO.Directory.CreateDirectory(temp.FullName);
			}
		}

		/// <summary>
		/// PathSeparator separates entries of a path list such as the PATH variable (a semicolon on
		/// Windows, a colon elsewhere) and is not the directory separator held in dir_sep.
		/// </summary>
		public static readonly System.String path_sep = System.IO.Path.PathSeparator.ToString();
		public static readonly System.String dir_sep = System.IO.Path.DirectorySeparatorChar.ToString();
		/// <summary>
		/// The platform's line ending, two characters on Windows and one elsewhere.
		/// </summary>
		public static readonly System.String line = System.Environment.NewLine;
	} //Class
}// End of namespace
