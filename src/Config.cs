/*
 * Holds the application's settings in memory and persists them under a per-user registry key. load
 * fills every field from that key, using a default for each missing value, or defaults for all of
 * them when the key itself is missing. save writes them back only after some property setter has
 * set the modified flag. Both passwords are encrypted with DPAPI for the current Windows user on
 * save and decrypted on load. The constructor also enumerates the DirectShow video input devices
 * once, into a public collection that is not refreshed afterwards.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using AForge.Video.DirectShow;


namespace SBWC2
{
	public class Config
	{
		private String registry_path = @"Software\Pellerel\SBWC";
		private string _user;
		private string _pass;
		private bool _checknewversion;
		private bool _savelogin;
		private bool _autologin;
		private bool _systray;
		private string _webcamdevice;
		private int _imagespeed;
		private int _imagequality;
		private bool _useproxy;
		private string _proxyserver;
		private int _proxyport;
		private string _proxyuser;
		private string _proxypass;
		/// <summary>
		/// Set by every property setter, even when the value is unchanged, and cleared only after
		/// save has written all values.
		/// </summary>
		private bool _modified;
		public FilterInfoCollection videoDevices;


		public Config()
		{
			load();
			videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
		}

		public void load()
		{
			// OpenSubKey opens the key read-only and returns null when it does not exist yet,
			// which selects the default branch below.
			RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registry_path);

			if (regkey != null)
			{
				_user = (string)regkey.GetValue("User", "");
				_pass = Unprotect(regkey.GetValue("Pass", ""));
				// Flags are stored as DWORD 1 or 0; only exactly 1 reads as true, so a stored 2
				// reads as false.
				_checknewversion = ((int)regkey.GetValue("CheckNewVersion", 1) == 1);
				_savelogin = ((int)regkey.GetValue("SaveLogin", 0) == 1);
				_autologin = ((int)regkey.GetValue("AutoLogin", 0) == 1);
				_systray = ((int)regkey.GetValue("SysTray", 0) == 1);
				_webcamdevice = (string)regkey.GetValue("WebCamDevice", "");
				_imagespeed = (int)regkey.GetValue("ImageSpeed", 3);
				_imagequality = (int)regkey.GetValue("ImageQuality", 50);
				_useproxy = ((int)regkey.GetValue("UseProxy", 0) == 1);
				_proxyserver = (string)regkey.GetValue("ProxyServer", "");
				_proxyport = (int)regkey.GetValue("ProxyPort", 8080);
				_proxyuser = (string)regkey.GetValue("ProxyUser", "");
				_proxypass = Unprotect(regkey.GetValue("ProxyPass", ""));

				regkey.Close();
			}
			else
			{
				// These defaults match the GetValue fallbacks above, so a missing key and
				// individually missing values load the same settings.
				_user = "";
				_pass = "";
				_checknewversion = true;
				_savelogin = false;
				_autologin = false;
				_systray = false;
				_webcamdevice = "";
				_imagespeed = 3;
				_imagequality = 50;
				_useproxy = false;
				_proxyserver = "";
				_proxyport = 8080;
				_proxyuser = "";
				_proxypass = "";
			}
		}

		public void save()
		{
			if (_modified)
			{
				// CreateSubKey opens the key for writing, or creates it first if it is absent.
				RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registry_path);

				if (regkey != null)
				{
					regkey.SetValue("User", _user);
					regkey.SetValue("Pass", Protect(_pass));
					regkey.SetValue("CheckNewVersion", _checknewversion ? 1 : 0);
					regkey.SetValue("SaveLogin", _savelogin ? 1 : 0);
					regkey.SetValue("AutoLogin", _autologin ? 1 : 0);
					regkey.SetValue("SysTray", _systray ? 1 : 0);
					regkey.SetValue("WebCamDevice", _webcamdevice);
					regkey.SetValue("ImageSpeed", _imagespeed);
					regkey.SetValue("ImageQuality", _imagequality);
					regkey.SetValue("UseProxy", _useproxy ? 1 : 0);
					regkey.SetValue("ProxyServer", _proxyserver);
					regkey.SetValue("ProxyPort", _proxyport);
					regkey.SetValue("ProxyUser", _proxyuser);
					regkey.SetValue("ProxyPass", Protect(_proxypass));

					regkey.Close();

					_modified = false;
				}
			}
		}

		/// <summary>
		/// Passwords are saved encrypted for the current user; one saved in plain text before reads as it is.
		/// </summary>
		private static byte[] Protect(string value)
		{
			// No extra entropy is used, and CurrentUser scope means only the same Windows account
			// can decrypt the bytes.
			return ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
		}

		private static string Unprotect(object value)
		{
			// Protect stores a byte array, which the registry keeps as binary and returns as
			// byte[]; a string value, including the empty default, is returned unchanged.
			return value is byte[] bytes ? Encoding.UTF8.GetString(ProtectedData.Unprotect(bytes, null, DataProtectionScope.CurrentUser)) : (string)value;
		}

		public String User
		{
			get { return _user; }
			set { _user = value; _modified = true; }
		}

		public String Pass
		{
			get { return _pass; }
			set { _pass = value; _modified = true; }
		}

		public bool CheckNewVersion
		{
			get { return _checknewversion; }
			set { _checknewversion = value; _modified = true; }
		}

		public bool SaveLogin
		{
			get { return _savelogin; }
			set { _savelogin = value; _modified = true; }
		}

		public bool AutoLogin
		{
			get { return _autologin; }
			set { _autologin = value; _modified = true; }
		}

		public bool SysTray
		{
			get { return _systray; }
			set { _systray = value; _modified = true; }
		}

		public String WebCamDevice
		{
			get { return _webcamdevice; }
			set { _webcamdevice = value; _modified = true; }
		}

		public int ImageSpeed
		{
			// Never below 1: a stored 0 or -5 reads as 1 and a stored 3 reads as 3, while save
			// still writes the raw stored value.
			get { return Math.Max(1, _imagespeed); }
			set { _imagespeed = value; _modified = true; }
		}

		public int ImageQuality
		{
			get { return _imagequality; }
			set { _imagequality = value; _modified = true; }
		}

		public bool UseProxy
		{
			get { return _useproxy; }
			set { _useproxy = value; _modified = true; }
		}

		public String ProxyServer
		{
			get { return _proxyserver; }
			set { _proxyserver = value; _modified = true; }
		}

		public int ProxyPort
		{
			get { return _proxyport; }
			set { _proxyport = value; _modified = true; }
		}

		public String ProxyUser
		{
			get { return _proxyuser; }
			set { _proxyuser = value; _modified = true; }
		}

		public String ProxyPass
		{
			get { return _proxypass; }
			set { _proxypass = value; _modified = true; }
		}
	}
}
