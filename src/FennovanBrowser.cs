using System.Drawing;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// A window holding a web browser control that navigates to one address.
	/// </summary>
	public class FennovanBrowser : Form
	{
		private WebBrowser webBrowser;

		public FennovanBrowser(string url)
		{
			Text = url;
			ClientSize = new Size(900, 650);
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			Controls.Add(webBrowser);
			webBrowser.Navigate(url);
		}

		public WebBrowser getWebBrowserControl()
		{
			return webBrowser;
		}
	}
}
