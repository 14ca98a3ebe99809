/*
 * Starts the program as its own process and checks through the server's printed lines that it logs
 * in and loads the settings. It also opens the dialog with a wrong password and checks what it
 * shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;


namespace SBWC2.Tests
{
	[Collection("App")]
	public class StartTests
	{
		/// <summary>
		/// Used to wait for the server's printed lines.
		/// </summary>
		private readonly AppFixture _app;

		public StartTests(AppFixture app)
		{
			_app = app;
		}

		[Fact]
		public void Start_from_a_bare_folder_logs_in_with_the_given_then_the_saved_name_and_loads_the_dialog()
		{
			// Only the exe and its .config: AForge.Video.DirectShow must come from the exe's resources.
			string folder = Path.Combine(Path.GetTempPath(), "SBWC2.Start");
			Directory.CreateDirectory(folder);
			foreach (string file in new[] { "SBWC2.exe", "SBWC2.exe.config" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file), true);
			// Exactly the two copied files, so no other file in the folder can supply the library.
			Assert.Equal(2, Directory.GetFiles(folder).Length);

			// The first run saves Dieter to the registry; the second passes nothing and must log
			// in with that saved name.
			foreach (string arguments in new[] { "Dieter dieter4", "" })
			{
				using (var program = AppFixture.Mono(Path.Combine(folder, "SBWC2.exe"), arguments))
				{
					// The dialog asks for the settings only once it is shown and logged in.
					_app.WaitFor("login Dieter 200");
					_app.WaitFor("getaccess Dieter 200");
					// The dialog is modal and would not end on its own.
					program.Kill();
				}
			}
		}

		[Fact]
		public void Wrong_password_opens_the_dialog_without_loading_anything()
		{
			AppFixture.Login("Carla", "carla3").SetAccess(true, true, new[] { "Anna" });

			using (Access access = AppFixture.Show("Carla", "wrong"))
			{
				Assert.False(AppFixture.Get<CheckBox>(access, "checkBox_Voyeur").Checked);
				Assert.Empty(AppFixture.Get<ListBox>(access, "listBox_Access").Items);
				// Although the login failed, the test expects nothing loaded and confirm enabled.
				Assert.True(AppFixture.Get<Button>(access, "button_confirm").Enabled);
			}
		}
	}
}
