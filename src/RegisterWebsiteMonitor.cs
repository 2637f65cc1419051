/*
 * A licence-key dialog. Register trims the key and checks it with RegistrationWebsiteMonitor. When
 * the key is accepted, it marks the form registered, puts the licensee on the main window's
 * licence label and closes. For the expired-trial mode, showCloseApplicationAndPurchaseButtons
 * must be called before the dialog is shown; it sets expired and reveals two hidden buttons. On
 * FormClosed, expired without registered ends the whole process, whichever way the window was
 * closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// The Unlock window: takes a licence key and checks it with RegistrationWebsiteMonitor. When
	/// the trial has expired it is the only way on: closing it without an accepted key ends the
	/// program.
	/// </summary>
	public class RegisterWebsiteMonitor : Form
	{
		private WebsiteMonitor main;
		/// <summary>
		/// The FormClosed handler reads these two flags together; only expired and not registered
		/// ends the program.
		/// </summary>
		private bool expired = false;
		private bool registered = false;

		private Label labelKey;
		private TextBox textBoxKey;
		private Button buttonRegister;
		private Button buttonCloseApplication;
		private Button buttonPurchase;

		public RegisterWebsiteMonitor(WebsiteMonitor main)
		{
			this.main = main;
			Text = "Unlock Website DORM";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(440, 110);

			labelKey = new Label();
			labelKey.Text = "Please enter your registration key:";
			labelKey.Location = new Point(12, 12);
			labelKey.Size = new Size(416, 20);
			textBoxKey = new TextBox();
			textBoxKey.Location = new Point(12, 36);
			textBoxKey.Size = new Size(416, 20);

			buttonRegister = new Button();
			buttonRegister.Text = "Register";
			buttonRegister.Location = new Point(353, 72);
			buttonRegister.Click += new EventHandler(buttonRegister_Click);
			buttonPurchase = new Button();
			buttonPurchase.Text = "Purchase";
			buttonPurchase.Location = new Point(272, 72);
			// Hidden by default. showCloseApplicationAndPurchaseButtons reveals this button and
			// Close Application.
			buttonPurchase.Visible = false;
			buttonPurchase.Click += new EventHandler(buttonPurchase_Click);
			buttonCloseApplication = new Button();
			buttonCloseApplication.Text = "Close Application";
			buttonCloseApplication.Location = new Point(12, 72);
			buttonCloseApplication.Size = new Size(120, 23);
			buttonCloseApplication.Visible = false;
			// This only closes the form. Ending the program is left to the FormClosed handler,
			// which exits only when the trial is expired.
			buttonCloseApplication.Click += (sender, e) => Close();

			Controls.AddRange(new Control[] { labelKey, textBoxKey, buttonRegister, buttonPurchase, buttonCloseApplication });
			AcceptButton = buttonRegister;
			FormClosed += new FormClosedEventHandler(RegisterWebsiteMonitor_FormClosed);
		}

		/// <summary>
		/// For an expired trial: shows Close Application and Purchase, and makes every way of
		/// closing the window without an accepted key end the program.
		/// </summary>
		public void showCloseApplicationAndPurchaseButtons()
		{
			expired = true;
			buttonCloseApplication.Visible = true;
			buttonPurchase.Visible = true;
		}

		private void buttonRegister_Click(object sender, EventArgs e)
		{
			String key = textBoxKey.Text.Trim();
			if (key.Length == 0)
			{
				MessageBox.Show("Please enter the registration key");
				return;
			}
			RegistrationWebsiteMonitor registration = new RegistrationWebsiteMonitor();
			if (!registration.isThisKeyEnteredByUserValid(key))
			{
				MessageBox.Show("The registration key is not valid");
				return;
			}
			// Must be set before Close, because Close raises FormClosed and the handler would
			// otherwise end an expired program.
			registered = true;
			main.updateLicenseLabel("Licensed to " + registration.getLicensee(key));
			Close();
		}

		private void buttonPurchase_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the purchase page with the system's default handler for the address. A
				// failure to start it is shown in a message, not thrown.
				System.Diagnostics.Process.Start("http://www.vendor.example/websitedorm/purchase_website_monitor.htm");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void RegisterWebsiteMonitor_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (expired && !registered)
			{
				// Ends the process with exit code 0 without returning control to the main window.
				Environment.Exit(0);
			}
		}
	}
}
