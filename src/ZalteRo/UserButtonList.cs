/*
 * Lists the keys of one device that appear in a given ID list, and forwards clicks and removals on
 * them. On Load, LoadButton reads CsConst.MyEditMode, finds the device whose index equals
 * DictionaryKey in the shared CsConst collections, and adds a UserZoneItem to P2 for each key
 * whose ID is in myButtonList. When an item is clicked or removed, the control stores that item's
 * ItemIndex as a byte in UserClickByteID or RemoveByteID. It then raises its own UserControlClick
 * or UserControlRemove event with itself as sender. DictionaryKey and myButtonList must be
 * assigned before Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
	public partial class UserButtonList : UserControl
	{
		/// <summary>
		/// Leaves DictionaryKey at 0 and myButtonList null, so the caller must assign both before
		/// the control loads.
		/// </summary>
		public UserButtonList()
		{
			InitializeComponent();
		}

		public UserButtonList(int temp1, List<byte> temp2)
		{
			InitializeComponent();
			DictionaryKey = temp1;
			myButtonList = temp2;			
		}

		public int DictionaryKey;
		public List<byte> myButtonList;

		private void LoadButton()
		{
			try
			{
				RENVETOSysPF.DisposePanel(P2);

				// In edit mode both myPanels and myEnviroPanels are searched. A device with a
				// matching DIndex in each list contributes items from both.
				if (CsConst.MyEditMode == (int)(CsConst.enumEditMode.emEditMode)) {
					// From Device Editor
					for (int i = 0; i < CsConst.myPanels.Count; i++)
					{
						if (CsConst.myPanels[i].DIndex == DictionaryKey)
						{
							if (CsConst.myPanels[i].PanelKey != null)
							{
								for (int k = 0; k < CsConst.myPanels[i].PanelKey.Count; k++)
								{
									// Contains only tests membership, so repeating an ID in
									// myButtonList still yields a single item per key.
									if (myButtonList.Contains(CsConst.myPanels[i].PanelKey[k].ID))
									{
										var temp = new UserZoneItem();
										temp.ItemIndex = CsConst.myPanels[i].PanelKey[k].ID;
										temp.isLoadMouseEvent = false;
										temp.btnDelete.Visible = true;
										temp.Dock = System.Windows.Forms.DockStyle.Top;
										temp.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99333", "")
																				 + "-" + CsConst.myPanels[i].PanelKey[k].Remark;
										temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
										temp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(temp_UserControlRemove);
										this.P2.Controls.Add(temp);
										// Moving each new item to child index 0 makes it dock last
										// among the Top-docked items. The items therefore stack
										// top to bottom in the order the keys are enumerated.
										this.P2.Controls.SetChildIndex(temp, 0);
									}
								}
							}
							// Only the first device with a matching DIndex is used; later matches
							// are ignored.
							break;
						}
					}

					for (int i = 0; i < CsConst.myEnviroPanels.Count; i++)
					{
						if (CsConst.myEnviroPanels[i].DIndex == DictionaryKey)
						{
							if (CsConst.myEnviroPanels[i].MyKeys != null)
							{
								for (int k = 0; k < CsConst.myEnviroPanels[i].MyKeys.Count; k++)
								{
									if (myButtonList.Contains(CsConst.myEnviroPanels[i].MyKeys[k].ID))
									{
										var temp = new UserZoneItem();
										temp.ItemIndex = CsConst.myEnviroPanels[i].MyKeys[k].ID;
										temp.isLoadMouseEvent = false;
										temp.btnDelete.Visible = true;
										temp.Dock = System.Windows.Forms.DockStyle.Top;
										temp.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99333", "")
																				 + "-" + CsConst.myEnviroPanels[i].MyKeys[k].Remark;
										temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
										temp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(temp_UserControlRemove);
										this.P2.Controls.Add(temp);
										this.P2.Controls.SetChildIndex(temp, 0);
									}
								}
							}
							break;
						}
					}
				}
				else if (CsConst.MyEditMode == (int)(CsConst.enumEditMode.emOFFline)){
						// From OFFline Data
					for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
					{
						if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DictionaryKey)
						{
							// Only the offline branch sets the header label from the device data.
							this.lbDeviceName.Text = CsConst.myOFFlineData[i].myDeviceName;
							if (CsConst.myOFFlineData[i] is Panel)
							{
								if ((CsConst.myOFFlineData[i] as Panel).PanelKey != null)
								{
									for (int k = 0; k < (CsConst.myOFFlineData[i] as Panel).PanelKey.Count; k++)
									{
										if (myButtonList.Contains((CsConst.myOFFlineData[i] as Panel).PanelKey[k].ID))
										{
											// Offline Panel keys get an item built around a
											// CheckBox; the CheckBox's CheckedChanged handler does
											// nothing.
											var temp1 = new CheckBox();
											temp1.AutoSize = true;
											temp1.CheckedChanged += new EventHandler(chbTmp_CheckedChanged);
											var temp = new UserZoneItem(temp1, CsConst.mstrINIDefault.IniReadValue("Public", "99291", ""));
											temp.ItemIndex = (CsConst.myOFFlineData[i] as Panel).PanelKey[k].ID;
											temp.isLoadMouseEvent = false;
											temp.btnDelete.Visible = true;
											temp.Dock = System.Windows.Forms.DockStyle.Top;
											temp.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99867", "")
																					 + "-" + (CsConst.myOFFlineData[i] as Panel).PanelKey[k].Remark;
											temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
											temp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(temp_UserControlRemove);
											this.P2.Controls.Add(temp);
											this.P2.Controls.SetChildIndex(temp, 0);
										}
									}
								}
							}
							else if (CsConst.myOFFlineData[i] is EnviroPanel)
							{
								if ((CsConst.myOFFlineData[i] as EnviroPanel).MyKeys != null)
								{
									for (int k = 0; k < (CsConst.myOFFlineData[i] as EnviroPanel).MyKeys.Count; k++)
									{
										if (myButtonList.Contains((CsConst.myOFFlineData[i] as EnviroPanel).MyKeys[k].ID))
										{
											var temp = new UserZoneItem();
											temp.ItemIndex = (CsConst.myOFFlineData[i] as EnviroPanel).MyKeys[k].ID;
											temp.isLoadMouseEvent = false;
											temp.btnDelete.Visible = true;
											temp.Dock = System.Windows.Forms.DockStyle.Top;
											temp.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99333", "")
																					 + "-" + (CsConst.myOFFlineData[i] as EnviroPanel).MyKeys[k].Remark;
											temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
											temp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(temp_UserControlRemove);
											this.P2.Controls.Add(temp);
											this.P2.Controls.SetChildIndex(temp, 0);
										}
									}
								}
							}
							break;
						}
					}
				}
				// Sizes the control to 44 pixels per item plus the header. For example, 3 items
				// and a 35-pixel P1 give 44 * 3 + 35 = 167.
				this.Height = 44 * P2.Controls.Count + this.P1.Height;
			}
			catch { }
		}

		private void chbTmp_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each field holds the ID of the most recent click or removal and stays 0 until the first
		/// event. Subscribers read it from the sender inside their handler.
		/// </summary>
		public byte UserClickByteID = 0x00;
		public byte RemoveByteID = 0x00;

		public delegate void TextChangedEventHandler(object sender, EventArgs e);

		public event EventHandler UserControlClick;
		public event TextChangedEventHandler UserControlRemove;

		private void temp_UserControlClick(object sender, EventArgs e)
		{
			// ItemIndex was set from a key ID, so it converts back to that byte.
			UserClickByteID = Convert.ToByte((sender as UserZoneItem).ItemIndex);
			// Invoke Here!
			if (UserControlClick != null)
			{
				UserControlClick(this, new EventArgs());
			}

		}

		private void temp_UserControlRemove(object sender, EventArgs e)
		{
			// The item leaves P2 before subscribers are notified, so their handlers already see
			// the reduced item count.
			RemoveByteID = Convert.ToByte((sender as UserZoneItem).ItemIndex);
			// Invoke Here!
			this.P2.Controls.Remove((sender as UserZoneItem));
			if (UserControlRemove != null)
			{
				UserControlRemove(this, new EventArgs());
			}
			(this.P2.Height) = (sender as UserZoneItem).Height * this.P2.Controls.Count;
			sender = null;
		}

		private void UserButtonList_Load(object sender, EventArgs e)
		{
			LoadButton();
		}

		private void P1_Paint(object sender, PaintEventArgs e)
		{
			// Recentres the label on each paint. For example, a P1 width of 200 and a label width
			// of 42 put the label at 100 - 21 = 79.
			lbDeviceName.Left = P1.Width / 2 - lbDeviceName.Width / 2;
		}
	}
}
