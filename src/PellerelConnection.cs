using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;


namespace SBWC2
{
	/// <summary>
	/// Client of the community server at the address set as "Server" in App.config. Each call is a
	/// form POST to that address plus the command, and the answer is plain text, one value a line.
	/// Every call returns 0 on success, else the HTTP status the server answered with, or -1 when it
	/// could not be reached.
	/// </summary>
	public class PellerelConnection
	{
		private string _server = ConfigurationManager.AppSettings["Server"];
		private WebProxy _proxy;
		private string _user;
		private string _pass;
		private bool _isloggedin;

		/// <summary>
		/// Goes through the proxy that the config holds when UseProxy is set, else directly.
		/// </summary>
		public PellerelConnection(Config config)
		{
			if (config.UseProxy)
				_proxy = new WebProxy(config.ProxyServer, config.ProxyPort) { Credentials = new NetworkCredential(config.ProxyUser, config.ProxyPass) };
		}

		public bool isloggedin { get { return _isloggedin; } }

		/// <summary>
		/// The name and password are sent again with every later call.
		/// </summary>
		public int Login(string user, string pass)
		{
			_user = user;
			_pass = pass;

			int result = Call("login", out _);
			_isloggedin = (result == 0);
			return result;
		}

		public int GetAccess(out bool board, out bool all, out string[] access)
		{
			int result = Call("getaccess", out string[] lines);

			// The answer is the board flag, the all flag, then one name a line.
			board = (result == 0 && lines[0] == "1");
			all = (result == 0 && lines[1] == "1");
			access = lines.Skip(2).ToArray();
			return result;
		}

		public int SetAccess(bool board, bool all, string[] access)
		{
			return Call("setaccess", out _, "board", board ? "1" : "0", "all", all ? "1" : "0", "access", String.Join("\n", access));
		}

		public int SearchUser(string text, out string[] users)
		{
			return Call("searchuser", out users, "text", text);
		}

		/// <summary>
		/// Sets exists, and hands back the name as the server has it registered.
		/// </summary>
		public int CheckUser(ref string username, ref bool exists)
		{
			int result = Call("checkuser", out string[] lines, "name", username);

			if (result == 0)
			{
				exists = (lines.Length > 0);
				if (exists)
					username = lines[0];
			}
			return result;
		}

		private int Call(string command, out string[] lines, params string[] fields)
		{
			lines = new string[0];
			NameValueCollection values = new NameValueCollection { { "user", _user }, { "pass", _pass } };
			for (int i = 0; i < fields.Length; i += 2)
				values.Add(fields[i], fields[i + 1]);

			using (WebClient client = new WebClient())
			{
				client.Proxy = _proxy;
				try
				{
					string answer = Encoding.UTF8.GetString(client.UploadValues(_server + command, values));
					lines = answer.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					return 0;
				}
				catch (WebException e)
				{
					HttpWebResponse response = e.Response as HttpWebResponse;
					return (response != null) ? (int)response.StatusCode : -1;
				}
			}
		}
	}
}
