/*
 * Lets the user pick devices from a room of the project and returns them as text lines in
 * CsConst.MyTmpName. On Load a UserZone in show-only mode is placed in pnlZone and given pnlFloor
 * for its floors and this control, whose UserProjectTableTmp shows a room's devices. OK replaces
 * MyTmpName with one line for each selected table row and closes the host form.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 导入: shows the project's zones, floors and rooms (a show-only UserZone whose room clicks
    /// fill UserProjectTableTmp with that room's devices); btnBind takes the devices ticked in
    /// the table into CsConst.MyTmpName as "subnet-device\name" lines for the caller.
    /// </summary>
    public class UserImport : UserControl
    {
        public UserProjectTable UserProjectTableTmp;
        public Button btnBind;
        private System.Windows.Forms.Panel pnlZone;
        private System.Windows.Forms.Panel pnlFloor;
        private System.Windows.Forms.Panel pnlLeft;
        private UserZone ZoneTmp;

        public UserImport()
        {
            pnlLeft = new System.Windows.Forms.Panel();
            pnlZone = new System.Windows.Forms.Panel();
            pnlFloor = new System.Windows.Forms.Panel();
            btnBind = new Button();
            UserProjectTableTmp = new UserProjectTable();

            pnlZone.Dock = DockStyle.Top;
            pnlZone.Height = 120;
            pnlFloor.Dock = DockStyle.Fill;
            pnlFloor.AutoScroll = true;
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Width = 280;
            pnlLeft.Controls.Add(pnlFloor);
            pnlLeft.Controls.Add(pnlZone);
            btnBind.Dock = DockStyle.Bottom;
            btnBind.Height = 32;
            btnBind.Name = "btnBind";
            btnBind.Text = "OK";
            btnBind.Click += btnBind_Click;
            UserProjectTableTmp.Dock = DockStyle.Fill;

            // Docking runs from the last added: btnBind takes the bottom, pnlLeft the left, and
            // the table fills the rest.
            Controls.Add(UserProjectTableTmp);
            Controls.Add(pnlLeft);
            Controls.Add(btnBind);
            Name = "UserImport";
            Size = new System.Drawing.Size(900, 520);
            Load += UserImport_Load;
        }

        private void UserImport_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            ZoneTmp = new UserZone(false, pnlFloor, this);
            ZoneTmp.Dock = DockStyle.Fill;
            pnlZone.Controls.Add(ZoneTmp);
            ZoneTmp.LoadList(pnlFloor);
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            // A new list each time, so an empty selection gives an empty list rather than the
            // previous result.
            CsConst.MyTmpName = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow row in UserProjectTableTmp.dgvTable.Rows)
            {
                // Uses the rows' Selected state; subnet 1, device 20 and name Lamp give the line
                // "1-20\Lamp".
                if (!row.Selected) continue;
                CsConst.MyTmpName.Add(row.Cells[UserProjectTableTmp.SubnetIDIndex].Value + "-" + row.Cells[UserProjectTableTmp.DeviceIDIndex].Value
                    + "\\" + row.Cells[UserProjectTableTmp.NameIndex].Value);
            }
            // Closes the host form even when nothing was selected.
            if (FindForm() != null) FindForm().Close();
        }
    }
}
