/*
 * Builds an About dialog entirely in code. It reads the product, version, company and description
 * from the running assembly's attributes and stacks them as four labels above an OK button. The
 * private attribute helper reads each attribute and gives an empty string when the assembly lacks
 * it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// Shows the program's name, version, company and description from the assembly's attributes.
	/// </summary>
	public class AboutBox1 : Form
	{
		public AboutBox1()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string product = attribute<AssemblyProductAttribute>(assembly, a => a.Product);
			Text = "About " + product;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(380, 170);

			// The array order sets the layout: row i sits at y = 12 + 25*i. Only index 3, the
			// description, gets a 40-pixel-high label so it can wrap, and it sits at y = 87.
			string[] lines = new string[]
			{
				product,
				"Version " + assembly.GetName().Version.ToString(),
				attribute<AssemblyCompanyAttribute>(assembly, a => a.Company),
				attribute<AssemblyDescriptionAttribute>(assembly, a => a.Description)
			};
			for (int i = 0; i < lines.Length; i++)
			{
				Label label = new Label();
				label.Text = lines[i];
				label.Location = new Point(12, 12 + 25 * i);
				label.Size = new Size(356, i == 3 ? 40 : 20);
				Controls.Add(label);
			}
			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(293, 135);
			buttonOK.Click += (sender, e) => Close();
			Controls.Add(buttonOK);
			AcceptButton = buttonOK;
		}

		private static string attribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
		{
			object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
			// Only the first attribute of the type is read. An absent attribute gives "" rather
			// than null, so its label shows blank.
			return attributes.Length == 0 ? "" : value((T)attributes[0]);
		}
	}
}
