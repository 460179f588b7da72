namespace ZalteRo
{
    public partial class frmThirdApp
    {
        /// <summary>Columns of dgvListA (ID, Subnet ID, Device ID, Type, Param1..Param4).</summary>
        private enum dgvColumnNName
        {
            ID = 0,
            Sub = 1,
            Dev = 2,
            Type = 3,
            NoControKey = 4,
            irControlStatus = 5,
            IRControlDefaultValue = 6,
            measured = 7,
        }
    }
}
