/*
 * Holds the account email and password strings; the constructor sets them, and open device windows
 * are matched against them.
 */
using System.Windows.Forms;
using System.ServiceModel;
using ZalteRo;
using Newtonsoft.Json;
namespace ZalteRo
{
    public partial class FrmRENVETOClound : Form
    {
        public string strEmail ;
        public string strMD5Password;
        
    }
}
