/*
 * Drives the Access dialog against the running server. Most tests first store the user's settings
 * through a separate login, then open the dialog through AppFixture and work its controls by name,
 * checking list contents, button states and what the server keeps. Controls are found by their
 * names in the form's Controls, so renaming one in the dialog breaks these lookups. Events with no
 * public trigger are raised by invoking the control's protected On method.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;


namespace SBWC2.Tests
{
	/// <summary>
	/// Shares the one AppFixture with the other test classes in this collection, and with it the
	/// one server process and the settings it keeps; xUnit runs them one after another.
	/// </summary>
	[Collection("App")]
	public class AccessTests
	{
		/// <summary>
		/// Copies the items into an object array so that Assert.Equal compares them in order
		/// against an expected array.
		/// </summary>
		private static object[] Items(Access access, string name)
		{
			return AppFixture.Get<ListBox>(access, name).Items.Cast<object>().ToArray();
		}

		[Fact]
		public void Shown_loads_flags_and_list_from_the_server_and_leaves_confirm_disabled()
		{
			// The stored list is Carla then Anna, and the dialog shows Anna then Carla, so this
			// also checks that the loaded names are sorted.
			AppFixture.Login("Bernd", "bernd2").SetAccess(true, false, new[] { "Carla", "Anna" });

			using (Access access = AppFixture.Show("Bernd", "bernd2"))
			{
				Assert.True(AppFixture.Get<CheckBox>(access, "checkBox_Voyeur").Checked);
				Assert.False(AppFixture.Get<CheckBox>(access, "checkBox_All").Checked);
				Assert.Equal(new object[] { "Anna", "Carla" }, Items(access, "listBox_Access"));
				// Nothing has changed yet, so confirm starts disabled.
				Assert.False(AppFixture.Get<Button>(access, "button_confirm").Enabled);
			}
		}

		[Fact]
		public void Search_by_button_or_Enter_lists_matches_and_a_click_copies_one_to_the_add_box()
		{
			using (Access access = AppFixture.Show("Anna", "anna1"))
			{
				TextBox text = AppFixture.Get<TextBox>(access, "textBox_Search");
				Button search = AppFixture.Get<Button>(access, "button_Search");

				// The server matches any part of a name and ignores case, so NN finds Anna and
				// Annette.
				text.Text = "NN";
				search.PerformClick();
				Assert.Equal(new object[] { "Anna", "Annette" }, Items(access, "listBox_Search"));
				// After a search, the button stays off until the text changes.
				Assert.False(search.Enabled);

				text.Text = "ernd";
				Assert.True(search.Enabled);
				// Enter in the search box runs the same search; no public call presses a key, so
				// OnKeyDown is invoked directly.
				AppFixture.Raise(text, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal(new object[] { "Bernd" }, Items(access, "listBox_Search"));

				ListBox results = AppFixture.Get<ListBox>(access, "listBox_Search");
				results.SelectedIndex = 0;
				AppFixture.Raise(results, "OnClick", EventArgs.Empty);
				Assert.Equal("Bernd", AppFixture.Get<TextBox>(access, "textBox_Add").Text);
				Assert.True(AppFixture.Get<Button>(access, "button_Add").Enabled);
			}
		}

		[Fact]
		public void Add_takes_the_servers_spelling_and_refuses_listed_and_unknown_names()
		{
			AppFixture.Login("Annette", "annette5").SetAccess(false, false, new[] { "Anna" });

			using (Access access = AppFixture.Show("Annette", "annette5"))
			{
				TextBox name = AppFixture.Get<TextBox>(access, "textBox_Add");
				Button add = AppFixture.Get<Button>(access, "button_Add");

				// The lower-case name is checked with the server, and its checkuser answer, Bernd,
				// is what goes into the list; the add box is then cleared and confirm turns on.
				name.Text = "bernd";
				Assert.Null(AppFixture.ClickAnsweringError(add));
				Assert.Equal(new object[] { "Anna", "Bernd" }, Items(access, "listBox_Access"));
				Assert.Equal("", name.Text);
				Assert.True(AppFixture.Get<Button>(access, "button_confirm").Enabled);

				// Duplicates are found ignoring case, so BERND is refused while Bernd is listed;
				// neither refusal changes the list.
				name.Text = "BERND";
				Assert.Equal("Der Benutzer 'BERND' ist bereits in der Liste enthalten!", AppFixture.ClickAnsweringError(add));
				name.Text = "Niemand";
				Assert.Equal("Der Benutzer 'Niemand' existiert nicht!", AppFixture.ClickAnsweringError(add));
				Assert.Equal(new object[] { "Anna", "Bernd" }, Items(access, "listBox_Access"));
			}
		}

		[Fact]
		public void Delete_removes_the_selected_name()
		{
			AppFixture.Login("Annette", "annette5").SetAccess(false, false, new[] { "Anna", "Bernd" });

			using (Access access = AppFixture.Show("Annette", "annette5"))
			{
				AppFixture.Get<ListBox>(access, "listBox_Access").SelectedIndex = 0;
				AppFixture.Get<Button>(access, "button_Del").PerformClick();

				Assert.Equal(new object[] { "Bernd" }, Items(access, "listBox_Access"));
				Assert.True(AppFixture.Get<Button>(access, "button_confirm").Enabled);
			}
		}

		[Fact]
		public void Confirm_stores_flags_and_list_which_a_new_start_shows()
		{
			AppFixture.Login("Anna", "anna1").SetAccess(false, false, new string[0]);

			using (Access access = AppFixture.Show("Anna", "anna1"))
			{
				AppFixture.Get<CheckBox>(access, "checkBox_Voyeur").Checked = true;
				AppFixture.Get<ListBox>(access, "listBox_Access").Items.Add("Carla");
				Button confirm = AppFixture.Get<Button>(access, "button_confirm");
				// The checkbox change and the added name enable confirm; pressing it stores both
				// and disables it again.
				Assert.True(confirm.Enabled);
				confirm.PerformClick();
				Assert.False(confirm.Enabled);
			}

			// A fresh Start logs in again and loads what confirm stored.
			using (Access access = AppFixture.Show("Anna", "anna1"))
			{
				Assert.True(AppFixture.Get<CheckBox>(access, "checkBox_Voyeur").Checked);
				Assert.False(AppFixture.Get<CheckBox>(access, "checkBox_All").Checked);
				Assert.Equal(new object[] { "Carla" }, Items(access, "listBox_Access"));
			}
		}

		[Fact]
		public void OK_stores_pending_changes_and_Abbruch_closes_without_storing()
		{
			AppFixture.Login("Anna", "anna1").SetAccess(false, false, new string[0]);

			// Each pass toggles All, which starts false. OK stores true, then Abbruch flips it
			// back to false but stores nothing, so the server ends with true.
			foreach (var (button, result) in new[] { ("button_ok", DialogResult.OK), ("button_cancel", DialogResult.Cancel) })
			{
				using (Access access = Program.Start(new[] { "Anna", "anna1" }))
				{
					// Main shows the dialog modal; OK and Abbruch close it through DialogResult.
					access.Shown += (sender, e) =>
					{
						CheckBox all = AppFixture.Get<CheckBox>(access, "checkBox_All");
						all.Checked = !all.Checked;
						AppFixture.Get<Button>(access, button).PerformClick();
					};
					Assert.Equal(result, access.ShowDialog());
				}
			}

			// A separate login reads the stored value straight from the server, without the
			// dialog.
			AppFixture.Login("Anna", "anna1").GetAccess(out _, out bool all_stored, out _);
			Assert.True(all_stored);
		}
	}
}
