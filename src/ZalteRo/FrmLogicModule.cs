using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tables of a logic module (LogicDeviceTypeList types): the table view of the build
    /// (UserControlDeviceControl over the Logic model: a block's tables, their remarks and
    /// commands, as Global Scenes shows it) and, for the table picked there, the connection of its
    /// inputs to another table (FrmConnectLogicTable, after the table's pins are read).
    /// </summary>
    public class FrmLogicModule : Form
    {
        private Logic myLogic;
        private string strName;
        private int mintDeviceType;
        private byte SubNetID;
        private byte DevID;
        private UserControlDeviceControl ucTables;
        private NumericUpDown numConnect;
        private Label lbStatus;

        public FrmLogicModule(Logic oLogic, string strname, int intDeviceType)
        {
            myLogic = oLogic;
            strName = strname;
            mintDeviceType = intDeviceType;
            ChannelGridForm.Address(strName, out SubNetID, out DevID);

            System.Windows.Forms.Panel pnlBar = new System.Windows.Forms.Panel { Dock = DockStyle.Bottom, Height = 40 };
            Label lbConnect = new Label { Text = "Connect the table to table", AutoSize = true, Location = new Point(10, 12) };
            numConnect = new NumericUpDown { Name = "numConnect", Minimum = 1, Maximum = Logic.TableCount, Location = new Point(190, 9), Width = 60 };
            Button btnConnect = new Button { Name = "btnConnect", Text = "Connect...", Location = new Point(260, 7), Size = new Size(100, 26) };
            lbStatus = new Label { Name = "lbStatus", AutoSize = true, Location = new Point(380, 12) };
            btnConnect.Click += btnConnect_Click;
            pnlBar.Controls.AddRange(new Control[] { lbConnect, numConnect, btnConnect, lbStatus });
            Controls.Add(pnlBar);
            ClientSize = new Size(900, 600);
            Name = "FrmLogicModule";
            Text = strName;
            Shown += (s, e) => ShowTables();
        }

        /// <summary>Reads the remarks of the blocks not read yet (the view lists them), then shows the table view.</summary>
        public void ShowTables()
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < Logic.BlockCount; i++)
            {
                if (myLogic.MyDesign[i] == null && !myLogic.readDesignRemark(SubNetID, DevID, i))
                {
                    lbStatus.Text = "Read failed";
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            Cursor.Current = Cursors.Default;
            ucTables = new UserControlDeviceControl(myLogic, SubNetID, DevID, mintDeviceType, myLogic.DevicestrIP);
            ucTables.Dock = DockStyle.Fill;
            Controls.Add(ucTables);
            ucTables.BringToFront();
        }

        /// <summary>The table picked in the view (its block is the view's ButtonID) gets its pins read, then is connected in FrmConnectLogicTable.</summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (ucTables == null || ucTables.dgvButton.CurrentRow == null) return;
            int intBlock = ucTables.ButtonID, intTable = ucTables.dgvButton.CurrentRow.Index;
            if (!myLogic.readTablePins(SubNetID, DevID, intBlock, intTable))
            {
                lbStatus.Text = "Read failed";
                return;
            }
            using (FrmConnectLogicTable frm = new FrmConnectLogicTable(myLogic, strName, intBlock, intTable, (int)numConnect.Value - 1))
                frm.ShowDialog();
        }
    }
}
