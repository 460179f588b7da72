using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The room host form's state: the module it edits, its address and type, the page shown and
    /// the logic entry selected.
    /// </summary>
    public partial class frmHotelMain
    {
        private HotelModule myHotelModule;
        private string mystrName;
        private byte bytSubID;
        private byte bytDevID;
        private int mywdDeviceType;
        private int myintDIndex;
        /// <summary>Page number of the selected tab (1-12), see tabHotel_SelectedIndexChanged.</summary>
        private int MyActivePage;
        /// <summary>Set while the form is filled from the module, so change handlers write nothing back.</summary>
        private bool bIsReading;
        /// <summary>Set during a batch edit of the panel list, so a value is not copied to the other selected rows.</summary>
        private bool isNotSysRows;
        /// <summary>Channel (from 1) dragged from the channel grid.</summary>
        private int iDropChnIndex;
        private int bytCurSelectedLogicID;
        private HotelModule.HotelLogic myHotelLogicTmp;

        /// <summary>Editors of the panel key grid (dgButton), created in code and shown over a cell.</summary>
        private TextBox txtKeyRemark;
        private ComboBox cbKeyType;
        private TimeText txtSeries;

        /// <summary>Load type names by the index the grids use: 1 AC, 2 curtain, 3 fan.</summary>
        private string[] ControlTypeList = new string[] { "Doorbell", "AC", "Curtain", "Fan" };

        /// <summary>Back colours that mark the dry contacts of one group in the key grid.</summary>
        private Color[] colorAry = new Color[] { Color.White, Color.LightBlue, Color.LightGreen, Color.LightPink,
            Color.LightYellow, Color.Lavender, Color.PeachPuff, Color.PaleTurquoise };
    }
}
