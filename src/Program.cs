using System;
using System.Runtime.CompilerServices;


namespace SBWC2
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Embed's handler must be in place before anything loads an AForge type.
			new Embed();
			Start(args).ShowDialog();
		}

		/// <summary>
		/// Holds everything that touches AForge types. A user name and password given on the command
		/// line are saved first, so that the next start logs in with them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Access Start(string[] args)
		{
			Config config = new Config();

			if (args.Length >= 2)
			{
				config.User = args[0];
				config.Pass = args[1];
				config.save();
			}

			PellerelConnection connection = new PellerelConnection(config);
			connection.Login(config.User, config.Pass);

			Access access = new Access();
			access.connection = connection;
			return access;
		}
	}
}
