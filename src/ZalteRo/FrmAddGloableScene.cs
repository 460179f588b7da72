/*
 * Lists zone or scene numbers that the device does not use yet, as UserZoneID rows in the
 * scrolling panel P4, twelve numbers per page. The constructor used sets the mode and the limit.
 * Load, and each More click, calls LoadZone, which builds the page chosen by LoadCount. Once a
 * number past the limit is reached, isGetAllList is set and the More bar is hidden. While the
 * panel is still empty and the list is not finished, LoadZone clicks More by itself, so pages
 * whose numbers are all taken are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmAddGloableScene : UserControl
    {
        public FrmAddGloableScene()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passed on to each zone row; only the zone-mode constructor sets it.
        /// </summary>
        System.Windows.Forms.Panel PanleTmp = null;
        DataGridView DataGridViewTmp = null;
        GloableScen GloableScenTmp = null;

        byte SubnetID = 0, DeviceID = 0;
        int DeviceType = 0;
        /// <summary>
        /// Page counter. In scene mode page n covers the twelve numbers from 12n; in zone mode it
        /// covers the twelve from 12n+1.
        /// </summary>
        byte LoadCount = 0;
        bool isScene = false;
        bool isZone = true;
        byte MaxZoneCount = 48;
        int MaxSceneCount = 99;
        /// <summary>
        /// Set once the last allowed number is reached; after that no further page is requested and
        /// the More bar stays hidden.
        /// </summary>
        bool isGetAllList = false;
        /// <summary>
        /// Zone mode: numbers already in zonelist are left out, and listing stops above
        /// maxzonecont.
        /// </summary>
        public FrmAddGloableScene(System.Windows.Forms.Panel temp, byte maxzonecont, byte subnetid, byte deviceid, int devicetype, List<byte> zonelist)
        {
            InitializeComponent();
            PanleTmp = temp;
            SubnetID = subnetid;
            DeviceID = deviceid;
            DeviceType = devicetype;
            MaxZoneCount = maxzonecont;
            SubnetID = subnetid;
            DeviceID = deviceid;
            DeviceType = devicetype;
            ZoneList = zonelist;
        }
        List<byte> ZoneList = new List<byte>();
        /// <summary>
        /// Scene mode: a scene number is left out when the GloableScen list already holds a scene
        /// with this subnet, device and scene ID.
        /// </summary>
        public FrmAddGloableScene(DataGridView temp, GloableScen temp2, int maxscnecount, byte subnetid, byte deviceid, int devicetype)
        {
            InitializeComponent();
            DataGridViewTmp = temp;
            GloableScenTmp = temp2;
            // A row's scene ID is a byte (UserZoneID), so the list ends at 255 at most.
            MaxSceneCount = Math.Min(maxscnecount, byte.MaxValue);
            SubnetID = subnetid;
            DeviceID = deviceid;
            DeviceType = devicetype;
            isScene = true;
            isZone = false;
        }
        private void btnMore_Click(object sender, EventArgs e)
        {
            LoadCount++;
            LoadZone();
            if (isGetAllList)
            {
                P3.Visible = false;
            }
        }
        private void LoadZone()
        {
            try
            {
                if (isZone)
                {
                    // Zone pages run 1-12, 13-24 and so on. With MaxZoneCount 48, LoadCount 4
                    // starts at 49, breaks at once and ends the list.
                    for (byte i = (byte)(1 + LoadCount * 12); i <= 12 + 12 * LoadCount; i++)
                    {
                        if (ZoneList.Contains(i))
                        {

                        }
                        else
                        {
                            if (i > MaxZoneCount)
                            {
                                isGetAllList = true;
                                break;
                            }
                            UserZoneID tmp = new UserZoneID(i, true, PanleTmp, SubnetID, DeviceID, DeviceType);
                            tmp.Dock = DockStyle.Top;
                            P4.Controls.Add(tmp);
                            // Child index 0 is docked last among the Top-docked rows, so each new
                            // row sits below the earlier ones and numbers read in ascending order.
                            P4.Controls.SetChildIndex(tmp, 0);
                        }
                    }
                }
                else if (isScene)
                {
                    // Scene pages start at 0 and run 0-11, 12-23 and so on. With MaxSceneCount 99,
                    // LoadCount 8 covers 96-107; 99 marks the list complete and 100-107 are
                    // skipped.
                    for (int i = LoadCount * 12; i < 12 + 12 * LoadCount; i++)
                    {
                        if (i <= MaxSceneCount)
                        {
                            if (i == MaxSceneCount)
                                isGetAllList = true;
                            if (GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == i).Count() > 0)
                            {
                                //scene tồn tại
                            }
                            else
                            {
                                UserZoneID tmp = new UserZoneID((byte)i, true, DataGridViewTmp, GloableScenTmp, SubnetID, DeviceID, DeviceType);
                                tmp.Dock = DockStyle.Top;
                                P4.Controls.Add(tmp);
                                P4.Controls.SetChildIndex(tmp, 0);
                            }
                        }
                    }
                }
                // The recursive click raises LoadCount and loads the next page. It repeats until a
                // free number shows up or the limit is reached.
                if (P4.Controls.Count == 0 && !isGetAllList)
                {
                    btnMore_Click(null, null);
                }
                if (isGetAllList)
                {
                    P3.Visible = false;
                }
            }
            catch { }
        }

        private void FrmAddGloableScene_Load(object sender, EventArgs e)
        {
            if (isScene)
            {
                // In scene mode the caption and button texts come from the Public section of the
                // default INI file.
                lbZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99269", "");
                btnMore.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99270", "");
            }
            LoadZone();
        }
    }
}
