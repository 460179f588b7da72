using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Adds one time ("HH:mm:ss") to a logic rule's time list of the advanced gateway. A time the
    /// list holds already is not added twice. OK marks the rule for saving and closes.
    /// </summary>
    public class FrmAddNewTime : Form
    {
        private AdvanceGateway.UIDInfo myUIDInfo;
        private DateTimePicker dtpTime = new DateTimePicker();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmAddNewTime(AdvanceGateway.UIDInfo uidInfo)
        {
            myUIDInfo = uidInfo;
            this.Text = "Time";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(260, 90);
            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "HH:mm:ss";
            dtpTime.ShowUpDown = true;
            dtpTime.Value = DateTime.Today;
            dtpTime.Location = new Point(20, 15);
            dtpTime.Width = 220;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(60, 52);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(150, 52);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(dtpTime);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Load += new EventHandler(FrmAddNewTime_Load);
        }

        private void FrmAddNewTime_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (myUIDInfo.time == null) myUIDInfo.time = new System.Collections.Generic.List<string>();
            string strTime = dtpTime.Value.ToString("HH:mm:ss");
            if (!myUIDInfo.time.Contains(strTime))
            {
                myUIDInfo.time.Add(strTime);
                myUIDInfo.isSave = true;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
