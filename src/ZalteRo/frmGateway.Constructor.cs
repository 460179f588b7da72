/*
 * Builds the gateway form by running the designer-generated control layout and event wiring.
 */
using System.Windows.Forms;
using ZalteRo.Properties;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        public frmGateway()
        {
            InitializeComponent();
        }
    }
}
