/*
 * Lets the user link one logic pin table to another table through one of four end-point slots,
 * then sends the updated table to a device. The constructor parses the subnet and device IDs and
 * stores which logic block, table and target table are involved. Load fills the slot controls from
 * the in-memory pin bytes via SetValue. The radio and checkbox handlers only adjust the UI, and
 * isRead keeps them quiet while SetValue runs. Confirm edits the shared MyPins array in place and
 * then queues it for sending.
 */
using System;

namespace ZalteRo
{
    public partial class FrmConnectLogicTable : System.Windows.Forms.Form
    {
        private Logic oLogic;
        private byte SubnetID;
        private byte DeviceID;
        private int LogicID;
        private int TableID;
        private int ConnectTableID;

        private byte[] arayOldData = new byte[0x32];
        private bool isRead = true;

        public FrmConnectLogicTable() {
            InitializeComponent();
        }

        public FrmConnectLogicTable(Logic logic, string strname, int logicid, int tableid, int connecttable) {
            InitializeComponent();
            // Takes the text before the first backslash and splits it on '-': "1-23\Name" gives
            // SubnetID 1 and DeviceID 23. Convert.ToByte throws on a non-numeric part or one above
            // 255.
            string str = strname.Split('\\')[0].ToString();
            this.SubnetID = Convert.ToByte(str.Split('-')[0]);
            this.DeviceID = Convert.ToByte(str.Split('-')[1]);
            this.oLogic = logic;
            this.LogicID = logicid;
            this.TableID = tableid;
            this.ConnectTableID = connecttable;
        }

        private void FrmConnectLogicTable_Load(object sender, EventArgs e) {
            ZalteRo.LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            this.SetValue();
        }

        private void SetValue() {
            try {
                // An early return skips the reset at the end, so isRead stays true and the radio
                // and checkbox handlers stay silenced for the life of the form.
                if (this.LogicID < 0) return;                           //防止數組越界
                if (this.oLogic == null) return;
                if (this.oLogic.MyDesign[this.LogicID].TableIDs == null) return;
                if (this.oLogic.MyDesign[this.LogicID].TableIDs[0] == 0) return;
                if (this.oLogic.MyDesign[this.LogicID].MyPins == null) return;
                if (this.oLogic.MyDesign[this.LogicID].MyPins.Count == 0) return;
                // Suppresses the CheckedChanged handlers while the controls are set from code.
                this.isRead = true;
                byte[] arayData = this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID];
                this.arayOldData = arayData;
                for (byte i = 0; i <= 3; i++) {
                    System.Windows.Forms.RadioButton radbtn = this.Controls.Find("rb" + (i + 1).ToString(), true)[0] as System.Windows.Forms.RadioButton;
                    radbtn.Checked = false;
                    // Each slot spans 8 bytes from 0x12, so slots 1 to 4 start at bytes 18, 26, 34
                    // and 42. A 1 there marks the slot as connected, which locks its radio and
                    // shows its Disconnect checkbox.
                    byte temp = (byte)(0x12 + (i * 8));
                    if (arayData[temp] == 1) {
                        radbtn.Enabled = false;
                        System.Windows.Forms.Label lb = this.Controls.Find("lbH" + (i + 1).ToString(), true)[0] as System.Windows.Forms.Label;
                        lb.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01321", "");
                        System.Windows.Forms.CheckBox chb = this.Controls.Find("chb" + (i + 1).ToString(), true)[0] as System.Windows.Forms.CheckBox;
                        chb.Visible = true;
                    } else {
                        radbtn.Enabled = true;
                        System.Windows.Forms.Label lb = this.Controls.Find("lbH" + (i + 1).ToString(), true)[0] as System.Windows.Forms.Label;
                        lb.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01320", "");
                        System.Windows.Forms.CheckBox chb1 = this.Controls.Find("chb" + (i + 1).ToString(), true)[0] as System.Windows.Forms.CheckBox;
                        chb1.Visible = false;
                    }
                }
            } catch {
            }
            // Reached after the loop or after any swallowed exception, and re-enables the
            // handlers.
            this.isRead = false;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e) {
            try {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                for (int i = 1; i <= 4; i++) {                    //改為有顯示的數據數組發送過去
                    byte temp = (byte)(0x12 + (i - 1) * 8);
                    System.Windows.Forms.RadioButton radbtn = this.Controls.Find("rb" + i.ToString(), true)[0] as System.Windows.Forms.RadioButton;
                    // Only enabled slots are written, so connected slots not released by their
                    // checkbox keep their bytes. A checked slot gets flag 1 and the 1-based target
                    // table in the next byte (ConnectTableID 2 writes 3). An unchecked slot that
                    // was released is cleared to 0.
                    if (radbtn.Enabled) {
                        if (radbtn.Checked) {
                            this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID][temp] = 1;
                            this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID][temp + 1] = Convert.ToByte(this.ConnectTableID + 1);
                        } else {
                            if (this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID][temp] == 1) this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID][temp] = 0;
                        }
                    }
                }
                // The 53 bytes are a 3-byte header (0, the 1-based logic number and the 1-based
                // table number) plus the first 50 pin-table bytes. Array.Copy throws if the table
                // is shorter than 50 bytes, and the catch absorbs that.
                byte[] arayData = new byte[53];
                arayData[0] = (byte)(0 % 256);
                arayData[1] = Convert.ToByte(this.LogicID + 1);
                arayData[2] = Convert.ToByte(this.TableID + 1);
                Array.Copy(this.oLogic.MyDesign[this.LogicID].MyPins[this.TableID], 0, arayData, 3, 50);
                // The form closes after the TimeBetwnNext(20) pause only when the buffer is
                // accepted. Otherwise it stays open, with MyPins already changed.
                if (CsConst.mySends.AddBufToSndList(arayData, 0xDA1A, this.SubnetID, this.DeviceID, false, true, true, false, this.oLogic.DevicestrIP)) {
                    ZalteRo.HDLUDP.TimeBetwnNext((byte)20);
                    this.Close();
                }
            } catch {
            }
            // Runs on every path, including after an exception.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Shared by all four radios: the sender's Tag (1 to 4) picks the matching checkbox. All
        /// the radios sit in groupBox1, so WinForms keeps only one of them checked.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e) {
            if (this.isRead) return;
            if (((System.Windows.Forms.RadioButton)sender).Checked) {
                System.Windows.Forms.CheckBox chb = this.Controls.Find("chb" + ((System.Windows.Forms.RadioButton)sender).Tag.ToString(), true)[0] as System.Windows.Forms.CheckBox;
                chb.Visible = false;
            }
        }

        /// <summary>
        /// Shared by all four checkboxes. Ticking one releases its slot in the UI only, by
        /// re-enabling the radio with the same Tag. The bytes change on Confirm, which clears the
        /// flag if that radio is left unchecked.
        /// </summary>
        private void chb1_CheckedChanged(object sender, EventArgs e) {
            if (this.isRead) return;
            if (((System.Windows.Forms.CheckBox)sender).Checked) {
                System.Windows.Forms.RadioButton rb = this.Controls.Find("rb" + ((System.Windows.Forms.CheckBox)sender).Tag.ToString(), true)[0] as System.Windows.Forms.RadioButton;
                rb.Enabled = true;
                System.Windows.Forms.Label lb = this.Controls.Find("lbH" + ((System.Windows.Forms.CheckBox)sender).Tag.ToString(), true)[0] as System.Windows.Forms.Label;
                lb.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01320", "");
                ((System.Windows.Forms.CheckBox)sender).Visible = false;
            }
        }
    }
}
