// Stand-in for the community server, which cannot be had here. It listens at the "Server" address
// of SBWC2's App.config and answers PellerelConnection's calls: accounts ("name:password" a line)
// come from accounts.txt beside it, and each user's access settings are kept while it runs.
// It prints one line a call: the command, the user and the HTTP status.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;


namespace PellerelServer
{
	static class Program
	{
		static void Main()
		{
			Dictionary<string, string> accounts = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"))
				.Select(line => line.Split(new[] { ':' }, 2)).Where(pair => pair.Length == 2)
				.ToDictionary(pair => pair[0], pair => pair[1], StringComparer.OrdinalIgnoreCase);
			// Per user, the getaccess answer: board flag, all flag, then one name a line.
			Dictionary<string, string> access = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(ConfigurationManager.AppSettings["Server"]);
			listener.Start();
			Console.WriteLine("listening");

			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string command = context.Request.Url.AbsolutePath.Trim('/');
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				string user = form["user"] ?? "";
				string answer = "";
				int status = 200;

				if (!accounts.TryGetValue(user, out string pass) || pass != form["pass"])
					status = 403;
				else if (command == "getaccess")
					answer = access.TryGetValue(user, out string stored) ? stored : "0\n0\n";
				else if (command == "setaccess")
					access[user] = form["board"] + "\n" + form["all"] + "\n" + form["access"];
				else if (command == "searchuser")
					answer = String.Join("\n", accounts.Keys.Where(name => name.IndexOf(form["text"] ?? "", StringComparison.OrdinalIgnoreCase) >= 0));
				else if (command == "checkuser")
					answer = accounts.Keys.FirstOrDefault(name => name.Equals(form["name"], StringComparison.OrdinalIgnoreCase)) ?? "";
				else if (command != "login")
					status = 404;

				Console.WriteLine(command + " " + user + " " + status);
				context.Response.StatusCode = status;
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}
	}
}
