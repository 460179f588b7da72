/*
 * A DataGridView that shows master-detail rows. Clicking a row-header icon enlarges that row, and
 * RowPostPaint places a hidden UseChildView of detail grids in the space below the row's first
 * line. Data comes either from a DataSet with relations or from lists that the constructor turns
 * into tables and relations. SetMasterControl picks the detail grid by control type. Selection
 * changes filter each detail grid's DataView by the open row's key. The static collapseRow flag is
 * shared by every instance. Click and scroll handlers set it, and the next paint reads and clears
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;

namespace ZalteRo
{
    [ToolboxItem(false)]
    public class UserDatagridview : DataGridView
    {
        private DataSet _cDataset;
        private string _foreignKey;
        private string _primaryKey;
        /// <summary>
        /// RowFilter template with {0} for the current row's primary key value, set by
        /// setParentSource.
        /// </summary>
        private string _filterFormat;
        private controlType EControlType;
        /// <summary>
        /// Indexes of expanded rows; the click handler keeps at most one, so rowCurrent[0] is the
        /// open row.
        /// </summary>
        private List<int> rowCurrent = new List<int>();

        /// <summary>
        /// Static, so all instances, nested grids included, share it; set before a selection or
        /// scroll, cleared by the next RowPostPaint, which then also focuses the panel.
        /// </summary>
        internal static bool collapseRow = false;
        /// <summary>
        /// Pixel sizes: collapsed row height, the cap on an expanded row, the collapsed divider,
        /// and the gap left above and below the child panel.
        /// </summary>
        internal static int rowDefaultHeight = 22;
        internal static int rowExpandedHeight = 400;
        internal static int rowDefaultDivider = 0;
        internal static int rowExpandedDivider = 278;
        internal static int rowDividerMargin = 5;
        internal ImageList RowHeaderIconList;
        /// <summary>
        /// Added to this grid's Controls and shown only while the expanded row is painted.
        /// </summary>
        public UseChildView childView = new UseChildView() { Visible = false };

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Row last expanded here; a nested middle grid reads it through Parent.Parent to grow the
        /// outer row.
        /// </summary>
        public int ExpandRowIndex = 0;

        /// <summary>
        /// Takes an existing data set; its relations decide which detail grid is built.
        /// </summary>
        public UserDatagridview(DataSet cDataset, controlType eControlType)
        {
            SetMasterControl(cDataset, eControlType);
        }

        /// <param name="lstData1">第一個datagrid</param>
        /// <param name="lstData2">第二個datagrid</param>
        /// <param name="dicRelateKey1">1,2對應的私有key鍵值</param>
        public UserDatagridview(object lstData1, object lstData2, object lstData3, Dictionary<string, string> dicRelateKey1, Dictionary<string, string> dicRelateKey2, controlType eControlType)
        {
            // Builds tables T1..T3 and relations "1" and "2" from lists (an empty list gives an
            // empty table); any failure, e.g. a null or non-list argument or a key no table has,
            // leaves an empty set, with which SetMasterControl shows no rows.
            DataSet ds = new DataSet();
            try
            {
                DataTable tb1 = new DataTable();
                tb1 = Fill(lstData1);
                tb1.TableName = "T1";

                DataTable tb2 = Fill(lstData2);
                tb2.TableName = "T2";

                // Each relation uses the dictionary's first key as the parent column and that
                // key's value as the child column, so T1 feeds T2 and T2 feeds T3.
                if (lstData3 != null && dicRelateKey2 != null && dicRelateKey2.Keys.Count > 0)
                {
                    DataTable tb3 = Fill(lstData3);
                    tb3.TableName = "T3";

                    ds.Tables.AddRange(new DataTable[] { tb1, tb2, tb3 });

                    ds.Relations.Add("1", ds.Tables["T1"].Columns[dicRelateKey1.Keys.FirstOrDefault()], ds.Tables["T2"].Columns[dicRelateKey1.Values.FirstOrDefault()]);
                    ds.Relations.Add("2", ds.Tables["T2"].Columns[dicRelateKey2.Keys.FirstOrDefault()], ds.Tables["T3"].Columns[dicRelateKey2.Values.FirstOrDefault()]);
                }
                else
                {
                    ds.Tables.AddRange(new DataTable[] { tb1, tb2 });
                    ds.Relations.Add("1", ds.Tables["T1"].Columns[dicRelateKey1.Keys.FirstOrDefault()], ds.Tables["T2"].Columns[dicRelateKey1.Values.FirstOrDefault()]);
                }
            }
            catch
            {
                ds = new DataSet();
            }

            SetMasterControl(ds, eControlType);
        }

        /// <summary>
        /// this method converts ILIST to datatable and sets table name
        /// </summary>
        private DataTable Fill(object obj)
        {
            // Returns null for non-lists (and null), so the constructor falls back to an empty
            // data set; an empty list gives an empty table with its item type's columns.
            if (!(obj is IList))
            {
                return null;
            }

            IList lst = obj as IList;

            if (lst != null && lst.Count > 0)
            {
                // Columns come from the first item's public instance properties; a Nullable<T>
                // property becomes a column of T, and a null value is stored as DBNull.
                object oFistItem = lst[0];

                //create the table
                DataTable oTable = new DataTable(oFistItem.GetType().Name);

                //create columns
                PropertyInfo[] oProps = oFistItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                DataColumn oDataColumn;
                DataRow oDataRow;

                foreach (object iItem in lst)
                {
                    // Null items give no row.
                    if (iItem == null)
                    {
                        continue;
                    }

                    oDataRow = oTable.NewRow();

                    for (int i = 0, oPropsLength = oProps.Length; i < oPropsLength; i++)
                    {
                        PropertyInfo oProperty = oProps[i];

                        string sName = oProperty.Name;

                        // A column is added once per name, on the first item that has the
                        // property.
                        if (oTable.Columns[sName] == null)
                        {
                            oDataColumn = new DataColumn(sName, Nullable.GetUnderlyingType(oProperty.PropertyType) ?? oProperty.PropertyType);
                            oTable.Columns.Add(oDataColumn);
                        }

                        oDataRow[sName] = oProperty.GetValue(iItem, null) ?? DBNull.Value;
                    }

                    oTable.Rows.Add(oDataRow);
                }

                return oTable;
            }

            // Empty: the columns come from the list's item type (List<T>, T[]), so a relation on
            // it still finds its key; an untyped list gives none and the relation then fails.
            Type oItemType = ListBindingHelper.GetListItemType(lst);
            DataTable oEmptyTable = new DataTable(oItemType.Name);
            foreach (PropertyInfo oProperty in oItemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                oEmptyTable.Columns.Add(oProperty.Name, Nullable.GetUnderlyingType(oProperty.PropertyType) ?? oProperty.PropertyType);
            }
            return oEmptyTable;
        }

        /// <summary>
        /// Hooks the four handlers and loads the header icons: index 0 is drawn for closed rows,
        /// index 1 for the open row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MasterControl_RowHeaderMouseClick);
            this.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MasterControl_RowPostPaint);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MasterControl_Scroll);
            this.SelectionChanged += new System.EventHandler(this.MasterControl_SelectionChanged);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDatagridview));
            this.RowHeaderIconList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RowHeaderIconList
            // 
            this.RowHeaderIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RowHeaderIconList.ImageStream")));
            this.RowHeaderIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.RowHeaderIconList.Images.SetKeyName(0, "expand.png");
            this.RowHeaderIconList.Images.SetKeyName(1, "collapse.png");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebinds to a fresh view of tableName and stores the keys; MasterControl_SelectionChanged
        /// later formats _filterFormat with this grid's primaryKey value to filter the child grids.
        /// </summary>
        public void setParentSource(string tableName, string primarykey, string foreignKey)
        {
            this.DataSource = new DataView(_cDataset.Tables[tableName]);
            userDataGridViewStyle.setGridRowHeader(this, false);
            _foreignKey = foreignKey;
            _primaryKey = primarykey;
            if (_cDataset.Tables[tableName].Columns[primarykey].GetType().ToString() == typeof(int).ToString() ||
                _cDataset.Tables[tableName].Columns[primarykey].GetType().ToString() == typeof(double).ToString() ||
                _cDataset.Tables[tableName].Columns[primarykey].GetType().ToString() == typeof(decimal).ToString())
            {
                // Unquoted form, e.g. ParentId=7 for key 7.
                _filterFormat = foreignKey + "={0}";
            }
            else
            {
                // Quoted form, e.g. ParentId='7', as a text value needs in a RowFilter.
                _filterFormat = foreignKey + "='{0}'";
            }
        }

        private void MasterControl_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The icon sits (22 - 16) / 2 = 3 px in, giving a 16x16 box at (3,3) in the header
                // cell's own coordinates.
                Rectangle PlusBox = new Rectangle(Convert.ToInt32((rowDefaultHeight - 16) / 2d), Convert.ToInt32((rowDefaultHeight - 16) / 2d), 16, 16);

                if (PlusBox.Contains(e.Location))
                {

                    //判斷是否已經打開
                    if (rowCurrent.Contains(e.RowIndex))
                    {
                        rowCurrent.Clear();
                        //collapse current row
                        this.Rows[e.RowIndex].Height = rowDefaultHeight;
                        this.Rows[e.RowIndex].DividerHeight = rowDefaultDivider;
                        this.ClearSelection();
                        collapseRow = true;
                        this.Rows[e.RowIndex].Selected = true;
                    }
                    else
                    {
                        // Only one row stays open: a previously expanded row is collapsed first.
                        if (rowCurrent.Count != 0)
                        {
                            int oldPath = rowCurrent[0];
                            rowCurrent.Clear();
                            //collapse Prevpath row
                            this.Rows[oldPath].Height = rowDefaultHeight;
                            this.Rows[oldPath].DividerHeight = rowDefaultDivider;
                            this.ClearSelection();
                            collapseRow = true;
                            this.Rows[oldPath].Selected = true;
                        }

                        // Recorded before the row is selected, so a SelectionChanged raised by the
                        // selection sees the row as expanded.
                        rowCurrent.Add(e.RowIndex);

                        this.ClearSelection();
                        collapseRow = true;
                        this.Rows[e.RowIndex].Selected = true;
                        ExpandRowIndex = e.RowIndex;
                        // Size follows the first child grid's filtered row count. With 3 rows,
                        // height is 22 * 4 + 66 = 154 and divider is 22 * 3 + 66 = 132. With 20
                        // rows, 22 * 21 + 66 = 528 exceeds 400 and is capped.
                        this.Rows[e.RowIndex].Height = ((rowDefaultHeight * (((DataView)childView.childGrid[0].DataSource).Count + 1)) + 66);
                        this.Rows[e.RowIndex].DividerHeight = ((rowDefaultHeight * ((DataView)childView.childGrid[0].DataSource).Count) + 66);

                        if (this.Rows[e.RowIndex].Height > rowExpandedHeight)
                        {
                            this.Rows[e.RowIndex].Height = rowExpandedHeight;
                            this.Rows[e.RowIndex].DividerHeight = 480;
                        }

                        if (this.EControlType == controlType.middle)//for 調整中間值的row
                        {
                            // Parent is the UseChildView and Parent.Parent the grid hosting it;
                            // without such a host, sizing ends here.
                            if (this.Parent.Parent.GetType() != typeof(UserDatagridview)) return;
                            UserDatagridview parentGrid = (UserDatagridview)this.Parent.Parent;

                            // Grows the outer expanded row to fit this one: with this row at 154
                            // and 4 rows here, it becomes 154 + 22 * 7 = 308.
                            parentGrid.Rows[parentGrid.ExpandRowIndex].Height = (this.Rows[e.RowIndex].Height + (rowDefaultHeight * (this.Rows.Count + 3)));
                            parentGrid.Rows[parentGrid.ExpandRowIndex].DividerHeight = (this.Rows[e.RowIndex].DividerHeight + (rowDefaultHeight * (this.Rows.Count + 3)));

                            if (parentGrid.Rows[parentGrid.ExpandRowIndex].Height > rowExpandedHeight)
                            {
                                parentGrid.Rows[parentGrid.ExpandRowIndex].Height = rowExpandedHeight;
                                parentGrid.Rows[parentGrid.ExpandRowIndex].Height = (480);
                            }
                        }
                    }
                }
                else
                {
                    // A click elsewhere on the header leaves the row unchanged.
                    collapseRow = false;
                }
            }
            catch (Exception ErrMsg)
            {
                System.Diagnostics.Debug.WriteLine(ErrMsg.ToString());
            }
        }

        /// <summary>
        /// Both branches paint the same way; the collapseRow branch also focuses the panel and
        /// clears the flag, so only the first row painted after a click or scroll does that.
        /// </summary>
        private void MasterControl_RowPostPaint(object obj_sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                DataGridView sender = (DataGridView)obj_sender;
                // The same 16x16 box as the click test, offset by the row's bounds.
                Rectangle PlusBox = new Rectangle(Convert.ToInt32(e.RowBounds.X + (rowDefaultHeight - 16) / 2d), Convert.ToInt32(e.RowBounds.Y + (rowDefaultHeight - 16) / 2d), 16, 16);

                if (collapseRow)
                {
                    if (rowCurrent.Contains(e.RowIndex))
                    {
                        // Detail area: the whole row below its first 22 px.
                        Rectangle text = new Rectangle(e.RowBounds.X, e.RowBounds.Y + rowDefaultHeight, e.RowBounds.Width, e.RowBounds.Height - rowDefaultHeight);

                        using (Brush brush = new SolidBrush(Color.FromArgb(164, 169, 143)))
                        {
                            e.Graphics.FillRectangle(brush, text);
                        }

                        using (Pen oPen = new Pen(Color.GhostWhite))
                        {
                            // If the row starts at 0 and RowHeadersWidth is 40, iExtraLine is 20:
                            // a line drops at x+20 to half the area's height, then runs 20 px
                            // right.
                            int iExtraLine = (e.RowBounds.Left + sender.RowHeadersWidth) / 2;

                            Point point0 = new Point(text.X + iExtraLine, text.Y);
                            Point point1 = new Point(text.X + iExtraLine, text.Y + text.Height / 2);

                            e.Graphics.DrawLine(oPen, point0, point1);
                            e.Graphics.DrawLine(oPen, point1, new Point(point1.X + iExtraLine, point1.Y));
                        }

                        // Divider spans the whole detail area; the panel is that minus 5 px above
                        // and below, e.g. 132 - 10 = 122.
                        sender.Rows[e.RowIndex].DividerHeight = sender.Rows[e.RowIndex].Height - rowDefaultHeight;
                        e.Graphics.DrawImage(RowHeaderIconList.Images[1], PlusBox);
                        // Placed right of the row headers and 5 px below the row's first line.
                        childView.Location = new Point(e.RowBounds.Left + sender.RowHeadersWidth, e.RowBounds.Top + rowDefaultHeight + rowDividerMargin);
                        childView.Width = e.RowBounds.Right - sender.RowHeadersWidth;
                        childView.Height = Convert.ToInt32(sender.Rows[e.RowIndex].DividerHeight - (rowDividerMargin + rowDividerMargin));
                        childView.Visible = true;
                        childView.Focus();
                    }
                    else
                    {
                        // Rows that are not expanded hide the shared panel and draw the expand
                        // icon.
                        childView.Visible = false;
                        e.Graphics.DrawImage(RowHeaderIconList.Images[0], PlusBox);
                    }
                    collapseRow = false;
                }
                else
                {
                    if (rowCurrent.Contains(e.RowIndex))
                    {
                        Rectangle text = new Rectangle(e.RowBounds.X, e.RowBounds.Y + rowDefaultHeight, e.RowBounds.Width, e.RowBounds.Height - rowDefaultHeight);

                        using (Brush brush = new SolidBrush(Color.FromArgb(164, 169, 143)))
                        {
                            e.Graphics.FillRectangle(brush, text);
                        }

                        using (Pen oPen = new Pen(Color.GhostWhite))
                        {
                            int iExtraLine = (e.RowBounds.Left + sender.RowHeadersWidth) / 2;

                            Point point0 = new Point(text.X + iExtraLine, text.Y);
                            Point point1 = new Point(text.X + iExtraLine, text.Y + text.Height / 2);

                            e.Graphics.DrawLine(oPen, point0, point1);
                            e.Graphics.DrawLine(oPen, point1, new Point(point1.X + iExtraLine, point1.Y));
                        }

                        sender.Rows[e.RowIndex].DividerHeight = sender.Rows[e.RowIndex].Height - rowDefaultHeight;
                        e.Graphics.DrawImage(RowHeaderIconList.Images[1], PlusBox);
                        childView.Location = new Point(e.RowBounds.Left + sender.RowHeadersWidth, e.RowBounds.Top + rowDefaultHeight + 5);
                        childView.Width = e.RowBounds.Right - sender.RowHeadersWidth;
                        childView.Height = Convert.ToInt32(sender.Rows[e.RowIndex].DividerHeight - 10);
                        childView.Visible = true;
                    }
                    else
                    {
                        childView.Visible = false;
                        e.Graphics.DrawImage(RowHeaderIconList.Images[0], PlusBox);
                    }
                }
                // Row-header numbering is drawn after the icon.
                userDataGridViewStyle.rowPostPaint_HeaderCount(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reselects the expanded row with collapseRow set, so the next paint moves the panel to
        /// the row's new position.
        /// </summary>
        private void MasterControl_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (rowCurrent.Count != 0)
                {
                    collapseRow = true;
                    this.ClearSelection();
                    this.Rows[rowCurrent[0]].Selected = true;
                }
            }
            catch
            {
            }
        }

        private void MasterControl_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.RowCount != 0)
                {
                    // Filters only while the current row is the open one: with template
                    // ParentId='{0}' and key 7, each child view gets RowFilter ParentId='7'.
                    if (rowCurrent.Contains(this.CurrentRow.Index))
                    {
                        foreach (DataGridView oGrid in childView.childGrid)
                        {
                            ((DataView)oGrid.DataSource).RowFilter = string.Format(_filterFormat, this[_primaryKey, this.CurrentRow.Index].Value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by both constructors: the panel joins Controls before the handlers are hooked,
        /// and the grid and panel share the data set.
        /// </summary>
        private void SetMasterControl(DataSet cDataset, controlType eControlType)
        {
            this.Controls.Add(childView);
            InitializeComponent();

            _cDataset = cDataset;
            childView._cDataset = cDataset;

            userDataGridViewStyle.applyGridTheme(this);
            this.Dock = DockStyle.Fill;
            EControlType = eControlType;
            this.AllowUserToAddRows = false;

            //判斷式如果沒有子集 return
            if (cDataset.Relations.Count <= 0) return;
            DataRelation oDataRelation;
            // An outside grid nests a middle UserDatagridview over the parent table of
            // Relations[1], keyed by that relation to filter its own children.
            if (eControlType == controlType.outside)
            {
                oDataRelation = cDataset.Relations[1];
                //記住!!!在自訂義中先做好子的datagrid的buffer，再做父的datagrid的buffer!!!!!!!!!
                childView.Add(oDataRelation.ParentTable.TableName, oDataRelation.ParentColumns[0].ColumnName, oDataRelation.ChildColumns[0].ColumnName);
            }
            else if (eControlType == controlType.middle)
            {
                // A middle grid shows the last relation's child table in a plain grid.
                oDataRelation = cDataset.Relations[cDataset.Relations.Count - 1];
                childView.Add2(oDataRelation.ChildTable.TableName);
            }
            // This grid's rows and filter keys come from Relations[0]; its child column names the
            // column the detail grid's view is filtered on.
            oDataRelation = cDataset.Relations[0];
            setParentSource(oDataRelation.ParentTable.TableName, oDataRelation.ParentColumns[0].ColumnName, oDataRelation.ChildColumns[0].ColumnName);
        }

        private void SetControl(UserDatagridview oGrid)
        {
            oGrid.childView.RemoveControl();
        }
    }
}
