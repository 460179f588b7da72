/*
 * Asks for a number and a name and hands them back through two CsConst strings that the caller
 * reads after the dialog closes. Load clears both strings and preselects the lowest number isUsed
 * reports as free. isUsed checks the gateway list by logic number, or by scene number within the
 * zone when the zone constructor set intZoneID. OK refuses an empty name or a number already in
 * use, and only then writes the outputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Number and name of a new logic rule (or, with a zone, a new scene of that zone) of the
    /// advanced gateway. OK puts the number into CsConst.mstcurCardID and the name into
    /// CsConst.mstrInputString; both stay "" when cancelled. A number the given list uses already
    /// (logic number, or scene number within the zone) is refused.
    /// </summary>
    public class frmAddNewSceneForAdvGateway : Form
    {
        /// <summary>
        /// May be null; isUsed then treats every number as free.
        /// </summary>
        private AdvanceGateway.renvetoAdvanceGatewayDeviceList myList;
        /// <summary>
        /// -1 selects logic-number checking; the zone constructor stores 0-255 here, which switches
        /// isUsed to per-zone scene checking.
        /// </summary>
        private int intZoneID = -1;
        private NumericUpDown numID = new NumericUpDown();
        private TextBox txtName = new TextBox();
        private Label lbID = new Label();
        private Label lbName = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmAddNewSceneForAdvGateway(AdvanceGateway.renvetoAdvanceGatewayDeviceList list)
        {
            myList = list;
            this.Text = "Add";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(300, 120);
            lbID.Name = "lbID";
            lbID.Text = "ID";
            lbID.Location = new Point(15, 15);
            lbID.AutoSize = true;
            numID.Location = new Point(90, 12);
            numID.Width = 190;
            numID.Minimum = 1;
            // Logic numbers run from 1 to AdvanceGateway.MaxLogicCount.
            numID.Maximum = AdvanceGateway.MaxLogicCount;
            lbName.Name = "lbName";
            lbName.Text = "Name";
            lbName.Location = new Point(15, 48);
            lbName.AutoSize = true;
            txtName.Location = new Point(90, 45);
            txtName.Width = 190;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(110, 82);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(200, 82);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.AddRange(new Control[] { lbID, numID, lbName, txtName, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Load += new EventHandler(frmAddNewSceneForAdvGateway_Load);
        }

        /// <summary>A new scene of the given zone: numbers 1-255, unique within the zone.</summary>
        public frmAddNewSceneForAdvGateway(AdvanceGateway.renvetoAdvanceGatewayDeviceList list, byte bytZoneID) : this(list)
        {
            // The chained constructor has already run, so this maximum replaces MaxLogicCount
            // before Load searches for a free number.
            intZoneID = bytZoneID;
            numID.Maximum = 255;
        }

        private void frmAddNewSceneForAdvGateway_Load(object sender, EventArgs e)
        {
            // Cleared at each showing so that values from an earlier use of the dialog do not
            // survive a cancel.
            CsConst.mstrInputString = "";
            CsConst.mstcurCardID = "";
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // The first free number is offered.
            for (int i = (int)numID.Minimum; i <= (int)numID.Maximum; i++)
            {
                // If logic numbers 1, 2 and 4 are used, 3 is offered. If every number is used, the
                // value stays at the Minimum of 1 and OK will refuse it.
                if (!isUsed(i)) { numID.Value = i; break; }
            }
        }

        private bool isUsed(int id)
        {
            // With no list there is nothing to collide with, so every number counts as free.
            if (myList == null || myList.fileNameList == null) return false;
            foreach (AdvanceGateway.DeviceFileInfo item in myList.fileNameList)
            {
                // Entries without UID info take no part in the check.
                if (item.myUIDInfo == null) continue;
                if (intZoneID >= 0)
                {
                    // Only the scene number within the same zone counts: if scene 5 exists in zone
                    // 2, scene 5 can still be added to zone 3.
                    if (item.myUIDInfo.bytZoneID == intZoneID && item.myUIDInfo.bytScenID == id) return true;
                }
                else if (item.myUIDInfo.intLogicID == id) return true;
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            // A blank or whitespace-only name keeps the dialog open and writes nothing.
            if (strName == "") { txtName.Focus(); return; }
            int id = (int)numID.Value;
            // Checked again here because the user may have changed the preselected free number.
            if (isUsed(id))
            {
                // The message text comes from the "Public" section of the INI file, with an empty
                // default.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The number is passed back as a decimal string, for example "3".
            CsConst.mstcurCardID = id.ToString();
            CsConst.mstrInputString = strName;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both outputs keep the "" set by Load.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
