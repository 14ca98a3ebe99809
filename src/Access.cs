/*
 * Dialog that edits the access settings held by the connection. When shown, it loads two flags and
 * a list of user names through GetAccess. The user can add names, which are checked through
 * CheckUser and can be picked from a search, or remove them, and everything is written back
 * through SetAccess. The Enabled state of button_confirm serves as the unsaved-changes flag: edits
 * set it, and a successful load or save clears it. The connection must be assigned through the
 * connection property before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SBWC2
{
	public partial class Access : Form
	{
		private PellerelConnection _connection;

		public Access()
		{
			InitializeComponent();
		}

		public PellerelConnection connection { set { _connection = value; } }


		private void Access_Shown(object sender, EventArgs e)
		{
			if (_connection.isloggedin)
			{
				listBox_Access.Items.Clear();

				// A return value of 0 counts as success; on any other value the list stays empty
				// and the checkboxes keep their current state.
				if (_connection.GetAccess(out bool board, out bool all, out string[] access) == 0)
				{
					listBox_Access.Items.AddRange(access);
					checkBox_Voyeur.Checked = board;
					checkBox_All.Checked = all;
				}

				// Setting Checked above raises CheckedChanged, which enables this button, so
				// resetting it here keeps a fresh load from counting as an unsaved change.
				button_confirm.Enabled = false;
			}
		}

		private void save()
		{
			// Items are copied in displayed order, which is alphabetical because the list box is
			// sorted.
			string[] access = new string[listBox_Access.Items.Count];
			listBox_Access.Items.CopyTo(access, 0);

			// Changes stay marked as unsaved unless SetAccess returns 0, so the confirm button
			// remains available for another attempt.
			if (_connection.SetAccess(checkBox_Voyeur.Checked, checkBox_All.Checked, access) == 0)
				button_confirm.Enabled = false;
		}

		private void checkBox_Voyeur_CheckedChanged(object sender, EventArgs e)
		{
			button_confirm.Enabled = true;
		}

		private void checkBox_All_CheckedChanged(object sender, EventArgs e)
		{
			button_confirm.Enabled = true;
		}

		private void button_confirm_Click(object sender, EventArgs e)
		{
			save();
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			// Saves only while there are unsaved changes; setting DialogResult afterwards closes
			// the modal dialog.
			if (button_confirm.Enabled)
				save();

			DialogResult = DialogResult.OK;
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void button_Search_Click(object sender, EventArgs e)
		{
			listBox_Search.Items.Clear();

			if (_connection.SearchUser(textBox_Search.Text, out string[] users) == 0)
			{
				listBox_Search.Items.AddRange(users);
				// The button stays disabled until the search text changes again, so the same query
				// is not repeated through it.
				button_Search.Enabled = false;
			}
		}

		private void textBox_Search_TextChanged(object sender, EventArgs e)
		{
			button_Search.Enabled = (textBox_Search.Text.Length > 0);
		}

		private void button_Add_Click(object sender, EventArgs e)
		{
			string username = textBox_Add.Text;
			bool exists_already = false;

			// Case-insensitive duplicate check: with 'Anna' in the list, typing 'anna' stops the
			// loop at that entry with exists_already true.
			foreach (object access in listBox_Access.Items)
			{
				exists_already = ((string)access).Equals(username, StringComparison.OrdinalIgnoreCase);
				if (exists_already)
					break;
			}

			if (!exists_already)
			{
				bool exists = exists_already;
				// Both arguments are passed by ref: the name as it stands after the call is what
				// gets added, and exists chooses between adding it and the error message.
				if (_connection.CheckUser(ref username, ref exists) == 0)
				{
					if (exists)
					{
						listBox_Access.Items.Add(username);
						textBox_Add.Clear();
						button_Add.Enabled = false;
						button_confirm.Enabled = true;
					}
					else
					{
						MessageBox.Show("Der Benutzer '" + textBox_Add.Text + "' existiert nicht!", "Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}

			}
			else
			{
				MessageBox.Show("Der Benutzer '" + textBox_Add.Text + "' ist bereits in der Liste enthalten!", "Fehler",
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void textBox_Add_TextChanged(object sender, EventArgs e)
		{
			button_Add.Enabled = (textBox_Add.Text.Length > 0);
		}

		private void listBox_Access_SelectedIndexChanged(object sender, EventArgs e)
		{
			button_Del.Enabled = (listBox_Access.SelectedIndex != -1);
		}

		private void button_Del_Click(object sender, EventArgs e)
		{
			int index = listBox_Access.SelectedIndex;

			if (index != -1)
			{
				listBox_Access.Items.RemoveAt(index);
				button_confirm.Enabled = true;
			}
		}

		private void listBox_Search_Click(object sender, EventArgs e)
		{
			if (listBox_Search.SelectedIndex != -1)
				textBox_Add.Text = listBox_Search.SelectedItem.ToString();
		}

		private void textBox_Search_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Runs the same search as the button, with null arguments that the handler never
				// reads; Handled stops further processing of the Enter key.
				button_Search_Click(null, null);
				e.Handled = true;
			}
		}
	}
}
