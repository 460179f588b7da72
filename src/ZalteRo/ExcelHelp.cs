/*
 * Moves data between NPOI spreadsheets and DataTables, and builds DataTables from object rows,
 * grid views or object lists by reflection. Export chooses an XSSF or HSSF workbook from the file
 * extension and writes a header row and then text cells. It sizes each column from the longest
 * UTF-8 byte length, serializes the whole workbook to memory, and then replaces the target file.
 * The multi-table export can merge cell ranges taken from the shared CsConst.bytAryTmp, indexed by
 * sheet position, so that array must match the table order before a call with merging on. Import
 * reads the first .xls sheet into lettered columns, or every sheet of either format through
 * GetSheetDataTable. Many methods catch exceptions and return false, null or a partly filled
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Diagnostics;


namespace ZalteRo
{
    public class ExcelHelp
    {
        #region 导出Excel

        /// <summary>
        ///将DataTable导出到excel中
        /// </summary>
        public static bool StreamExport(DataTable dt, string fileName, string savePath)
        {
            // Extension matching ignores case through ToLower, so "R.XLSX" builds an .xlsx
            // workbook; any extension other than .xlsx or .xls returns false before the file is
            // touched.
            try
            {
                IWorkbook workbook;
                // The folder and file name are joined with a single backslash, e.g. "C:\out" and
                // "r.xls" give "C:\out\r.xls".
                string excelPath = savePath + "\\" + fileName;
                string fileExt = Path.GetExtension(excelPath).ToLower();

                if (fileExt == ".xlsx")
                {

                    workbook = new XSSFWorkbook();
                }
                else if (fileExt == ".xls")
                {

                    workbook = new HSSFWorkbook();

                }
                else
                {
                    workbook = null;
                }

                if (workbook == null)
                {
                    return false;
                }


                // A table with an empty or null TableName gets a fixed sheet name; otherwise the
                // table name is used unchanged.
                ISheet sheet = string.IsNullOrEmpty(dt.TableName) ? workbook.CreateSheet("shee1") : workbook.CreateSheet(dt.TableName);
                // Row 0 holds the column names, so data row i of the table goes to sheet row i +
                // 1.
                IRow rowheader = sheet.CreateRow(0);

                //创建列头
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    ICell cell = rowheader.CreateCell(i);
                    cell.SetCellValue(dt.Columns[i].ColumnName);
                }

                //写数据
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    IRow rowtmp = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
              
                        ICell cell = rowtmp.CreateCell(j);
           
                        // Every value is written as its ToString text, so numbers and dates become
                        // text cells and a DBNull becomes an empty string.
                        cell.SetCellValue(dt.Rows[i][j].ToString());
                    }
                }
                //列宽自适应
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // NPOI column widths are in 1/256 of a character, so dividing gives a
                    // character count; the loop below only ever widens from the sheet's default.
                    int width = sheet.GetColumnWidth(i) / 256;
                
                    // Starts at sheet row 1, so header text does not count toward the width; every
                    // row and cell read here was created above, so none is null.
                    for (int j = 1; j <= sheet.LastRowNum; j++)
                    {
                        IRow row = sheet.GetRow(j);
                        ICell cell = row.GetCell(i);
                        // Counts UTF-8 bytes, not characters, so a CJK character adds 3: "AB中"
                        // measures 5 and asks for a width of at least 6.
                        int length = Encoding.UTF8.GetBytes(cell.ToString()).Length;//每行中的字符串长度
         
                        if (width < length + 1)
                        {
                            width = length + 1;
                        }
                    }
                 
                    // Capped at 255 characters, e.g. a measured width of 300 is set as 255 * 256 =
                    // 65280 units.
                    sheet.SetColumnWidth(i, Math.Min(width, 255) * 256);
                }

                // The workbook is fully serialized before the old file is removed, so an error
                // while writing the workbook leaves an existing file as it was.
                MemoryStream ms = new MemoryStream();
                workbook.Write(ms);
                byte[] data = ms.ToArray();

                if (File.Exists(excelPath)) File.Delete(excelPath);
                using (FileStream fs = new FileStream(excelPath, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }

            }
            catch { return false; }

            // False is returned for an unknown extension or when an exception is caught above.
            return true;
        }

        /// <summary>
        /// Same export with merging turned off.
        /// </summary>
        public static bool StreamExport(DataTable[] dtAry , string fileName, string savePath)
        {
            return StreamExport(dtAry, fileName, savePath, false);
        }

        /// <summary>
        /// Each table becomes one sheet in array order; on any exception the error is logged and
        /// false is returned, possibly after the file has already been deleted.
        /// </summary>
        public static bool StreamExport(DataTable[] dtAry, string fileName, string savePath,bool MergedRegion)
        {
            try
            {

                IWorkbook workbook;
                string excelPath = savePath + "\\" + fileName;
                string fileExt = Path.GetExtension(excelPath).ToLower();

                if (fileExt == ".xlsx")
                {

                    workbook = new XSSFWorkbook();
                }
                else if (fileExt == ".xls")
                {

                    workbook = new HSSFWorkbook();

                }
                else
                {
                    workbook = null;
                }

                if (workbook == null)
                {
                    return false;
                }

                // sheetnum is 1-based; it names unnamed sheets "sheet1", "sheet2", ... by position
                // and selects CsConst.bytAryTmp[sheetnum - 1], and it advances for every table,
                // named or not.
                int sheetnum = 1;
                foreach(DataTable dt in dtAry)
                {

                    ISheet sheet = string.IsNullOrEmpty(dt.TableName) ? workbook.CreateSheet("sheet" + sheetnum.ToString()) : workbook.CreateSheet(dt.TableName);
                    IRow rowheader = sheet.CreateRow(0);

                    //创建列头
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        ICell cell = rowheader.CreateCell(i);
                        cell.SetCellValue(dt.Columns[i].ColumnName);
                    }

                    //写数据
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        IRow rowtmp = sheet.CreateRow(i + 1);
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {

                            ICell cell = rowtmp.CreateCell(j);

                            cell.SetCellValue(dt.Rows[i][j].ToString());
                        }
                    }
                    // Merging happens only when requested, the table has more than one data row,
                    // and the entry for this sheet is non-null and non-empty; a too-short
                    // bytAryTmp throws and makes the export return false.
                    if (MergedRegion)
                    {
                        if (dt.Rows.Count > 1 && CsConst.bytAryTmp[sheetnum - 1] != null && CsConst.bytAryTmp[sheetnum - 1].Count > 0)
                        {
                            for (int i = 0; i < CsConst.bytAryTmp[sheetnum - 1].Count; i++)
                            {
                                // Each merge entry is read as {firstRow, lastRow, firstCol,
                                // lastCol} in sheet coordinates, where row 0 is the header, e.g.
                                // {1, 3, 0, 0} joins column A over the first three data rows.
                                sheet.AddMergedRegion(new CellRangeAddress(CsConst.bytAryTmp[sheetnum - 1][i][0], CsConst.bytAryTmp[sheetnum - 1][i][1], CsConst.bytAryTmp[sheetnum - 1][i][2], CsConst.bytAryTmp[sheetnum - 1][i][3]));

                                // A new centred style is created for each range and set only on
                                // the range's top-left cell, which is the cell whose value shows
                                // after merging.
                                var style = workbook.CreateCellStyle();
                                style.VerticalAlignment = VerticalAlignment.Center;
                                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;

                                // The top-left row and column must lie inside the written data;
                                // otherwise GetRow or GetCell returns null and the export ends
                                // with false.
                                var c = sheet.GetRow(CsConst.bytAryTmp[sheetnum - 1][i][0]).GetCell(CsConst.bytAryTmp[sheetnum - 1][i][2]);
                                c.CellStyle = style;
                            }
                        }
                    }
                    
                    // Same width fitting as the single-table export, run after merging so merged
                    // text still counts in each column.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        int width = sheet.GetColumnWidth(i) / 256;

                        for (int j = 1; j <= sheet.LastRowNum; j++)
                        {
                            IRow row = sheet.GetRow(j);
                            ICell cell = row.GetCell(i);
                            int length = Encoding.UTF8.GetBytes(cell.ToString()).Length;//每行中的字符串长度

                            if (width < length + 1)
                            {
                                width = length + 1;
                            }
                        }

                        sheet.SetColumnWidth(i, Math.Min(width, 255) * 256);
                    }
                    sheetnum++;
                }

                MemoryStream ms = new MemoryStream();
                workbook.Write(ms);
                byte[] data = ms.ToArray();

                if (File.Exists(excelPath)) File.Delete(excelPath);
                using (FileStream fs = new FileStream(excelPath, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }
                dtAry = null;
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); return false; }

            // As in the single-table export, a failure returns false; it is also written to the
            // debug output.
            return true;
        }


        /// <summary>
        /// Writes content as GB2312 bytes to SavePath\saveName, creating the folder if needed and
        /// replacing any existing file; all errors are silently ignored.
        /// </summary>
        private static void CreateExecl(string saveName, string content, string SavePath)
        {
            try
            {
                if (!Directory.Exists(SavePath)) Directory.CreateDirectory(SavePath);
                string path = SavePath + "\\" + saveName;
               

                // Both branches write the same bytes; the only difference is that an existing file
                // is deleted first.
                if (!System.IO.File.Exists(path))
                {
                    FileStream stream = File.Create(path);
                    byte[] b = System.Text.Encoding.GetEncoding("gb2312").GetBytes(content);
                    stream.Write(b, 0, b.Length);
                    stream.Close();
                }
                else
                {
                    File.Delete(path);
                    FileStream stream =new FileStream(path, FileMode.Create);
                    byte[] b = System.Text.Encoding.GetEncoding("gb2312").GetBytes(content);
                    stream.Write(b, 0, b.Length);
                    stream.Close();
                }
            }
            catch { }
        }

        #region 将对象数组列表转化为 DataTable
        /// <summary>  
        /// 将对象数组列表转化为 DataTable  
        /// </summary>  
        /// <param name="obj">行数据</param>  
        /// <param name="objColumns">列名</param>  
        /// <returns></returns>  
        public static DataTable GetDgvToTable(List<object[]> obj, object[] objColumns)
        {
            // Every column is a string column named by objColumns[i].ToString(); each row needs at
            // least objColumns.Length entries, extra entries are ignored, and a short row throws,
            // is logged, and leaves the rows added so far.
            DataTable dt = new DataTable();
            try
            {
                for (int i = 0; i < objColumns.Length; i++)
                {

                    // A repeated column name makes Columns.Add throw, and the table is returned
                    // with only the earlier columns and no rows.
                    DataColumn dc = new DataColumn(objColumns[i].ToString());

                    dt.Columns.Add(dc);
                }

                for (int i = 0; i < obj.Count; i++)
                {

                    DataRow dr = dt.NewRow();

                    for (int j = 0; j < objColumns.Length; j++)
                    {
                        // Convert.ToString turns a null entry into an empty string rather than
                        // DBNull.
                        dr[j] = Convert.ToString(obj[i][j]);
                    }

                    dt.Rows.Add(dr);

                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return dt;

        }
        #endregion

        #region 将DataGridView转化为 DataTable
        /// <summary>  
        /// 将DataGridView转化为 DataTable  
        /// </summary>  
        /// <param name="dgv">数据源表格</param>  
        /// <returns></returns>  
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            // Only visible columns are copied, in grid column index order; visibleColumns maps
            // table column j back to its grid column index.
            DataTable dt = new DataTable();
            try
            {
                List<int> visibleColumns = new List<int>();
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (dgv.Columns[i].Visible)
                    {
                        DataColumn dc = new DataColumn(dgv.Columns[i].HeaderText.ToString());
                        dt.Columns.Add(dc);
                        visibleColumns.Add(i);
                    }
                }

                // Every grid row is copied, including the blank entry row when the grid shows one,
                // which becomes a row of empty strings.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Null cell values become empty strings through Convert.ToString.
                        dr[j] = Convert.ToString(dgv.Rows[i].Cells[visibleColumns[j]].Value);
                    }

                    dt.Rows.Add(dr);
                }
            }
            catch { }
            return dt;

        }
        #endregion

        /// <summary>  
        /// 将DataTable转换为字符串数组列表  
        /// </summary>  
        /// <param name="dt">DataTable数据源</param>  
        /// <returns>字符串数组列表</returns>  
        public static List<string[]> DataTableToList(DataTable dt)
        {
            // Each row becomes a string array in column order, with DBNull as ""; a null table
            // throws inside the try and gives an empty list.
            List<string[]> list = new List<string[]>();
            try
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string[] tmpStr = new String[dt.Columns.Count];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // A DBNull value gives "" through ToString.
                        tmpStr[j] = dr[j].ToString();
                    }
                    list.Add(tmpStr);
                }
            }
            catch { }
            return list;
        }
        #endregion
        #region 将excel导入到datatable
        /// <summary>
        /// 将excel第一个工作表中的数据导入到DataTable中
        /// </summary>
        /// <param name="filePath">excel文件路径</param>
        /// <returns>返回的DataTable</returns>
        public static DataTable ExcelToDataTable(string filePath)
        {
            // Always parses the file as .xls, whatever its extension, and only the first sheet;
            // row 0 is kept as data, and errors are not caught here.
            DataTable dataTable = new DataTable();

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                ISheet sheet = workbook.GetSheetAt(0);
                //先创建A-E 5列
                for (int i = 0; i < 5; i++)
                {
                    // Columns are named by letter from 65 ('A'), so the table starts with A to E
                    // even for a narrower sheet.
                    dataTable.Columns.Add(Convert.ToChar(65 + i).ToString());
                }

                IEnumerator rows = sheet.GetRowEnumerator();

                // The enumerator yields only rows that exist in the file, so missing rows between
                // them produce no DataRow.
                for (int i = 0; rows.MoveNext(); i++)
                {
                    HSSFRow row = (HSSFRow)rows.Current;
                    // LastCellNum is one past the last cell index, so a row with LastCellNum 7
                    // adds columns "F" and "G"; a row with no cells gives -1 and adds nothing.
                    while (dataTable.Columns.Count < row.LastCellNum)
                    {
                        dataTable.Columns.Add(Convert.ToChar(65 + dataTable.Columns.Count).ToString());
                    }

                    DataRow dataRow = dataTable.NewRow();

                  for (int j = 0; j < row.LastCellNum; j++)
                    {
                        ICell cell = row.GetCell(j);

                        if (cell == null)
                        {
                            // A cell that does not exist is stored as null, while an existing
                            // empty cell gets the "[null]" text below, so the two stay
                            // distinguishable.
                            dataRow[j] = null;
                        }
                        else
                        {
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    dataRow[j] = "[null]";
                                    break;
                                case CellType.Boolean:
                                    dataRow[j] = cell.BooleanCellValue;
                                    break;
                                // Numeric cells are stored as NPOI's default text for the value,
                                // not as a double.
                                case CellType.Numeric:
                                    dataRow[j] = cell.ToString();
                                    break;
                                case CellType.String:
                                    dataRow[j] = cell.StringCellValue;
                                    break;
                                case CellType.Error:
                                    dataRow[j] = cell.ErrorCellValue;
                                    break;
                                // The cached numeric result is tried first; a formula with a text
                                // result throws there and falls back to its string value.
                                case CellType.Formula:
                                    try
                                    {
                                        dataRow[j] = cell.NumericCellValue;
                                    }
                                    catch
                                    {
                                        dataRow[j] = cell.StringCellValue;
                                    }
                                    break;
                                // Any other cell type is stored as "=" followed by its formula
                                // text.
                                default:
                                    dataRow[j] = "=" + cell.CellFormula;
                                    break;
                            }
                        }

                    }
                        dataTable.Rows.Add(dataRow);

                }
            }
            return dataTable;

        }

        /// <summary>  
        /// 导入Excel表格, 第二种方法，将文件读到文件流中，需要引入using System.IO;  
        /// </summary>  
        /// <returns></returns>  
        public static DataSet ExcelToDataSet(string filePath)
        {
            
            // Each sheet becomes a table named after its trimmed sheet name; an extension other
            // than .xlsx or .xls returns an empty DataSet, and any exception returns null.
            FileStream fs = null;
            DataSet DS = new DataSet();
            DataTable DT = new DataTable();
            
            string fileExt = Path.GetExtension(filePath).ToLower();
            string filename = Path.GetFileName(filePath).ToLower();
            try
            {
                ISheet sheet = null;
                int cntsheet = 0;

                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                if (fileExt == ".xlsx")
                {
                    XSSFWorkbook workbook = new XSSFWorkbook(fs);

                    cntsheet = workbook.NumberOfSheets;
                    for (int i = 0; i < cntsheet; i++)
                    {
                        string sheetname = workbook.GetSheetName(i);
                        // The sheet is looked up by the name read at index i.
                        sheet = workbook.GetSheet(sheetname);
                        if (sheet != null)
                        {
                            DT = GetSheetDataTable(sheet);

                            // GetSheetDataTable returns null for a sheet with no usable first row,
                            // such as an empty sheet, and that sheet is skipped.
                            if (DT != null)
                            {
                                DT.TableName = sheetname.Trim();
                                // Two sheet names that are equal after trimming make Add throw, so
                                // the whole call returns null.
                                DS.Tables.Add(DT);
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }

                }
                else if (fileExt == ".xls")
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(fs);
                    cntsheet = workbook.NumberOfSheets;
                    for (int i = 0; i < cntsheet; i++)
                    {
                        string sheetname = workbook.GetSheetName(i);
                        sheet = workbook.GetSheet(sheetname);
                        if (sheet != null)
                        {

                            DT = GetSheetDataTable(sheet);

                            if (DT != null)
                            {
                                DT.TableName = sheetname.Trim();
                                DS.Tables.Add(DT);
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return null;
            }
            if (fs != null) fs.Close();
            return DS;
        }


        /// <summary>
        /// 根据泛型类型集合动态创建DataTable
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="objlist">对象集合</param>
        /// <returns>DataTable</returns>
       public static DataTable Fill<T>(List<T> objlist)
        {
            // Columns come from the public instance properties of the declared type T, with
            // Nullable types unwrapped, e.g. an int? property becomes an Int32 column; the table
            // is named after T.
            if (objlist == null)
            {
                return null;
            }
            Type t = typeof(T);
            System.Reflection.PropertyInfo[] pis = t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            DataTable dt = new DataTable(t.Name);
            try
            {
                #region 依据类创建相应列类型
                // With an empty list the columns are still created, so the caller gets the schema
                // with no rows; otherwise columns are added lazily from the first non-null item.
                if (objlist.Count == 0)
                {
                    for (int j = 0; j < pis.Length; j++)
                    {
                        System.Reflection.PropertyInfo p = pis[j];
                        string columnName = p.Name;
                        if (dt.Columns[columnName] == null)
                        {
                            DataColumn dc = new DataColumn(columnName, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                            dt.Columns.Add(dc);
                        }
                        

                    }
                }
                #endregion

                #region 依据类创建相应行
                foreach (T obj in objlist)
                {
                    // Null items are skipped; if every item is null, the table ends with no
                    // columns and no rows.
                    if (obj == null) continue;
                    DataRow dr = dt.NewRow();

                    for (int j = 0; j < pis.Length; j++)
                    {
                        System.Reflection.PropertyInfo p = pis[j];
                        string columnName = p.Name;
                        if (dt.Columns[columnName] == null)
                        {
                            DataColumn dc = new DataColumn(columnName, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                            dt.Columns.Add(dc);
                        }
                        // Null property values are stored as DBNull; a property that needs index
                        // arguments throws in GetValue, and the table is returned as built so far.
                        dr[columnName] = p.GetValue(obj, null) ?? DBNull.Value;

                    }
                    dt.Rows.Add(dr);
                }
                #endregion
            }

            catch { }
            return dt;
        }


        /// <summary>
        /// 将Excel多行多列的sheet转为DataTable
        /// </summary>
        /// <param name="sheet">Excel表格位置</param>
        /// <returns>返回DataTable</returns>
        private static DataTable GetSheetDataTable(ISheet sheet)
        {
            // Row 0 is treated as a header and skipped; sheet rows 1 to LastRowNum map to table
            // rows 0 onward, with an empty DataRow for each missing row so the positions stay
            // aligned.
            DataTable dataTable = new DataTable();

            string SheetName = sheet.SheetName;
            int rowStart = 1;
            int rowEnd = sheet.LastRowNum;
            int ColCount = 0;//总列数
            IRow FirstRow = sheet.GetRow(0);

            // The column count comes from the widest data row; the header decides it only when no
            // data row has cells, so a header wider than every data row is cut to the data width.
            for (int i = rowStart; i <= rowEnd; i++)//找出最大列数
            {
                IRow tmpRow = sheet.GetRow(i);
                if (tmpRow == null) continue;
                if (ColCount < tmpRow.LastCellNum)
                {
                    ColCount = tmpRow.LastCellNum;
                    FirstRow = tmpRow;
                }

            }
            //创建AZ表列
            try
            {
                // When no row is found, FirstRow is null, the loop throws, and null is returned.
                for (int i = 0; i < FirstRow.LastCellNum; i++)
                {
                    // Columns are lettered from 'A' and have no set type.
                    dataTable.Columns.Add(Convert.ToChar(65 + i).ToString());
                }
            }
            catch { return null; }

            DataRow dataRow;
            for (int j = rowStart; j <= rowEnd; j++)
            {
                IRow row = sheet.GetRow(j);
                dataRow = dataTable.NewRow();
                if (row != null)
                {
                    // Cells are written at their own index from FirstCellNum, so leading empty
                    // cells leave those columns unset.
                    for (int i = row.FirstCellNum; i < row.LastCellNum; i++)
                    {
                        if (row.GetCell(i) != null)//空值则被排除掉
                        {
                            ICell cell = row.GetCell(i);

                            switch (cell.CellType)
                            {
                                // An existing empty cell becomes "", unlike a missing cell, which
                                // stays unset.
                                case CellType.Blank:
                                    dataRow[i] = "";

                                    break;

                                case CellType.Numeric:
                                    // Values in formats 14, 31, 57 and 58 are read as DateTime;
                                    // all other numeric formats as double.
                                    switch (cell.CellStyle.DataFormat)
                                    {
                                        case 14:
                                        case 31:
                                        case 57:
                                        case 58:
                                            dataRow[i] = cell.DateCellValue;
                                            break;
                                        default:
                                            dataRow[i] = cell.NumericCellValue;
                                            break;
                                    }
                                    // Formats 0xb1, 0xb2 and 0xbc replace the value set above with
                                    // text at two decimals, e.g. 3.14159 becomes "3.14".
                                    if (cell.CellStyle.DataFormat == 0xb1 || cell.CellStyle.DataFormat == 0xb2 || cell.CellStyle.DataFormat == 0xbc)
                                    {
                                        dataRow[i] = cell.NumericCellValue.ToString("#0.00");
                                    }
                                    break;

                                case CellType.String:
                                    dataRow[i] = cell.StringCellValue;
                                    break;
                                case CellType.Formula:
                                    // Takes the cached numeric result, or the string result if
                                    // that throws, and leaves the cell unset if both fail.
                                    try
                                    {
                                        dataRow[i] = cell.NumericCellValue;
                                        if (cell.CellStyle.DataFormat == 0xb1 || cell.CellStyle.DataFormat == 0xb2 || cell.CellStyle.DataFormat == 0xbc)
                                        {
                                            dataRow[i] = cell.NumericCellValue.ToString("#0.00");
                                        }
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            dataRow[i] = cell.StringCellValue;
                                        }
                                        catch { }
                                    }
                                    break;
                                // Other types, such as Boolean and Error, are stored as the cell's
                                // text.
                                default:
                                    dataRow[i] = cell.ToString();
                                    break;
                            }
                        }

                    }
                }
                    dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }
        #endregion
    }
}
