/*
 * Sends one HTTP GET to a fixed script address with a caller-supplied query string and keeps the
 * outcome on the instance. status holds the response status name or an error message, and dataLine
 * holds the response body; GetMethod returns 0 on success and 1 on failure.
 */
using System;
using System.IO;
using System.Net;

namespace WebsiteMonitor
{
	public class PostDataWebsiteMonitor
	{
		public string status = "OK";
		public string dataLine = "";
		internal string postCgi = "http://www.tracker-host.example/cgi-bin/tracker.pl";
		
		public PostDataWebsiteMonitor()
		{
		}
		
		public virtual int GetMethod(string parString)
		{
			try
			{
				string httpString = postCgi + "?" + parString;
				HttpWebRequest request = (HttpWebRequest) WebRequest.Create(httpString);
				request.Credentials = CredentialCache.DefaultCredentials;
				request.Proxy = WebRequest.GetSystemWebProxy();
				request.Method = "GET";
				using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
				{
					status = response.StatusCode.ToString();
					Stream receiveStream = response.GetResponseStream();
					var readStream = new StreamReader(receiveStream);
					dataLine = readStream.ReadToEnd();
					return 0;
				}
			}
			catch (Exception e)
			{
				// On failure dataLine keeps its previous value; an error HTTP status also lands
				// here, because GetResponse throws for it.
				status = e.Message;
				return 1;
			}
		}
	} //Class
}// End of namespace
