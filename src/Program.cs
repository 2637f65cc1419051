/*
 * Starts the program by running the main WebsiteMonitor window's message loop until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new WebsiteMonitor());
		}
	}
}
