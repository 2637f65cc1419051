/*
 * Builds a fixed-size feedback dialog in code, with name, e-mail and message boxes and a Send
 * button. Send refuses an empty message. Otherwise it packs the fields, the product title, the
 * running assembly's version and the registration key into a parameter string and sends it with a
 * GET request. A result of 0 counts as success and closes the dialog; any other result shows the
 * sender's status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebsiteMonitor.lib
{
	/// <summary>
	/// Sends the user's name, e-mail and message to the vendor's tracker.
	/// </summary>
	public class Feedback : Form
	{
		private string productTitle;
		private TextBox textBoxName;
		private TextBox textBoxEmail;
		private TextBox textBoxMessage;
		private Button buttonSend;

		public Feedback(string productTitle)
		{
			this.productTitle = productTitle;
			Text = "Feedback";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			ClientSize = new Size(420, 290);

			// Rows sit 30 pixels apart; the 170-pixel message box ends at 242, just above the Send
			// button at 255.
			textBoxName = addField("Name", 12, 20);
			textBoxEmail = addField("E-mail", 42, 20);
			textBoxMessage = addField("Message", 72, 170);
			textBoxMessage.Multiline = true;
			textBoxMessage.ScrollBars = ScrollBars.Vertical;

			buttonSend = new Button();
			buttonSend.Text = "Send";
			buttonSend.Location = new Point(333, 255);
			buttonSend.Click += new EventHandler(buttonSend_Click);
			Controls.Add(buttonSend);
		}

		private TextBox addField(string text, int top, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(12, top + 3);
			label.Size = new Size(70, 20);
			TextBox box = new TextBox();
			box.Location = new Point(88, top);
			box.Size = new Size(320, height);
			Controls.Add(label);
			Controls.Add(box);
			return box;
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			// Trimming refuses a message of only spaces, and nothing is sent.
			if (textBoxMessage.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a message");
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			CollectDataWebsiteMonitor collect = new CollectDataWebsiteMonitor();
			string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			string parameters = collect.GetParameterString(collect.GET, textBoxName.Text, textBoxEmail.Text, "feedback", productTitle, version, RegistrationWebsiteMonitor.RegistrationKey, textBoxMessage.Text);
			PostDataWebsiteMonitor post = new PostDataWebsiteMonitor();
			// A null parameter string counts as failure code 1, and no request is made.
			int result = (parameters == null) ? 1 : post.GetMethod(parameters);
			Cursor.Current = Cursors.Default;
			if (result == 0)
			{
				MessageBox.Show("Thank you. Your feedback was sent.");
				Close();
			}
			else
			{
				MessageBox.Show("Your feedback could not be sent: " + post.status);
			}
		}
	}
}
