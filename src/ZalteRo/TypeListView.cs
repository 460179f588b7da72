/*
 * Provides a WinForms side panel that lists gateway entries grouped by type and, on a click, fills
 * a grid with the matching rows. It also provides a raw-socket receiver that parses IPv4 packets
 * into event arguments. TypeListView works in one of two modes, chosen by its constructor: a
 * device-file list paired with a main grid and a frmGateway, or one UIDInfo paired with a
 * RowMergeView and a uerAdvPropetrties. In both modes, Load builds one userTypeName button per
 * distinct type inside pnlView, and clicking a button refills the paired grid with that type's
 * rows. RowSocket is driven by CreateAndBindSocket, then Run, which re-arms itself after every
 * receive while KeepRunning is true, and finally Close; Receive decodes each packet and passes it
 * to the OnPacketArrival handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    /// <summary>
    /// Side list of type buttons; which grid it fills depends on which of the two data sources the
    /// constructor set.
    /// </summary>
    public class TypeListView:UserControl
    {
        /// <summary>
        /// Grid filled by temp_ItemClickEvent2 in the UIDInfo mode; it is null in the device-list
        /// mode.
        /// </summary>
        private RowMergeView Dgv;
        /// <summary>
        /// Grid filled by temp_ItemClickEvent in the device-list mode.
        /// </summary>
        private DataGridView DgvMain;
        private AdvanceGateway.renvetoAdvanceGatewayDeviceList myAdvanceGatewayDeviceList = null;
        private AdvanceGateway.UIDInfo myAdgvceGatewayDevicePropertie = null;
        private frmGateway frmGatewayTmp = null;
        /// <summary>
        /// Enum value of the type most recently clicked in the device-list mode; it stays 0 until a
        /// click.
        /// </summary>
        public int driverType = 0;

        private uerAdvPropetrties myuerAdvPropetrties = null;
        /// <summary>
        /// Holds the generated userTypeName buttons; GetDeviceListView clears it before rebuilding
        /// it.
        /// </summary>
        public System.Windows.Forms.Panel pnlView;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With neither data source set, GetDeviceListView only clears pnlView and adds no buttons.
        /// </summary>
        public TypeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Device-list mode: buttons group device files by driver type, and clicks fill dgv through
        /// frmgatewaytmp.
        /// </summary>
        public TypeListView(AdvanceGateway.renvetoAdvanceGatewayDeviceList temp, DataGridView dgv, frmGateway frmgatewaytmp)
        {
            this.InitializeComponent();
            this.myAdvanceGatewayDeviceList = temp;
            this.DgvMain = dgv;
            this.frmGatewayTmp = frmgatewaytmp;
        }

        /// <summary>
        /// Property mode: buttons are the object types found in temp, and clicks fill the merge
        /// grid dgv.
        /// </summary>
        public TypeListView(AdvanceGateway.UIDInfo temp, RowMergeView dgv, uerAdvPropetrties tmp)
        {
            this.InitializeComponent();
            this.myAdgvceGatewayDevicePropertie = temp;
            this.myuerAdvPropetrties = tmp;
            this.Dgv = dgv;
        }

        /// <summary>
        /// Builds the button list when the control first loads.
        /// </summary>
        private void TypeListView_Load(object sender, EventArgs e)
        {
            GetDeviceListView();
        }

        /// <summary>
        /// Rebuilds pnlView from whichever data source is set, with the device list taking
        /// precedence; an exception is written to debug output and leaves any buttons already added
        /// in place.
        /// </summary>
        private void GetDeviceListView()
        {
            try
            {

                if (this.Dgv != null)
                    this.Dgv.Rows.Clear();

                pnlView.Controls.Clear();
                // Counts the newly created buttons; the count gives each button a unique Name
                // suffix and its vertical slot.
                int temp = 0;

                if (myAdvanceGatewayDeviceList != null)
                {
                    for (int i = 0; i < myAdvanceGatewayDeviceList.fileNameList.Count; i++)
                    {
                        AdvanceGateway.DeviceFileInfo myDeviceFileInfo = myAdvanceGatewayDeviceList.fileNameList[i];
                        // Only FileDevice entries are listed, and homeServer drivers are skipped
                        // even when they are devices.
                        if (myDeviceFileInfo.myUIDInfo.FileTypeValue == AdvanceGateway.FileTye.FileDevice)
                        {
                            if (myDeviceFileInfo.myUIDInfo.DriverTypeValue != AdvanceGateway.DriverType.homeServer)
                            {
                                userTypeName utn = null;

                                bool istemp = true;
                                // Looks for an existing button with the same driver type, so each
                                // type gets one button no matter how many files share it.
                                for (int j = 0; j < pnlView.Controls.Count; j++)
                                {
                                    if (pnlView.Controls[j] is userTypeName)
                                    {
                                        if ((pnlView.Controls[j] as userTypeName).EnumValue == (int)myDeviceFileInfo.myUIDInfo.DriverTypeValue)
                                        {
                                            istemp = false;
                                            utn = (userTypeName)pnlView.Controls[j];
                                            break;
                                        }
                                    }
                                }
                                if (istemp)
                                    utn = new userTypeName();

                                utn.DriverName = myDeviceFileInfo.myUIDInfo.DriverTypeValue.ToString();
                                utn.isClicked = false;
                                // Adds one per device file, so three files of one driver type make
                                // three increments on the same button.
                                utn.ItemCountValue += 1;
                                utn.EnumValue = (int)myDeviceFileInfo.myUIDInfo.DriverTypeValue;
                                // Handler and layout are set only on a new button; subscribing
                                // again on a reused button would fire its click handler more than
                                // once.
                                if (istemp)
                                {
                                    utn.ItemClickEvent += new userTypeName.MouseEventHandler(temp_ItemClickEvent);
                                    utn.Name = "userTypeName" + temp.ToString();
                                    utn.Left = 5;
                                    // Stacks buttons with a 5-pixel gap: with a Height of 30, the
                                    // third button (temp 2) gets Top = 30*2 + 5*2 = 70.
                                    utn.Top = utn.Height * temp + 5 * temp;
                                    utn.Width = pnlView.Width - 10;
                                    temp++;
                                    pnlView.Controls.Add(utn);
                                }
                            }
                        }
                    }
                }
                else if (myAdgvceGatewayDevicePropertie != null)
                {

                    if (myAdgvceGatewayDevicePropertie != null)
                    {


                        // Distinct object type codes in first-seen order, taken first from the
                        // functions and then from AddTypeListTmp; for example, function types
                        // 3,5,3 with AddTypeListTmp 5,7 give [3,5,7].
                        List<int> tempType = new List<int>();

                        if (myAdgvceGatewayDevicePropertie.objects != null && myAdgvceGatewayDevicePropertie.objects.Count > 0)
                        {

                            for (int i = 0; i < myAdgvceGatewayDevicePropertie.objects.Count; i++)
                            {
                                if (myAdgvceGatewayDevicePropertie.objects[i].function != null && myAdgvceGatewayDevicePropertie.objects[i].function.Count > 0)
                                {
                                    for (int j = 0; j < myAdgvceGatewayDevicePropertie.objects[i].function.Count; j++)
                                    {
                                        if (!tempType.Contains((int)myAdgvceGatewayDevicePropertie.objects[i].function[j].bytObjectType))
                                        {
                                            tempType.Add((int)myAdgvceGatewayDevicePropertie.objects[i].function[j].bytObjectType);

                                        }

                                    }
                                }
                            }
                        }
                        // Types in AddTypeListTmp get a button even when no function uses them, so
                        // clicking one can leave the grid empty.
                        for (int i = 0; i < myAdgvceGatewayDevicePropertie.AddTypeListTmp.Count; i++)
                        {
                            if (!tempType.Contains(myAdgvceGatewayDevicePropertie.AddTypeListTmp[i]))
                            {
                                tempType.Add(myAdgvceGatewayDevicePropertie.AddTypeListTmp[i]);

                            }
                        }
                        for (int i = 0; i < tempType.Count; i++)
                        {
                            userTypeName utn = new userTypeName(myAdgvceGatewayDevicePropertie, this.Dgv, this.myuerAdvPropetrties);
                            // The button label comes from getTargetString, while EnumValue keeps
                            // the numeric type code used when the button is clicked.
                            string tempstr = AdvanceGateway.getTargetString(tempType[i]);
                            utn.DriverName = tempstr;
                            utn.isClicked = false;
                            utn.EnumValue = tempType[i];
                            utn.ItemClickEvent += new userTypeName.MouseEventHandler(temp_ItemClickEvent2);
                            utn.Name = "userTypeName" + temp.ToString();
                            utn.Left = 5;
                            utn.Top = utn.Height * temp + 5 * temp;
                            // With Dock set to Top, the panel's docking layout sets the position
                            // and stretches the width, so the Top and Width values here are only
                            // initial.
                            utn.Dock = DockStyle.Top;
                            utn.Width = pnlView.Width - 10;
                            temp++;
                            pnlView.Controls.Add(utn);

                        }

                    }

                }

            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// Click handler for the device-list mode: it unhighlights every other button, records the
        /// type, and refills DgvMain with the device files of that driver type.
        /// </summary>
        void temp_ItemClickEvent(object sender, MouseEventArgs e)
        {
            try
            {
                for (int i = 0; i < pnlView.Controls.Count; i++)
                {
                    if (pnlView.Controls[i] is userTypeName)
                    {
                        // The sender itself is skipped, so its own clicked state and color stay as
                        // userTypeName left them.
                        if (!pnlView.Controls[i].Equals(sender))
                        {
                            (pnlView.Controls[i] as userTypeName).isClicked = false;
                            (pnlView.Controls[i] as userTypeName).setNormalColor();
                        }

                    }
                }
                int enumTemp = (sender as userTypeName).EnumValue;

                driverType = enumTemp;

                // The Add button on the form is shown only when the selected type's value is 1.
                this.frmGatewayTmp.btnAdd.Visible = (enumTemp == 1);

                if (myAdvanceGatewayDeviceList != null)
                {
                    DgvMain.Rows.Clear();
                    // isLoad stays true while rows are added; the statement after the catch resets
                    // it.
                    this.frmGatewayTmp.isLoad = true;
                    for (int i = 0; i < myAdvanceGatewayDeviceList.fileNameList.Count; i++)
                    {
                        AdvanceGateway.DeviceFileInfo myDeviceFileInfo = myAdvanceGatewayDeviceList.fileNameList[i];
                        string state = "";

                        string Online = "";
                        if (myDeviceFileInfo.myUIDInfo.DriverTypeValue == (AdvanceGateway.DriverType)enumTemp)
                        {
                            // The cell order must match the columns of DgvMain: an unchecked box,
                            // two blank cells, subnet ID, device ID, name and UID.
                            object[] obj = { false, state, Online, myDeviceFileInfo.myUIDInfo.bytSubnetID, myDeviceFileInfo.myUIDInfo.bytDeviceID, myDeviceFileInfo.myUIDInfo.name, myDeviceFileInfo.myUIDInfo.strUID };

                            DgvMain.Rows.Add(obj);

                        }
                    }
                    // With at least one row, selects row 0 at column 3 and calls the form's
                    // cell-click handler as if row 0 had been clicked, so the form shows that
                    // device; with no rows, this step is skipped.
                    if (DgvMain.RowCount > 0)
                    {
                        DgvMain.CurrentCell = DgvMain.Rows[0].Cells[3];
                        this.frmGatewayTmp.dgOnline_CellClick(DgvMain, new DataGridViewCellEventArgs(0, 0));
                    }

                }
            }
            catch
            {

            }
            // Runs after the try/catch, so isLoad is reset even when filling the grid throws.
            this.frmGatewayTmp.isLoad = false;

        }
        /// <summary>
        /// Click handler for the property mode: it highlights only the sender, clears the grid, and
        /// adds one row per object ID of the selected type; exceptions are swallowed.
        /// </summary>
        public void temp_ItemClickEvent2(object sender, MouseEventArgs e)
        {
            try
            {
                this.Dgv.Rows.Clear();
                for (int i = 0; i < pnlView.Controls.Count; i++)
                {
                    if (pnlView.Controls[i] is userTypeName)
                    {
                        (pnlView.Controls[i] as userTypeName).setNormalColor();
                        (pnlView.Controls[i] as userTypeName).isClicked = false;
                    }
                }

                (sender as userTypeName).isClicked = true;
                (sender as userTypeName).setYellowColor();
                int enumTemp = (sender as userTypeName).EnumValue;
                // Removing while stepping forward skips the control that shifts into the removed
                // slot, so passes repeat. They stop once two or fewer child controls remain, or
                // when a pass removes nothing.
                while (this.Dgv.Controls.Count > 2)
                {
                    int countBefore = this.Dgv.Controls.Count;
                    for (int temp = 0; temp < this.Dgv.Controls.Count; temp++)
                    {
                        // Only child controls of the grid whose Name contains "Control" are
                        // removed; the other child controls are kept.
                        if (Dgv.Controls[temp].Name.Contains("Control"))
                        {
                            Dgv.Controls.Remove(Dgv.Controls[temp]);
                        }
                    }
                    if (this.Dgv.Controls.Count == countBefore)
                        break;
                }

                // Tag keeps the selected type code on the grid itself.
                this.Dgv.Tag = enumTemp;
                // RowTemplate affects only rows added afterwards, so the height must be set before
                // the loop below adds rows.
                Dgv.RowTemplate.Height = 40;
                // Object IDs already added; the first function found for an ID wins, so if two
                // objects both have ID 4 for this type, only the earlier object's row appears.
                List<int> idTemps = new List<int>();

                if (this.myAdgvceGatewayDevicePropertie != null)
                {

                    for (int tmp = 0; tmp < myAdgvceGatewayDevicePropertie.objects.Count; tmp++)
                    {
                        if (myAdgvceGatewayDevicePropertie.objects[tmp].function != null && myAdgvceGatewayDevicePropertie.objects[tmp].function.Count > 0)
                        {
                            for (int i = 0; i < myAdgvceGatewayDevicePropertie.objects[tmp].function.Count; i++)
                            {
                                if (myAdgvceGatewayDevicePropertie.objects[tmp].function[i].bytObjectType == enumTemp)
                                {
                                    if (!idTemps.Contains(myAdgvceGatewayDevicePropertie.objects[tmp].function[i].intObjectID))
                                    {
                                        string name = AdvanceGateway.getPropertieString(enumTemp, myAdgvceGatewayDevicePropertie.objects[tmp].function[i].bytObjectPropertie);

                                        string id = myAdgvceGatewayDevicePropertie.objects[tmp].function[i].intObjectID.ToString();

                                        // The cell order must match the columns of Dgv: an
                                        // unchecked box, ID, a blank cell, object name, type code,
                                        // property byte, object index as text, a blank cell and
                                        // the UID.
                                        object[] obj = { false, id, "", myAdgvceGatewayDevicePropertie.objects[tmp].name, enumTemp, myAdgvceGatewayDevicePropertie.objects[tmp].function[i].bytObjectPropertie, tmp.ToString(), "", myAdgvceGatewayDevicePropertie.strUID };
                                        this.Dgv.Rows.Add(obj);
                                        idTemps.Add(myAdgvceGatewayDevicePropertie.objects[tmp].function[i].intObjectID);

                                    }
                                }

                            }

                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps every button 10 pixels narrower than the panel, which matches the 5-pixel Left
        /// offset on both sides.
        /// </summary>
        private void pnlView_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (pnlView.Controls.Count > 0)
                {
                    for (int i = 0; i < pnlView.Controls.Count; i++)
                    {
                        pnlView.Controls[i].Width = pnlView.Width - 10;
                    }

                }
            }
            catch
            {

            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlView
            // 
            this.pnlView.AutoScroll = true;
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(0, 0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(189, 406);
            this.pnlView.TabIndex = 0;
            this.pnlView.SizeChanged += new System.EventHandler(this.pnlView_SizeChanged);
            // 
            // TypeListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlView);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "TypeListView";
            this.Size = new System.Drawing.Size(189, 406);
            this.Load += new System.EventHandler(this.TypeListView_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the components container if it exists, then the base control, which also
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Packet fields for consumers outside RowSocket; inside RowSocket, the name resolves to the
    /// nested class with the same fields.
    /// </summary>
    public class PacketArrivedEventArgs
    {
        public uint HeaderLength;
        public String Protocol;
        public String IPVersion;
        public String DestinationAddress;
        public String OriginationPort;
        public String DestinationPort;
        public uint PacketLength;
        public uint MessageLength;
        public byte[] ReceiveBuffer;
        public byte[] IPHeaderBuffer;
        public String OriginationAddress;
        public byte[] MessageBuffer;
    }

    /// <summary>
    /// Receives IPv4 packets on a raw socket bound to one local address and raises OnPacketArrival
    /// with each decoded packet.
    /// </summary>
    public class RowSocket
    {
        /// <summary>
        /// Overlays the first 20 bytes of a received buffer; multi-byte fields are read in machine
        /// byte order without conversion.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]

        public struct IPHeader    // 20 bytes
        {
            [FieldOffset(0)]
            public byte ip_verlen;        // IP version and header length (4 bits each)
            [FieldOffset(1)]
            public byte ip_tos;           // Type of service
            [FieldOffset(2)]
            public ushort ip_totallength; // Total packet length
            [FieldOffset(4)]
            public ushort ip_id;          // Unique identifier
            [FieldOffset(6)]
            public ushort ip_offset;      // Fragment offset field
            [FieldOffset(8)]
            public byte ip_ttl;           // Time to live
            [FieldOffset(9)]
            public byte ip_protocol;      // Protocol(TCP, UDP etc)
            [FieldOffset(10)]
            public ushort ip_checksum;    // IP checksum
            [FieldOffset(12)]
            public uint ip_srcaddr;       // Source address
            [FieldOffset(16)]
            public uint ip_destaddr;      // Destination address
        };

        /// <summary>
        /// Raw socket created by CreateAndBindSocket; it stays null if Socket creation throws.
        /// </summary>
        private Socket socket = null;
        /// <summary>
        /// Set when the receive-all IOControl fails; it is exposed through ErrorOccurred.
        /// </summary>
        bool error_occurred;
        /// <summary>
        /// Control code passed to IOControl so that the raw socket receives all IP packets on the
        /// bound interface.
        /// </summary>
        private const int SIO_RCVALL = -1744830463;

        /// <summary>
        /// Checked after each receive, both in CallReceive and in the synchronous loop; clearing it
        /// stops further re-arming.
        /// </summary>
        public bool KeepRunning;
        /// <summary>
        /// Backing delegate for OnPacketArrival; Receive invokes it directly.
        /// </summary>
        private PacketArrivedEventHandler atf;

        /// <summary>
        /// Set when socket setup throws; Run then starts receives on the CsConst.mySends sockets
        /// instead of the raw socket.
        /// </summary>
        public bool isExpection = false;
        public event PacketArrivedEventHandler OnPacketArrival
        {
            add
            {
                // Lock-free update: it combines with the value read, swaps only if atf still holds
                // that value, and otherwise retries with the newer value, so concurrent
                // subscribers are not lost.
                PacketArrivedEventHandler arrivedEventHandler = this.atf;
                PacketArrivedEventHandler arrivedEventHandler2;
                do
                {
                    arrivedEventHandler2 = arrivedEventHandler;
                    PacketArrivedEventHandler value2 = (PacketArrivedEventHandler)Delegate.Combine(arrivedEventHandler2, value);
                    arrivedEventHandler = Interlocked.CompareExchange<PacketArrivedEventHandler>(ref this.atf, value2, arrivedEventHandler2);
                }
                while ((object)arrivedEventHandler != (object)arrivedEventHandler2);
            }
            remove
            {
                // Same compare-and-swap retry as add, but removes the handler.
                PacketArrivedEventHandler arrivedEventHandler = this.atf;
                PacketArrivedEventHandler arrivedEventHandler2;
                do
                {
                    arrivedEventHandler2 = arrivedEventHandler;
                    PacketArrivedEventHandler value2 = (PacketArrivedEventHandler)Delegate.Remove(arrivedEventHandler2, value);
                    arrivedEventHandler = Interlocked.CompareExchange<PacketArrivedEventHandler>(ref this.atf, value2, arrivedEventHandler2);
                }
                while ((object)arrivedEventHandler != (object)arrivedEventHandler2);
            }
        }

        public RowSocket()
        {
            this.error_occurred = false;
            // The length field is static, so every new instance resets the shared value to 4096
            // before sizing its own buffer.
            len_receive_buf = 4096;
            this.receive_buf_bytes = new byte[RowSocket.len_receive_buf];

            this.KeepRunning = true;
        }

        /// <summary>
        /// Opens a raw IPv4 socket on the given local address, joins a multicast group and enables
        /// receive-all; it must run before Run.
        /// </summary>
        public void CreateAndBindSocket(string ip)
        {
            try
            {
                // A raw socket of protocol IP delivers whole IP packets with their headers, which
                // Receive expects to start at offset 0.
                this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP);

                //bind to local IP
                this.socket.Bind(new IPEndPoint(IPAddress.Parse(ip), 0));
                // IPAddress.Parse throws on a malformed ip, which lands in the catch and sets
                // isExpection.
                this.socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse("224.0.168.188")));
                //set IOControl
                if (!this.SetSocketOption())
                    this.error_occurred = true;
            }
            catch
            {
                // Any failure while creating, binding or joining ends up here, so the socket may
                // exist but be unbound.
                this.isExpection = true;
            }


        }

        /// <summary>
        /// Returns true only if the option calls succeed and every output byte of the IOControl is
        /// zero.
        /// </summary>
        private bool SetSocketOption()
        {
            bool ret = true;

            try
            {
                this.socket.SetSocketOption(
                    SocketOptionLevel.IP,			// applies only to IP packets
                    SocketOptionName.AcceptConnection,   // option name
                    1);							// option value

                // The input is the 32-bit value 1 in little-endian order, which turns the option
                // on.
                byte[] byTrue = new byte[4] { 01, 00, 00, 00 };
                byte[] byOut = new byte[4];
                int ret_code = this.socket.IOControl(
                    SIO_RCVALL,     // equals 2550136833,
                    byTrue,
                    byOut);

                // The IOControl return value is replaced by the sum of the output bytes, so any
                // nonzero byte counts as failure.
                ret_code = byOut[0] + byOut[1] + byOut[2] + byOut[3];
                if (ret_code != 0)    // ret_code is 0 if successful
                    ret = false;
            }
            catch (SocketException)
            {
                ret = false;
            }

            return ret;
        }

        public bool ErrorOccurred { get { return this.error_occurred; } }

        //
        //Parse the packet
        //

        public class PacketArrivedEventArgs
        {
            public uint HeaderLength;
            public String Protocol;
            public String IPVersion;
            public String DestinationAddress;
            public String OriginationPort;
            public String DestinationPort;
            public uint PacketLength;
            public uint MessageLength;
            public byte[] ReceiveBuffer;
            public byte[] IPHeaderBuffer;
            public String OriginationAddress;
            public byte[] MessageBuffer;
        }
        /// <summary>
        /// Decodes one received IPv4 packet of len bytes from buf and passes the result to the
        /// handlers; too-short or inconsistent packets are dropped without an event.
        /// </summary>
        private unsafe void Receive(byte[] buf, int len)
        {
            byte test = 0;
            uint ip_ver = 0;
            uint srcaddr = 0;
            uint destaddr = 0;
            Int16 sourceport = 0;
            Int16 destinationport = 0;
            IPAddress ipAddr;

            // At least a 20-byte base header must be present, and len cannot exceed the buffer.
            if (buf == null || len < 20 || len > buf.Length)
                return;
            // The low nibble counts 32-bit words: a first byte of 0x45 gives 5 << 2 = 20 bytes,
            // and the largest possible value is 15 << 2 = 60.
            uint declaredHeaderLength = (uint)((buf[0] & 0xF) << 2);
            if (declaredHeaderLength < 20 || declaredHeaderLength > (uint)len)
                return;

            PacketArrivedEventArgs PacketArrivedArgs = new PacketArrivedEventArgs();	//new object to store packet information

            // Pins the array so the garbage collector cannot move it while the pointers below are
            // in use.
            fixed (byte* fixedBuf = buf)	//fixed statement to set a pointer to a pinned array
            {
                IPHeader* head = (IPHeader*)fixedBuf;

                //Total length of the header = last 4 bits * 4
                PacketArrivedArgs.HeaderLength = (uint)((head->ip_verlen & 0xF) << 2);
                test = head->ip_protocol;	// 8-bit protocol field

                // Maps the protocol numbers of ICMP, IGMP, TCP and UDP; any other value is
                // reported as "UNKNOWN".
                switch (test)
                {
                    case 1: PacketArrivedArgs.Protocol = "ICMP"; break;
                    case 2: PacketArrivedArgs.Protocol = "IGMP"; break;
                    case 6: PacketArrivedArgs.Protocol = "TCP"; break;
                    case 17: PacketArrivedArgs.Protocol = "UDP"; break;
                    default: PacketArrivedArgs.Protocol = "UNKNOWN"; break;
                }

                // First four bits = IP version
                ip_ver = (uint)((head->ip_verlen & 0xF0) >> 4);
                PacketArrivedArgs.IPVersion = ip_ver.ToString();

                // Next 32 bits = source IP address 
                srcaddr = (uint)head->ip_srcaddr;

                // Next 32 bits = dest IP address 
                destaddr = (uint)head->ip_destaddr;

                //Source IP Address
                ipAddr = new IPAddress(srcaddr);
                PacketArrivedArgs.OriginationAddress = ipAddr.ToString();

                //Destination IP Address
                ipAddr = new IPAddress(destaddr);
                PacketArrivedArgs.DestinationAddress = ipAddr.ToString();

                // Ports are read from the first four bytes after the header regardless of
                // Protocol; if fewer than four bytes follow the header, both stay 0.
                if ((uint)len >= PacketArrivedArgs.HeaderLength + 4)
                {
                    // next 16 bits = source port number 
                    sourceport = *(Int16*)(fixedBuf + PacketArrivedArgs.HeaderLength);

                    // next 16 bits = destination port number 
                    destinationport = *(Int16*)(fixedBuf + PacketArrivedArgs.HeaderLength + 2);
                }

                // Converts the 16-bit values from network byte order before formatting them as
                // text.
                PacketArrivedArgs.OriginationPort = IPAddress.NetworkToHostOrder((Int16)sourceport).ToString();
                PacketArrivedArgs.DestinationPort = IPAddress.NetworkToHostOrder((Int16)destinationport).ToString();

                //Store packet information
                PacketArrivedArgs.PacketLength = (uint)len;
                // The checks above make HeaderLength at most len, so this subtraction cannot wrap
                // below zero.
                PacketArrivedArgs.MessageLength = PacketArrivedArgs.PacketLength - PacketArrivedArgs.HeaderLength;
                // This is the shared receive buffer, which the next receive writes over;
                // IPHeaderBuffer and MessageBuffer below are separate copies.
                PacketArrivedArgs.ReceiveBuffer = buf;

                //Copy Information into IP Header Buffer Array
                PacketArrivedArgs.IPHeaderBuffer = new byte[PacketArrivedArgs.HeaderLength];
                Array.Copy(buf, 0, PacketArrivedArgs.IPHeaderBuffer, 0, (Int32)PacketArrivedArgs.HeaderLength);

                //Copy All message into Message Buffer
                PacketArrivedArgs.MessageBuffer = new byte[PacketArrivedArgs.MessageLength];
                Array.Copy(buf, (Int32)PacketArrivedArgs.HeaderLength, PacketArrivedArgs.MessageBuffer, 0, (Int32)PacketArrivedArgs.MessageLength);
            }
            // The handlers run on whichever thread completed the receive.
            if (atf != null)
                atf(this, PacketArrivedArgs); //=OnPacketArrival

        }

        /// <summary>
        /// Inside RowSocket, PacketArrivedEventArgs resolves to the nested class, so handlers get
        /// that type.
        /// </summary>
        public delegate void PacketArrivedEventHandler(object sender, PacketArrivedEventArgs e);

        /// <summary>
        /// Static, so it is shared by all RowSocket instances.
        /// </summary>
        private static int len_receive_buf; //length of the received data
        private byte[] receive_buf_bytes;

        /// <summary>
        /// Starts one asynchronous receive; CallReceive calls Run again to keep receiving, and
        /// errors here are only written to debug output.
        /// </summary>
        public void Run()
        {
            try
            {
                if (isExpection)
                {
                    // Placeholder remote endpoint required by BeginReceiveFrom; it is replaced
                    // with the sender's address when the receive completes.
                    EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    //Receive data from sender when set data
                    CsConst.mySends.hjSocket.BeginReceiveFrom(CsConst.mySends.asyncRevBuf, 0, CsConst.mySends.asyncRevBuf.Length, SocketFlags.None, ref ep, new AsyncCallback(CsConst.mySends.OnRecvCallback), "udp");
                    // The hotel UDP socket is created and bound to the local IP only once; later
                    // calls reuse it.
                    if (CsConst.mySends.HotelSocket == null)
                    {
                        CsConst.mySends.HotelSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                        EndPoint ep1 = new IPEndPoint(IPAddress.Parse(CsConst.myLocalIP), HDLUDP.HotelUDPPort);
                        CsConst.mySends.HotelSocket.Bind(ep1);
                    }
                    CsConst.mySends.HotelSocket.BeginReceiveFrom(CsConst.mySends.HotelasyncRevBuf, 0, CsConst.mySends.HotelasyncRevBuf.Length, SocketFlags.None, ref ep, new AsyncCallback(CsConst.mySends.HotelOnRecvCallback), "udp");
                }
                else
                {
                    // Reads up to len_receive_buf bytes into the shared buffer; the data is
                    // handled in CallReceive.
                    IAsyncResult ar = this.socket.BeginReceive(receive_buf_bytes, 0, len_receive_buf, SocketFlags.None,
                        new AsyncCallback(CallReceive), this);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Synchronous alternative to Run: it blocks in socket.Receive and decodes packets until
        /// KeepRunning is false, and any exception silently ends the loop.
        /// </summary>
        private void calculationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {

                while (KeepRunning)
                {
                    int count = socket.Receive(receive_buf_bytes);
                    Receive(receive_buf_bytes, count);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Completes one receive, decodes it, and re-arms through Run while KeepRunning is true,
        /// even after an exception.
        /// </summary>
        void CallReceive(IAsyncResult ar)
        {

            try
            {
                // EndReceive returns the number of bytes received; Receive ignores counts under
                // 20.
                int count = this.socket.EndReceive(ar);
                Receive(receive_buf_bytes, count);
                if (KeepRunning)
                    Run();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                if (KeepRunning)
                    Run();
            }
        }
        /// <summary>
        /// Shuts down both directions and closes the raw socket if one was created; KeepRunning is
        /// not changed here.
        /// </summary>
        public void Close()
        {
            if (this.socket != null)
            {
                this.socket.Shutdown(SocketShutdown.Both);
                this.socket.Close();
            }
        }
    }


}
