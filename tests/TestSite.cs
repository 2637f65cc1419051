using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebsiteMonitor.Tests
{
	/// <summary>
	/// A small web site on the loopback address: pages and files by path, each with its own
	/// modified time, answering HEAD, GET and If-Modified-Since (304). A path set with its query
	/// is served for that query alone.
	/// </summary>
	class TestSite : IDisposable
	{
		private HttpListener listener = new HttpListener();
		private Dictionary<string, Tuple<string, byte[], DateTime>> files = new Dictionary<string, Tuple<string, byte[], DateTime>>();
		public readonly string Root;
		public readonly List<string> Requests = new List<string>();

		public TestSite()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Root = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Root);
			// The same site under another host name, which a crawl of 127.0.0.1 must not visit.
			listener.Prefixes.Add("http://localhost:" + port + "/");
			listener.Start();
			new Thread(serve) { IsBackground = true }.Start();
		}

		public void Page(string path, string html)
		{
			Set(path, "text/html", Encoding.UTF8.GetBytes(html));
		}

		public void Set(string path, string contentType, byte[] body)
		{
			lock (files)
			{
				// HTTP dates have whole seconds.
				DateTime now = DateTime.UtcNow;
				files[path] = Tuple.Create(contentType, body, new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc));
			}
		}

		private void serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				HttpListenerResponse response = context.Response;
				string path = context.Request.Url.AbsolutePath;
				Tuple<string, byte[], DateTime> file;
				lock (files)
				{
					Requests.Add(context.Request.HttpMethod + " " + context.Request.Url);
					if (!files.TryGetValue(context.Request.Url.PathAndQuery, out file))
					{
						files.TryGetValue(path, out file);
					}
				}
				if (file == null)
				{
					response.StatusCode = 404;
				}
				else
				{
					string since = context.Request.Headers["If-Modified-Since"];
					DateTime sinceDate;
					if (since != null && DateTime.TryParse(since, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out sinceDate) && file.Item3 <= sinceDate)
					{
						response.StatusCode = 304;
					}
					else
					{
						response.ContentType = file.Item1;
						response.Headers["Last-Modified"] = file.Item3.ToString("R");
						response.ContentLength64 = file.Item2.Length;
						if (context.Request.HttpMethod != "HEAD")
						{
							response.OutputStream.Write(file.Item2, 0, file.Item2.Length);
						}
					}
				}
				try
				{
					response.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
