/*
 * Two selection-changed handlers rebuild the value editors for the current row of dgvListA when a
 * type is picked in cbAudioControl or cbPanleControl. Each one hides cbbox2, cbbox3, txtbox2 and
 * txtbox3, and reads the row's columns 5 and 6, cutting each at the first '('. It then fills
 * whichever editors the chosen type needs and passes them to RENVETOSysPF.addcontrols for column 5
 * or 6, and may set a column that gets no editor to "N/A". Finally it writes the chosen type to
 * column 4, reselects the earlier values where they still fit, and calls the visible editors' own
 * change handlers directly.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
	public partial class frmThirdApp : Form
	{
		/// <summary>
		/// Picks editors by cbAudioControl.SelectedIndex: indexes 0 to 4 get a cbbox2 list for
		/// column 5, index 5 gets free text in both columns, and 6 and 7 get a list plus free text.
		/// Any other index places no editor but still writes column 4.
		/// </summary>
		private void cbAudioControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every editor starts hidden, so the Visible checks near the end act only on editors
			// shown again later in this call.
			cbbox2.Visible = false;
			cbbox3.Visible = false;
			txtbox2.Visible = false;
			txtbox3.Visible = false;
			// A current row is required; its index addresses columns 4, 5 and 6 for the rest of
			// the method.
			int index = dgvListA.CurrentRow.Index;
			string text = dgvListA[5, index].Value.ToString();
			string text2 = dgvListA[6, index].Value.ToString();
			char[] separator;
			// Keeps only the part before the first '(' so the stored value can be matched against
			// plain list items later. For example, "12(abc)" becomes "12", while a value with no
			// '(' stays whole.
			if (((text != null) ? text : "").Contains("("))
			{
				string text3 = text;
				separator = new char[1]
				{
					'('
				};
				text = text3.Split(separator)[0].ToString();
			}
			// Column 6 is cut the same way, giving the value reused for txtbox3 or matched in
			// cbbox3.
			if (((text2 != null) ? text2 : "").Contains("("))
			{
				string text4 = text2;
				separator = new char[1]
				{
					'('
				};
				text2 = text4.Split(separator)[0].ToString();
			}
			if (cbAudioControl.SelectedIndex == 0 || cbAudioControl.SelectedIndex == 1 || cbAudioControl.SelectedIndex == 2 || cbAudioControl.SelectedIndex == 3 || cbAudioControl.SelectedIndex == 4)
			{
				// Cleared before refilling so items from an earlier choice do not remain.
				cbbox2.Items.Clear();
				if (cbAudioControl.SelectedIndex == 0)
				{
					for (int i = 1; i <= 4; i++)
					{
						// The key is built by appending the counter, so i = 1 reads "00101" and
						// the loop reads four entries, up to "00104".
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0010" + i, ""));
					}
					// This type has no column 6 editor, so column 6 becomes "N/A"; index 2 is the
					// only list case that leaves column 6 as it was.
					dgvListA[6, index].Value = "N/A";
				}
				else if (cbAudioControl.SelectedIndex == 1)
				{
					for (int i = 1; i <= 4; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0011" + i, ""));
					}
					dgvListA[6, index].Value = "N/A";
				}
				else if (cbAudioControl.SelectedIndex == 2)
				{
					// Six entries, keys "00121" to "00126".
					for (int i = 1; i <= 6; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0012" + i, ""));
					}
				}
				else if (cbAudioControl.SelectedIndex == 3)
				{
					for (int i = 1; i <= 4; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0013" + i, ""));
					}
					dgvListA[6, index].Value = "N/A";
				}
				else if (cbAudioControl.SelectedIndex == 4)
				{
					for (int i = 1; i <= 3; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0014" + i, ""));
					}
					dgvListA[6, index].Value = "N/A";
				}
				// All five list cases share this one placement of cbbox2 on column 5 of the
				// current row.
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
			}
			else if (cbAudioControl.SelectedIndex == 5)
			{
				// Index 5 edits both columns as free text, seeded with the values cut at '('.
				txtbox2.Text = text;
				RENVETOSysPF.addcontrols(5, index, txtbox2, dgvListA);
				txtbox3.Text = text2;
				RENVETOSysPF.addcontrols(6, index, txtbox3, dgvListA);
			}
			else if (cbAudioControl.SelectedIndex == 6 || cbAudioControl.SelectedIndex == 7)
			{
				cbbox2.Items.Clear();
				// One INI entry comes first, then "SD:1" to "SD:48" and "FTP:1" to "FTP:48", 97
				// items in all.
				cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00047", ""));
				for (int i = 1; i <= 48; i++)
				{
					cbbox2.Items.Add("SD:" + i);
				}
				for (int i = 1; i <= 48; i++)
				{
					cbbox2.Items.Add("FTP:" + i);
				}
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
				// Column 6 stays free text for these two indexes.
				txtbox3.Text = text2;
				RENVETOSysPF.addcontrols(6, index, txtbox3, dgvListA);
			}
			// Column 4 takes the displayed type text whichever branch ran, including an index that
			// placed no editor.
			dgvListA[4, index].Value = cbAudioControl.Text;
			// Reselects the earlier column 5 value when it is still one of the new items, and
			// otherwise chooses the first item. For example, a stored "SD:3(x)" is cut to "SD:3"
			// and found again, while a value left from another type falls back to item 0.
			if (cbbox2.Visible && cbbox2.Items.Count > 0)
			{
				if (!cbbox2.Items.Contains(text))
				{
					cbbox2.SelectedIndex = 0;
				}
				else
				{
					cbbox2.Text = text;
				}
			}
			if (cbbox3.Visible && cbbox3.Items.Count > 0)
			{
				if (!cbbox3.Items.Contains(text2))
				{
					cbbox3.SelectedIndex = 0;
				}
				else
				{
					cbbox3.Text = text2;
				}
			}
			// The handlers are called directly with null arguments, so each visible editor's logic
			// runs even when the assignments above raised no change event, such as setting
			// SelectedIndex to 0 when it already was 0. The handlers must therefore accept a null
			// sender and null args.
			if (txtbox2.Visible)
			{
				txtbox2_TextChanged(null, null);
			}
			if (txtbox3.Visible)
			{
				txtbox3_TextChanged(null, null);
			}
			if (cbbox2.Visible)
			{
				cbbox2_SelectedIndexChanged(null, null);
			}
			if (cbbox3.Visible)
			{
				cbbox3_SelectedIndexChanged(null, null);
			}
			// Runs only while cbAudioControl holds focus, so a selection set from code while focus
			// is elsewhere skips ModifyMultilinesIfNeeds on column 4.
			if (cbAudioControl.Focused)
			{
				RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[4, index].Value.ToString(), 4, dgvListA);
			}
		}

		/// <summary>
		/// Picks editors by comparing cbPanleControl.Text with entries in the "PanelControlType"
		/// INI section. Because this is an else-if chain, the first matching entry wins, and each
		/// comparison reads the INI again. Text that matches none of them places no editor and
		/// leaves columns 5 and 6 as they were.
		/// </summary>
		private void cbPanleControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbbox2.Visible = false;
			cbbox3.Visible = false;
			txtbox2.Visible = false;
			txtbox3.Visible = false;
			int index = dgvListA.CurrentRow.Index;
			string text = dgvListA[5, index].Value.ToString();
			string text2 = dgvListA[6, index].Value.ToString();
			char[] separator;
			if (((text != null) ? text : "").Contains("("))
			{
				string text3 = text;
				separator = new char[1]
				{
					'('
				};
				text = text3.Split(separator)[0].ToString();
			}
			if (((text2 != null) ? text2 : "").Contains("("))
			{
				string text4 = text2;
				separator = new char[1]
				{
					'('
				};
				text2 = text4.Split(separator)[0].ToString();
			}
			// This type uses neither value column, so both become "N/A" and no editor is shown.
			if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00000", ""))
			{
				dgvListA[5, index].Value = "N/A";
				dgvListA[6, index].Value = "N/A";
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
			{
				// All eight types in this group get a cbbox2 list for column 5.
				cbbox2.Items.Clear();
				if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", ""))
				{
					// Five entries, keys "00050" to "00054", since the counter starts at 0.
					for (int i = 0; i < 5; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i, ""));
					}
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
				{
					// Four entries, keys "00060" to "00063".
					for (int i = 0; i < 4; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i, ""));
					}
				}
				else
				{
					// The other six types in the group share this two-item list.
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
				}
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
				// Four of the eight types also take free text in column 6; the other four set
				// column 6 to "N/A".
				if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
				{
					txtbox3.Text = text2;
					RENVETOSysPF.addcontrols(6, index, txtbox3, dgvListA);
				}
				else
				{
					dgvListA[6, index].Value = "N/A";
				}
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", ""))
			{
				// These four types edit column 5 as free text, and only two of them also edit
				// column 6.
				txtbox2.Text = text;
				RENVETOSysPF.addcontrols(5, index, txtbox2, dgvListA);
				if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", ""))
				{
					txtbox3.Text = text2;
					RENVETOSysPF.addcontrols(6, index, txtbox3, dgvListA);
				}
				else
				{
					dgvListA[6, index].Value = "N/A";
				}
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
			{
				// Both lists are cleared because every type in this group refills both.
				cbbox2.Items.Clear();
				cbbox3.Items.Clear();
				if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", ""))
				{
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					// The counter is appended to one INI entry, giving 1 + 7 + 1 = 9 items in
					// cbbox2.
					for (int i = 1; i <= 7; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00048", "") + i);
					}
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", ""))
				{
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					// The same pattern with 56 numbered items, 58 in all.
					for (int i = 1; i <= 56; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
					}
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", ""))
				{
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					// One entry, 32 numbered ones, four further entries and a closing entry: 38
					// items.
					for (int i = 1; i <= 32; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
					}
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99868", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99869", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99870", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99871", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""))
				{
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					// The same 32 numbered items with no trailing entry, 33 in all.
					for (int i = 1; i <= 32; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
					}
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", ""))
				{
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
					cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
					// cbbox3 gets "1" to "8" plus one INI entry, nine items.
					for (int i = 1; i <= 8; i++)
					{
						cbbox3.Items.Add(i.ToString());
					}
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
				}
				else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
				{
					// The counter runs from 0 to 4, reading "00070" to "00074", five items.
					for (int i = 0; i <= 4; i++)
					{
						cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i, ""));
					}
					for (int i = 1; i <= 8; i++)
					{
						cbbox3.Items.Add(i.ToString());
					}
					cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
				}
				// Every type in this group gets list editors for both columns.
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
				RENVETOSysPF.addcontrols(6, index, cbbox3, dgvListA);
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
			{
				cbbox2.Items.Clear();
				// Builds 86 items: "0C" to "30C" (31 items, exclusive bound), then "32F" to "86F"
				// (55 items).
				for (int i = 0; i < 31; i++)
				{
					cbbox2.Items.Add(i + "C");
				}
				for (int i = 32; i < 87; i++)
				{
					cbbox2.Items.Add(i + "F");
				}
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
				// Column 6 is free text for these types.
				txtbox3.Text = text2;
				RENVETOSysPF.addcontrols(6, index, txtbox3, dgvListA);
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
			{
				// Column 5 is free text, and column 6 is a list of "1" to "8" plus one INI entry.
				txtbox2.Text = text;
				RENVETOSysPF.addcontrols(5, index, txtbox2, dgvListA);
				cbbox3.Items.Clear();
				for (int i = 1; i <= 8; i++)
				{
					cbbox3.Items.Add(i.ToString());
				}
				cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
				RENVETOSysPF.addcontrols(6, index, cbbox3, dgvListA);
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", ""))
			{
				cbbox2.Items.Clear();
				// Also 86 items, but with inclusive bounds: "5C" to "35C" (31 items) and "41F" to
				// "95F" (55 items).
				for (int i = 5; i <= 35; i++)
				{
					cbbox2.Items.Add(i + "C");
				}
				for (int i = 41; i <= 95; i++)
				{
					cbbox2.Items.Add(i + "F");
				}
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
				cbbox3.Items.Clear();
				for (int i = 1; i <= 8; i++)
				{
					cbbox3.Items.Add(i.ToString());
				}
				cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
				RENVETOSysPF.addcontrols(6, index, cbbox3, dgvListA);
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
			{
				// Only column 5 gets an editor; column 6 is neither edited nor set to "N/A".
				txtbox2.Text = text;
				RENVETOSysPF.addcontrols(5, index, txtbox2, dgvListA);
			}
			else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030", ""))
			{
				cbbox2.Items.Clear();
				// One INI entry, then "1" to "32", 33 items; column 6 is left untouched.
				cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
				for (int i = 1; i <= 32; i++)
				{
					cbbox2.Items.Add(i.ToString());
				}
				RENVETOSysPF.addcontrols(5, index, cbbox2, dgvListA);
			}
			// Written after the branches, so column 4 holds the chosen text even when no branch
			// matched.
			dgvListA[4, index].Value = cbPanleControl.Text;
			// Uses the same reselection rule as the audio handler. For example, a stored "20C(x)"
			// is cut to "20C" and found in a temperature list, while "99C" is not found and falls
			// back to item 0.
			if (cbbox2.Visible && cbbox2.Items.Count > 0)
			{
				if (!cbbox2.Items.Contains(text))
				{
					cbbox2.SelectedIndex = 0;
				}
				else
				{
					cbbox2.Text = text;
				}
			}
			// cbbox3 is restored against the column 6 value cut at '('.
			if (cbbox3.Visible && cbbox3.Items.Count > 0)
			{
				if (!cbbox3.Items.Contains(text2))
				{
					cbbox3.SelectedIndex = 0;
				}
				else
				{
					cbbox3.Text = text2;
				}
			}
			// As in the audio handler, the visible editors' handlers run directly, after
			// reselection, so they see the final values.
			if (txtbox2.Visible)
			{
				txtbox2_TextChanged(null, null);
			}
			if (txtbox3.Visible)
			{
				txtbox3_TextChanged(null, null);
			}
			if (cbbox2.Visible)
			{
				cbbox2_SelectedIndexChanged(null, null);
			}
			if (cbbox3.Visible)
			{
				cbbox3_SelectedIndexChanged(null, null);
			}
			// Skipped when the change came from code while cbPanleControl lacked focus.
			if (cbPanleControl.Focused)
			{
				RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[4, index].Value.ToString(), 4, dgvListA);
			}
		}
	}
}
