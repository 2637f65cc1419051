/*
 * Tests the trial period and key checks of RegistrationWebsiteMonitor, and the backup and restore
 * of site files. The constructor reads the trial file's path from a private static field.
 * installedDaysAgo writes that file with an install time some days back, then builds a new
 * registration object for the test to query. Dispose writes a fresh install time, so later tests
 * start inside the trial.
 */
using System;
using System.IO;
using System.Reflection;
using WebsiteMonitor.lib;
using Xunit;

namespace WebsiteMonitor.Tests
{
	public class LicenceTests : IDisposable
	{
		private string trialFile;

		public LicenceTests()
		{
			TestData.Reset();
			// The field is static, so it is read with a null target.
			trialFile = (string)typeof(RegistrationWebsiteMonitor).GetField("expirySettingsFile", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		}

		public void Dispose()
		{
			installedDaysAgo(0);
		}

		private RegistrationWebsiteMonitor installedDaysAgo(int days)
		{
			// Written before construction, so the new object is built against this install time.
			File.WriteAllText(trialFile, "ID=" + DateTime.Now.AddDays(-days).ToString() + "\n");
			return new RegistrationWebsiteMonitor();
		}

		[Fact]
		public void RefusedKeyLeavesTheStoredKeyAndLicenceState()
		{
			RegistrationWebsiteMonitor registration = installedDaysAgo(0);
			string stored = RegistrationWebsiteMonitor.StoredRegistrationKey;

			Assert.False(registration.isThisKeyEnteredByUserValid("WRONG-KEY-LIC-abc"));
			Assert.False(registration.isThisKeyEnteredByUserValid(""));

			// A refused key must change neither the stored key nor the trial state.
			Assert.Equal(stored, RegistrationWebsiteMonitor.StoredRegistrationKey);
			Assert.False(registration.TheStoredRegistrationKeyValid);
			Assert.True(registration.runPermit());
			Assert.Equal("", registration.getLicensee("WRONG-KEY-LIC-abc"));
		}

		[Fact]
		public void TrialWarnsAfterTenDaysAndEndsAfterFifteen()
		{
			RegistrationWebsiteMonitor fresh = installedDaysAgo(0);
			Assert.True(fresh.runPermit());
			Assert.False(fresh.expireWarning());

			// Eleven days in is past the ten-day warning but inside the fifteen-day trial; twenty
			// days is past the trial.
			RegistrationWebsiteMonitor warned = installedDaysAgo(11);
			Assert.True(warned.runPermit());
			Assert.True(warned.expireWarning());

			RegistrationWebsiteMonitor expired = installedDaysAgo(20);
			Assert.False(expired.runPermit());
			// InstallDate and ExpireDate are static and are compared after the twenty-day object
			// is built.
			Assert.Equal(RegistrationWebsiteMonitor.InstallDate.AddDays(15), RegistrationWebsiteMonitor.ExpireDate);
		}

		[Fact]
		public void RestoreBringsBackADeletedSiteFromABackup()
		{
			string site = TestData.WriteSite("shop" + Path.DirectorySeparatorChar + "alpha", "http://a.example/");
			File.WriteAllText(TestData.VariablesFile("alpha"), "LastRun=1/1/2026 10:00:00 AM\n");
			string folder = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				// An empty folder holds no backup, so restore reports false.
				Assert.False(BackupSettings.restore(folder));

				BackupSettings.backup(folder);
				// Deleting the site file and its variables first shows that restore brings both
				// back.
				File.Delete(site);
				File.Delete(TestData.VariablesFile("alpha"));
				Assert.True(BackupSettings.restore(folder));

				Assert.Equal("http://a.example/", ReadData.getPar(site, Task.PARAMETERS[1]));
				Assert.Equal("LastRun=1/1/2026 10:00:00 AM\n", File.ReadAllText(TestData.VariablesFile("alpha")));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
