using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Opens the settings form of a device by its device type. Every family of devices adds its
    /// own case in its own file (RENVETOSysPF.Dispatch.*.cs) by giving a body to one of the
    /// partial methods below; a family whose forms are not in the build leaves its method without
    /// a body, and the call to it is dropped.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// Device models of the families that have no list of their own in CsConst, kept by device
        /// index so that a device's form opened again shows the same data.
        /// </summary>
        private static Dictionary<int, object> myDeviceModels = new Dictionary<int, object>();

        /// <summary>
        /// Builds the settings form of the device without showing it; the callers show it with
        /// FormShow. strName is "subnet-device\remark". Returns null for a device type no family
        /// form in the build takes.
        /// </summary>
        public static Form OpenRightFormAccordingItsDeviceType(string strName, int intDeviceType, int intDIndex)
        {
            return OpenRightFormAccordingItsDeviceType(strName, intDeviceType, intDIndex, false, false);
        }

        /// <summary>
        /// As the three-argument form. With isNameFromDeviceData (or an empty strName) the name is
        /// taken again from the online list or the offline project data by DIndex, so a renamed
        /// device gives its model the new name; with isShow the form is shown too.
        /// </summary>
        public static Form OpenRightFormAccordingItsDeviceType(string strName, int intDeviceType, int intDIndex, bool isNameFromDeviceData, bool isShow)
        {
            Form frm = null;
            try
            {
                if (isNameFromDeviceData || strName == null || strName == "")
                    strName = GetDeviceNameByDIndex(intDIndex, strName);
                if (strName == null || !strName.Contains("-"))
                    return null;

                if (frm == null) OpenHotelHostForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenHotelACPanelForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenDoorbellForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenVingcardForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenSecurityForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenWirelessReceiverForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenWirelessSensorForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenWindRainSensorForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenMSOUTForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenThirdSensorForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenSH5106BGForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenChuanMingCurtainForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenRollerCurtainForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenDimmerForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenRelayChannelForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenCurtainModuleForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenFloorHeatingForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenMS04Form(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenFanControllerForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenRelayForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenDMXForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenGatewayForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenSixPortGatewayForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenEnergyForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenDigitalElectricMeterForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenIRACCForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenModbusForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenNewBusRCUForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenFourInchPanelForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenEnviroPanelForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenPanelKeysForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenPanelPictureForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenLogicForm(strName, intDeviceType, intDIndex, ref frm);
                if (frm == null) OpenIRModuleForm(strName, intDeviceType, intDIndex, ref frm);

                if (frm != null && isShow)
                    FormShow(frm, strName);
            }
            catch
            {
            }
            return frm;
        }

        static partial void OpenHotelHostForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenHotelACPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenDoorbellForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenVingcardForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenSecurityForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenWirelessReceiverForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenWirelessSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenWindRainSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenMSOUTForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenThirdSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenSH5106BGForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenChuanMingCurtainForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenRollerCurtainForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenRelayForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenDimmerForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenRelayChannelForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenCurtainModuleForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenFloorHeatingForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenMS04Form(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenFanControllerForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenDMXForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenGatewayForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenSixPortGatewayForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenEnergyForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenDigitalElectricMeterForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenIRACCForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenModbusForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenNewBusRCUForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenFourInchPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenEnviroPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenPanelKeysForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenPanelPictureForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenLogicForm(string strName, int intDeviceType, int intDIndex, ref Form frm);
        static partial void OpenIRModuleForm(string strName, int intDeviceType, int intDIndex, ref Form frm);

        /// <summary>
        /// Shows a form built by OpenRightFormAccordingItsDeviceType in a host window, the form in
        /// a panel of it, as the family forms expect: their Save and close closes "the host Form
        /// of the Panel the form sits in". A form that closes itself closes its host; closing the
        /// host closes the form first (and stays open when the form does). If a form of the same
        /// kind is already open for the same device, its host is brought to the front instead and
        /// the new one is dropped.
        /// </summary>
        public static void FormShow(Form frm, string strName)
        {
            if (frm == null) return;
            try
            {
                foreach (Form opened in Application.OpenForms)
                {
                    if (opened != frm && opened.GetType() == frm.GetType() && opened.Text == frm.Text)
                    {
                        frm.Dispose();
                        Form oldHost = opened.TopLevel ? opened : opened.ParentForm;
                        if (oldHost.WindowState == FormWindowState.Minimized)
                            oldHost.WindowState = FormWindowState.Normal;
                        oldHost.Activate();
                        return;
                    }
                }
                if (frm.Text == "")
                    frm.Text = strName;
                Form host = new Form { Text = frm.Text, Icon = frm.Icon, ClientSize = frm.ClientSize, WindowState = frm.WindowState };
                host.StartPosition = FormStartPosition.CenterScreen;
                System.Windows.Forms.Panel pnlHost = new System.Windows.Forms.Panel { Dock = DockStyle.Fill };
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.WindowState = FormWindowState.Normal;
                frm.Dock = DockStyle.Fill;
                pnlHost.Controls.Add(frm);
                host.Controls.Add(pnlHost);
                bool isClosing = false, isFormClosed = false;
                frm.TextChanged += (s, e) => host.Text = frm.Text;
                frm.FormClosed += (s, e) =>
                {
                    isFormClosed = true;
                    if (!isClosing) { isClosing = true; host.Close(); }
                };
                host.FormClosing += (s, e) =>
                {
                    if (isClosing) return;
                    isClosing = true;
                    frm.Close();
                    if (!isFormClosed) { e.Cancel = true; isClosing = false; }
                };
                host.Show();
                frm.Show();   // after its host: Mono raises a child form's Shown (the family forms' first read) before its Load otherwise
            }
            catch
            {
            }
        }

        /// <summary>
        /// "subnet-device\remark" of the device with this index: from the online list, else from
        /// the offline project data; strDefault when neither has it.
        /// </summary>
        private static string GetDeviceNameByDIndex(int intDIndex, string strDefault)
        {
            if (CsConst.myOnlines != null)
            {
                foreach (DevOnLine oDev in CsConst.myOnlines)
                {
                    if (oDev.intDIndex == intDIndex && oDev.DevName != null)
                        return oDev.DevName;
                }
            }
            if (CsConst.myOFFlineData != null)
            {
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    RenvetoDeviceBackupAndRestore tmp = CsConst.myOFFlineData[i];
                    if (tmp.intOFFlineDeviceIndex == intDIndex)
                        return tmp.bytSubnetID.ToString() + "-" + tmp.bytDeviceID.ToString() + "\\" + tmp.strRemark;
                }
            }
            return strDefault;
        }

        /// <summary>
        /// IP the device answered from (online list), "" when unknown.
        /// </summary>
        private static string GetDeviceIPByDIndex(int intDIndex)
        {
            if (CsConst.myOnlines != null)
            {
                foreach (DevOnLine oDev in CsConst.myOnlines)
                {
                    if (oDev.intDIndex == intDIndex && oDev.strIP != null)
                        return oDev.strIP;
                }
            }
            return "";
        }

        /// <summary>
        /// The model of the device with this index from a family list of CsConst; a new one made by
        /// create is added to the list when the list has none.
        /// </summary>
        private static T GetDeviceModel<T>(List<T> myList, int intDIndex, Func<T, int> DIndexOf, Func<T> create) where T : class
        {
            T oModel = myList.FirstOrDefault(x => DIndexOf(x) == intDIndex);
            if (oModel == null)
            {
                oModel = create();
                myList.Add(oModel);
            }
            return oModel;
        }

        /// <summary>
        /// The model of the device with this index for a family without a list in CsConst.
        /// </summary>
        private static T GetDeviceModel<T>(int intDIndex, Func<T> create) where T : class
        {
            T oModel = FindDeviceModel<T>(intDIndex);
            if (oModel != null)
                return oModel;
            T oNew = create();
            myDeviceModels[intDIndex] = oNew;
            return oNew;
        }

        /// <summary>
        /// The model the dispatcher gave the form of the device with this index, for a family
        /// without a list in CsConst; null when no form of it was opened (or the one kept is of
        /// another kind). FrmDownloadShow's family entries of these families find their model
        /// here (the other families: their CsConst list by DIndex, as the dispatcher does), so
        /// the open form and the download dialog act on the same object.
        /// </summary>
        public static T FindDeviceModel<T>(int intDIndex) where T : class
        {
            object oModel;
            if (myDeviceModels.TryGetValue(intDIndex, out oModel))
                return oModel as T;
            return null;
        }
    }
}
