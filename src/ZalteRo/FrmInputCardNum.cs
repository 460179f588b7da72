using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One-line input dialog. Text forms (title, caption[, list]) put the entered text into
    /// CsConst.mstrInputString ("" when cancelled); a given floor or room list must not hold the
    /// name already. Number forms (min, max, title, caption[, scenes]) and the card forms ((),
    /// (caption)) put the entry into CsConst.mstcurCardID ("" when cancelled): card numbers are
    /// hexadecimal, the number forms must lie in min..max (and, with the gateway scene list, name
    /// a zone not used yet).
    /// </summary>
    public partial class FrmInputCardNum : Form
    {
        private enum InputKind { Text, Card, Number }

        private InputKind kind;
        private int intMin, intMax;
        private List<FloorInfo> myFloors;
        private List<RoomInfo> myRooms;
        /// <summary>The gateway's scene list (AdvanceGateway.scenesLists): its zones are taken.</summary>
        private dynamic myScenes;

        /// <summary>Card number input.</summary>
        public FrmInputCardNum() : this(InputKind.Card, "", "") { }

        /// <summary>Card number input with its own caption.</summary>
        public FrmInputCardNum(string strCaption) : this(InputKind.Card, "", strCaption) { }

        public FrmInputCardNum(string strTitle, string strCaption) : this(InputKind.Text, strTitle, strCaption) { }

        /// <summary>Text input; with isDefaultEmpty the box starts empty instead of with the caption.</summary>
        public FrmInputCardNum(string strTitle, string strCaption, bool isDefaultEmpty) : this(InputKind.Text, strTitle, strCaption)
        {
            if (isDefaultEmpty) txtInput.Text = "";
        }

        public FrmInputCardNum(string strTitle, string strCaption, List<FloorInfo> floors) : this(InputKind.Text, strTitle, strCaption)
        {
            myFloors = floors;
        }

        public FrmInputCardNum(string strTitle, string strCaption, List<RoomInfo> rooms) : this(InputKind.Text, strTitle, strCaption)
        {
            myRooms = rooms;
        }

        public FrmInputCardNum(int min, int max, string strTitle, string strCaption) : this(InputKind.Number, strTitle, strCaption)
        {
            intMin = min;
            intMax = max;
            txtInput.Text = min.ToString();
        }

        public FrmInputCardNum(int min, int max, string strTitle, string strCaption, object scenes)
            : this(min, max, strTitle, strCaption)
        {
            myScenes = scenes;
        }

        private FrmInputCardNum(InputKind k, string strTitle, string strCaption)
        {
            InitializeComponent();
            kind = k;
            this.Text = strTitle;
            lbCaption.Text = strCaption;
            if (k == InputKind.Text) txtInput.Text = strCaption;
            if (k == InputKind.Text) CsConst.mstrInputString = "";
            else CsConst.mstcurCardID = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strValue = txtInput.Text.Trim();
            if (strValue == "") return;
            switch (kind)
            {
                case InputKind.Text:
                    if (myFloors != null && myFloors.Any(f => f.strFloorName == strValue)) { ShowExists(); return; }
                    if (myRooms != null && myRooms.Any(r => r.strRoomName == strValue)) { ShowExists(); return; }
                    CsConst.mstrInputString = strValue;
                    break;
                case InputKind.Card:
                    int card;
                    if (!int.TryParse(strValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out card)) { txtInput.SelectAll(); return; }
                    CsConst.mstcurCardID = strValue.ToUpper();
                    break;
                case InputKind.Number:
                    int num;
                    if (!int.TryParse(strValue, out num) || num < intMin || num > intMax) { txtInput.SelectAll(); return; }
                    if (myScenes != null && myScenes.fileNameList != null)
                    {
                        foreach (dynamic scene in myScenes.fileNameList)
                            if (scene.myUIDInfo != null && (int)scene.myUIDInfo.bytZoneID == num) { ShowExists(); return; }
                    }
                    CsConst.mstcurCardID = num.ToString();
                    break;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ShowExists()
        {
            MessageBox.Show(txtInput.Text.Trim() + " " + CsConst.mstrINIDefault.IniReadValue("Public", "99509", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtInput.SelectAll();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
