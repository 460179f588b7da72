/*
 * Hosts the detail grids of an expanded row. Add builds a nested UserDatagridview over a parent
 * table and passes it the key names for filtering its own children. Add2 builds a plain grid over
 * a table. Both fill the panel, take the shared theme and header painting, and go into childGrid,
 * which the owning grid filters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZalteRo
{
    [ToolboxItem(false)]
    public class UseChildView : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Must be set before Add or Add2; the owning grid sets it in SetMasterControl.
        /// </summary>
        public DataSet _cDataset;
        public List<DataGridView> childGrid = new List<DataGridView>();


        public void Add(string tableName, string strPrimaryKey, string strForeignKey)
        {
            UserDatagridview oGrid = new UserDatagridview(this._cDataset, controlType.middle);
            oGrid.Dock = DockStyle.Fill;
            oGrid.DataSource = new DataView(_cDataset.Tables[tableName]);
            // Replaces the source and keys the nested grid chose from its own Relations[0] with
            // this relation's.
            oGrid.setParentSource(tableName, strPrimaryKey, strForeignKey);
            this.Controls.Add(oGrid);
            userDataGridViewStyle.applyGridTheme(oGrid);
            userDataGridViewStyle.setGridRowHeader(oGrid, false);
            oGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(userDataGridViewStyle.rowPostPaint_HeaderCount);
            childGrid.Add(oGrid);
        }

        public void Add2(string tableName)
        {
            DataGridView oGrid = new DataGridView();
            oGrid.Dock = DockStyle.Fill;
            oGrid.DataSource = new DataView(_cDataset.Tables[tableName]);

            // No blank new row, so the grid shows only the view's rows.
            oGrid.AllowUserToAddRows = false;

            this.Controls.Add(oGrid);
            userDataGridViewStyle.applyGridTheme(oGrid);
            userDataGridViewStyle.setGridRowHeader(oGrid, false);
            oGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(userDataGridViewStyle.rowPostPaint_HeaderCount);
            childGrid.Add(oGrid);
        }

        public void RemoveControl()
        {
            this.Controls.Remove(childGrid[0]);
            childGrid.Clear();
        }
    }
}
