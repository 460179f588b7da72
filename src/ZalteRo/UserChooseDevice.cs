/*
 * Picks a device type from the devices of the current zone and writes it into one row of the
 * project's device table. The constructor builds the panels in code. On Load, pnlPro2 is filled
 * with one UserFloor for each floor of ProjectTmp.CurSelectedZoneIndex, and each UserFloor is
 * passed this control. OK copies CurrentSlectDeviceType into the device at RowIndex of the
 * selected room, mirrors it into the table and calls CheckList; both buttons close the host form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 选择设备: picks the device type of a row of the wizard's device table from the devices
    /// already placed in the project. The floors of the current zone on the left (pnlPro2, room
    /// clicks fill pnlPro3 with device tiles), the chosen type in lbSelectHint; OK writes it to the
    /// row.
    /// </summary>
    public class UserChooseDevice : UserControl
    {
        private FrmNewProject ProjectTmp;
        private int RowIndex;
        /// <summary>
        /// 0 means nothing is chosen; OK then only closes.
        /// </summary>
        public int CurrentSlectDeviceType = 0;
        public System.Windows.Forms.Panel pnlPro2;
        public System.Windows.Forms.Panel pnlPro3;
        public Label lbSelectHint;
        private System.Windows.Forms.Panel pnlBottom;
        private Button btnOK;
        private Button btnCancel;

        public UserChooseDevice(FrmNewProject temp, int rowIndex)
        {
            ProjectTmp = temp;
            RowIndex = rowIndex;

            pnlPro2 = new System.Windows.Forms.Panel();
            pnlPro3 = new System.Windows.Forms.Panel();
            lbSelectHint = new Label();
            pnlBottom = new System.Windows.Forms.Panel();
            btnOK = new Button();
            btnCancel = new Button();

            pnlPro2.Dock = DockStyle.Left;
            pnlPro2.Width = 280;
            pnlPro2.AutoScroll = true;
            pnlPro2.Name = "pnlPro2";
            pnlPro3.Dock = DockStyle.Fill;
            pnlPro3.AutoScroll = true;
            pnlPro3.Name = "pnlPro3";
            pnlPro3.SizeChanged += pnlPro3_SizeChanged;

            lbSelectHint.Dock = DockStyle.Fill;
            lbSelectHint.TextAlign = ContentAlignment.MiddleLeft;
            lbSelectHint.Name = "lbSelectHint";
            btnOK.Dock = DockStyle.Right;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Dock = DockStyle.Right;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 36;
            // Docking is applied from the last added control: btnCancel takes the far right, btnOK
            // sits to its left, and the hint label fills the rest.
            pnlBottom.Controls.Add(lbSelectHint);
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Controls.Add(btnCancel);

            // Same order rule: pnlBottom takes the bottom, pnlPro2 the left, and pnlPro3 fills
            // what remains.
            Controls.Add(pnlPro3);
            Controls.Add(pnlPro2);
            Controls.Add(pnlBottom);
            Name = "UserChooseDevice";
            Size = new Size(760, 480);
            Load += UserChooseDevice_Load;
        }

        private void UserChooseDevice_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            pnlPro2.Controls.Clear();
            int intZone = ProjectTmp.CurSelectedZoneIndex;
            // An out-of-range zone index leaves the floor list empty.
            if (intZone < 0 || intZone >= CsConst.myZoneList.Count) return;
            for (int i = 0; i < CsConst.myZoneList[intZone].FloorList.Count; i++)
            {
                // Every floor gets the same arguments and is told apart by ItemIndex. Moving each
                // new one to child index 0 makes it dock last, so floor 0 stays on top and later
                // floors follow below it.
                UserFloor tmp = new UserFloor(CsConst.myZoneList, intZone, this);
                tmp.TabIndex = i;
                tmp.ItemIndex = i;
                tmp.Dock = DockStyle.Top;
                pnlPro2.Controls.Add(tmp);
                pnlPro2.Controls.SetChildIndex(tmp, 0);
            }
        }

        /// <summary>Lays the device tiles out in rows across the width of pnlPro3.</summary>
        public void pnlPro3_SizeChanged(object sender, EventArgs e)
        {
            // Wraps like text with 5-pixel gaps. A tile that would pass the right edge starts a
            // new row unless it is first in its row, and each row is as tall as its tallest tile.
            // With width 300 and tiles 140 wide, tiles go at x 5 and 150; the third would end at
            // 435, so it moves to x 5 on the next row.
            int x = 5, y = 5, rowHeight = 0;
            foreach (Control tmp in pnlPro3.Controls)
            {
                if (x > 5 && x + tmp.Width > pnlPro3.ClientSize.Width)
                {
                    x = 5;
                    y += rowHeight + 5;
                    rowHeight = 0;
                }
                tmp.Location = new Point(x, y);
                x += tmp.Width + 5;
                if (tmp.Height > rowHeight) rowHeight = tmp.Height;
            }
        }

        /// <summary>Gives the chosen device type to the row (model and table) and closes.</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CurrentSlectDeviceType != 0)
            {
                // The device is reached through the form's currently selected zone, floor and
                // room, which must still be the ones the table shows; RowIndex indexes that room's
                // myDeviceList.
                DeviceForProject tmpDevice = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[RowIndex];
                tmpDevice.DeviceType = CurrentSlectDeviceType;

                UserProjectTable tmpTable = ProjectTmp.UserProjectTableTmp;
                tmpTable.isAddRows = true;
                // Model and description each go into two columns of the row.
                tmpTable.dgvTable[tmpTable.DeviceTypeIndex, RowIndex].Value = tmpDevice.DeviceType.ToString();
                tmpTable.dgvTable[tmpTable.ChooseDeviceIndex, RowIndex].Value = tmpDevice.strModel;
                tmpTable.dgvTable[tmpTable.DescriptionIndex, RowIndex].Value = tmpDevice.strDescription;
                tmpTable.dgvTable[tmpTable.DeviceModelIndex, RowIndex].Value = tmpDevice.strModel;
                tmpTable.dgvTable[tmpTable.DeviceDescripIndex, RowIndex].Value = tmpDevice.strDescription;
                tmpTable.dgvTable[tmpTable.OFFlineControlTypeIndex, RowIndex].Value = tmpDevice.strControlType;
                tmpTable.isAddRows = false;
                ProjectTmp.CheckList();
            }
            if (FindForm() != null) FindForm().Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (FindForm() != null) FindForm().Close();
        }
    }
}
