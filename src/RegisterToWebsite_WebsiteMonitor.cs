/*
 * Sends a request for the given mode to a remote endpoint and, when the call returns 0, updates
 * static registration state and appends a data line to two local files. Run builds a parameter
 * string with CollectDataWebsiteMonitor and passes it to PostDataWebsiteMonitor.GetMethod. It then
 * branches on mode to set RegistrationWebsiteMonitor flags. Exceptions from the try block go to
 * Log.debug and are not rethrown.
 */
using System;
using WebsiteMonitor.lib;
using System.IO;
using System.Text;
using System.Security;



namespace WebsiteMonitor
{
    public class RegisterToWebsite_WebsiteMonitor
    {
        /// <summary>
        /// Compared with Equals against the three constants. Any other value still posts and
        /// appends lines but sets no flag.
        /// </summary>
        internal string mode;
        public static string REGISTER = "register";
        public static string USAGE = "usage";
        public static string INSTALL = "install";

        public RegisterToWebsite_WebsiteMonitor(string mode)
        {
            this.mode = mode;
        }

        public void Run()
        {
            try
            {
                CollectDataWebsiteMonitor collectMessages = new CollectDataWebsiteMonitor();
                // The request carries the executing assembly's version and the current
                // RegistrationKey. A null string means nothing is sent and Run returns quietly.
                string sendParameterString = collectMessages.GetParameterString(collectMessages.GET, "***", "***", mode, "Website DORM", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), RegistrationWebsiteMonitor.RegistrationKey, "-");
                if (sendParameterString == null)
                    return;

                PostDataWebsiteMonitor postMessages = new PostDataWebsiteMonitor();
                // Only a result of 0 changes state; any other value ends Run with nothing stored.
                int result = postMessages.GetMethod(sendParameterString);

                // If registration succeded set Registered property to true
                if (result == 0)
                {
                    DateTime currentDate = System.DateTime.Now;
                    // The en-US culture fixes the medium-date and short-time text, so PostDate
                    // looks the same on every machine culture.
                    System.Globalization.DateTimeFormatInfo formatInfo = SupportClass1.GetDateTimeFormatInstance((int)SupportClass1.DateTimeFormat.MEDIUM_DATE_PATTERN, (int)SupportClass1.DateTimeFormat.SHORT_TIME_PATTERN, new System.Globalization.CultureInfo("en-US"));
                    if (mode.Equals(REGISTER))
                    {
                        RegistrationWebsiteMonitor.Registered = true;
                        RegistrationWebsiteMonitor.PostDate = SupportClass1.FormatDateTime(formatInfo, currentDate);
                    }
                    else if (mode.Equals(USAGE))
                    {
                        RegistrationWebsiteMonitor.PostDate = SupportClass1.FormatDateTime(formatInfo, currentDate);
                    }
                    else if (mode.Equals(INSTALL))
                    {
                        RegistrationWebsiteMonitor.Installed = true;
                    }

                    // The line collectMessages holds after building the parameter string is the
                    // one stored.
                    string linea = collectMessages.dataLine;
                    string ruta = Paths.SETTINGS_FOLDER + System.IO.Path.DirectorySeparatorChar + "installs.jsd";

                    FileInfo file = new FileInfo(ruta);
                    if (!File.Exists(file.FullName))
                    {
                        SupportClass1.FileSupport.CreateNewFile(file);
                    }
                    
                    // Append mode keeps earlier lines, so each successful call adds one line.
                    StreamWriter storeMessages = new StreamWriter(ruta, true, System.Text.Encoding.Default);
                    storeMessages.Write(linea);
                    storeMessages.WriteLine();
                    storeMessages.Close();


                    // A second copy goes to the user profile folder; if that variable is unset,
                    // the path is just the separator plus the file name.
                    ruta = System.Environment.GetEnvironmentVariable("userprofile") + System.IO.Path.DirectorySeparatorChar + "installs.jsd";
                    file = new FileInfo(ruta);
                    if (!File.Exists(file.FullName))
                    {
                        SupportClass1.FileSupport.CreateNewFile(file);
                    }
                  
                    storeMessages = new StreamWriter(ruta, true, System.Text.Encoding.Default);
                    storeMessages.Write(linea);
                    storeMessages.WriteLine();
                    storeMessages.Close();
                }
            }
            catch (System.Exception e)
            {
                // Because nothing is rethrown, a failure part way can leave the first file written
                // but not the second.
                Log.debug(e);
            }
        }
    }
}
