using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;


namespace SBWC2.Tests
{
	/// <summary>
	/// Runs the tests one after another, behind the program's Embed as Main sets it up, against the
	/// server stand-in, whose lines ("command user status") are kept for the tests to wait for.
	/// </summary>
	[CollectionDefinition("App")]
	public class AppFixture : ICollectionFixture<AppFixture>, IDisposable
	{
		private readonly BlockingCollection<string> _serverLines = new BlockingCollection<string>();
		private readonly Process _server;

		public AppFixture()
		{
			new Embed();
			_server = Mono(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PellerelServer.exe"), "");
			_server.OutputDataReceived += (sender, e) => { if (e.Data != null) _serverLines.Add(e.Data); };
			_server.BeginOutputReadLine();
			WaitFor("listening");
		}

		public void Dispose()
		{
			_server.Kill();
		}

		public static Process Mono(string exe, string arguments)
		{
			return Process.Start(new ProcessStartInfo("mono", exe + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
		}

		public void WaitFor(string line)
		{
			while (_serverLines.TryTake(out string next, 20000))
				if (next == line)
					return;
			throw new TimeoutException(line);
		}

		public static PellerelConnection Login(string user, string pass)
		{
			PellerelConnection connection = new PellerelConnection(new Config());
			connection.Login(user, pass);
			return connection;
		}

		/// <summary>
		/// Starts as Main does, with the dialog shown modeless so that the test can go on.
		/// </summary>
		public static Access Show(params string[] args)
		{
			Access access = Program.Start(args);
			access.Show();
			Application.DoEvents();
			return access;
		}

		public static T Get<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls[name];
		}

		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Clicks, and closes the error box the click opens, which would block the test. Returns the
		/// box's text, or null when none opened. Mono's message box keeps its text in msgbox_text.
		/// </summary>
		public static string ClickAnsweringError(Button button)
		{
			string message = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Fehler");
					if (box != null)
					{
						message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
						box.Close();
					}
				};
				timer.Start();
				button.PerformClick();
			}
			return message;
		}
	}
}
