/*
 * Declares five private nested void delegate types in the partial form class, each taking one
 * argument: an object array, UserLogicInput, UserTime2, UserTime3 or tsButton.
 */
using System.Windows.Forms;
using System.Timers;
using System.Data.SqlClient;
using System.ServiceModel;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using System.Management;

namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        delegate void FlushClient(object[] tmp);
        delegate void FlushClient2(UserLogicInput tmp);
        delegate void FlushClient3(UserTime2 tmp);
        delegate void FlushClient4(UserTime3 tmp);
        delegate void FlushClient5(tsButton tmp);
    }
}
