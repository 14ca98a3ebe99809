/*
 * Checks how Config keeps its settings under the current user's registry key: round trips,
 * defaults, when save writes, the ImageSpeed floor, and where the camera list type is loaded from.
 * Each test begins with the key deleted, so no test sees another's values.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;


namespace SBWC2.Tests
{
	[Collection("App")]
	public class ConfigTests
	{
		private const string Key = @"Software\Pellerel\SBWC";

		public ConfigTests()
		{
			// With false, the delete passes quietly when the key is not there.
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
		}

		/// <summary>
		/// Gives every property in a fixed order, which the expected arrays below follow.
		/// </summary>
		private static object[] Values(Config config)
		{
			return new object[] { config.User, config.Pass, config.CheckNewVersion, config.SaveLogin, config.AutoLogin, config.SysTray, config.WebCamDevice,
				config.ImageSpeed, config.ImageQuality, config.UseProxy, config.ProxyServer, config.ProxyPort, config.ProxyUser, config.ProxyPass };
		}

		[Fact]
		public void Saved_values_are_read_back_from_the_users_key()
		{
			Config config = new Config();
			config.User = "Anna";
			config.Pass = "anna1";
			config.CheckNewVersion = false;
			config.SaveLogin = true;
			config.AutoLogin = true;
			config.SysTray = true;
			config.WebCamDevice = "Kamera";
			config.ImageSpeed = 5;
			config.ImageQuality = 80;
			config.UseProxy = true;
			config.ProxyServer = "proxy";
			config.ProxyPort = 3128;
			config.ProxyUser = "pu";
			config.ProxyPass = "pp";
			config.save();

			RegistryKey key = Registry.CurrentUser.OpenSubKey(Key, true);
			Assert.Equal("Anna", key.GetValue("User"));
			// Passwords are written in some form other than the text given, yet a new Config reads
			// them back as given.
			Assert.NotEqual("anna1", key.GetValue("Pass"));
			Assert.NotEqual("pp", key.GetValue("ProxyPass"));
			Assert.Equal(new object[] { "Anna", "anna1", false, true, true, true, "Kamera", 5, 80, true, "proxy", 3128, "pu", "pp" }, Values(new Config()));

			// A password saved in plain text before still reads.
			key.SetValue("Pass", "alt");
			Assert.Equal("alt", new Config().Pass);
		}

		[Fact]
		public void Missing_key_and_missing_values_read_as_the_same_defaults()
		{
			// Same order as Values: empty texts, CheckNewVersion on, ImageSpeed 3, ImageQuality
			// 50, ProxyPort 8080.
			object[] defaults = { "", "", true, false, false, false, "", 3, 50, false, "", 8080, "", "" };
			Assert.Equal(defaults, Values(new Config()));

			// An empty key must give the same result as no key at all.
			Registry.CurrentUser.CreateSubKey(Key).Close();
			Assert.Equal(defaults, Values(new Config()));
		}

		[Fact]
		public void Save_writes_only_after_a_setter_ran()
		{
			Config config = new Config();
			config.save();
			// With no setter run, save does not even create the key.
			Assert.Null(Registry.CurrentUser.OpenSubKey(Key));

			// Assigning the current value is enough to mark it for writing, so the default 50
			// lands in the registry.
			config.ImageQuality = config.ImageQuality;
			config.save();
			Assert.Equal(50, Registry.CurrentUser.OpenSubKey(Key).GetValue("ImageQuality"));
		}

		[Fact]
		public void ImageSpeed_reads_at_least_one_and_saves_the_raw_value()
		{
			Config config = new Config();
			config.ImageSpeed = 0;
			// ImageSpeed 0 reads back as 1, while the registry keeps 0 and a new Config also reads
			// 1.
			Assert.Equal(1, config.ImageSpeed);

			config.save();
			Assert.Equal(0, Registry.CurrentUser.OpenSubKey(Key).GetValue("ImageSpeed"));
			Assert.Equal(1, new Config().ImageSpeed);
		}

		[Fact]
		public void Camera_list_comes_from_the_assembly_embedded_in_SBWC2()
		{
			// videoDevices is read by reflection as a public field.
			object devices = typeof(Config).GetField("videoDevices").GetValue(new Config());

			Assert.Empty((ICollection)devices);
			// Embed loads it from the exe's resources, so it has no file of its own.
			Assert.Equal("AForge.Video.DirectShow", devices.GetType().Assembly.GetName().Name);
			Assert.Equal("", devices.GetType().Assembly.Location);
			// A name that is not embedded is left to the runtime, which reports it as not found.
			Assert.Throws<FileNotFoundException>(() => Assembly.Load("NotEmbedded"));
		}
	}
}
