using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Driver list of the advanced gateway (basic page): every driver type, ticked when it is in
    /// AdvanceGateway.driverList. Ticking adds the driver's name to the list and unticking removes
    /// it; the list goes into the gateway's boot file on the next save of the page. buspro is
    /// always in the boot file and cannot be unticked.
    /// </summary>
    public class UserDriverList : UserControl
    {
        private AdvanceGateway myGateway;
        private CheckedListBox clbDrivers = new CheckedListBox();
        private bool isLoading = false;

        public UserDriverList(AdvanceGateway gateway)
        {
            myGateway = gateway;
            clbDrivers.Dock = DockStyle.Fill;
            clbDrivers.CheckOnClick = true;
            isLoading = true;
            foreach (AdvanceGateway.DriverType type in Enum.GetValues(typeof(AdvanceGateway.DriverType)))
            {
                if (type == AdvanceGateway.DriverType.homeServer) continue;
                bool isOn = type == AdvanceGateway.DriverType.buspro || myGateway.driverList.Contains(type.ToString());
                clbDrivers.Items.Add(type.ToString(), isOn);
            }
            isLoading = false;
            clbDrivers.ItemCheck += new ItemCheckEventHandler(clbDrivers_ItemCheck);
            this.Controls.Add(clbDrivers);
        }

        private void clbDrivers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isLoading) return;
            string strName = clbDrivers.Items[e.Index].ToString();
            if (strName == AdvanceGateway.DriverType.buspro.ToString())
            {
                e.NewValue = CheckState.Checked;
                return;
            }
            if (e.NewValue == CheckState.Checked)
            {
                if (!myGateway.driverList.Contains(strName)) myGateway.driverList.Add(strName);
            }
            else
            {
                myGateway.driverList.Remove(strName);
            }
        }
    }
}
