/*
 * Fills the icon grid for the panel being edited and turns image edits in the icon and background
 * grids into PNG bytes kept in that panel's icon list. A group choice builds one row per icon from
 * PNG files under the program's Icon\FZ folder, each with a fixed device address. Any image the
 * panel already holds for that address is shown in place of the file. Double-click file picks and
 * drops of a PictureBox put a new image into a row once its size matches the row's "W*H" text.
 * Each image change reaches SelectedPanel.myIconInfo by address, except while the isRead flag is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Rebuilds dgvIcon for the group chosen in cbFzIcon. Columns are row number, name from the
        /// INI file, required size as "W*H", image, and address as a decimal string. Any exception
        /// is swallowed, including a missing PNG, so the grid keeps only the rows added before the
        /// failure.
        /// </summary>
        private void cbFzIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both a group and a language must be chosen, because groups 0 to 6 use the
                // language index to pick files and addresses.
                if (cbFzIcon.SelectedIndex < 0) return;
                if (cbLanguage.SelectedIndex < 0) return;

                // The language controls are hidden first and shown again only by the branches for
                // groups 0 to 6, which are the groups that depend on language.
                lbLanguage.Visible = false;
                cbLanguage.Visible = false;
                // Each Icon_n is the start address of one block, found by adding the block sizes
                // one after another. For example, Icon_1 is 2097152, Icon_2 is 2442752 and Icon_3
                // is 2442752 + 142560 = 2585312. Changing one size moves every later block.
                long Icon_1 = 0x200000;
                long Icon_2 = Icon_1 + 345600;
                long Icon_3 = Icon_2 + 15 * 9504;
                long Icon_4 = Icon_3 + 2488320;
                long Icon_5 = Icon_4 + 100 * 16;
                long Icon_6 = Icon_5 + 90944;
                long Icon_7 = Icon_6 + 8242;
                long Icon_8 = Icon_7 + 71456;
                long Icon_9 = Icon_8 + 3900;
                long Icon_10 = Icon_9 + 58464;
                long Icon_11 = Icon_10 + 5236;
                long Icon_12 = Icon_11 + 24354;
                long Icon_13 = Icon_12 + 3224;
                long Icon_14 = Icon_13 + 48800;
                // While the form is loading, the grid is left as it is and only the language
                // controls are hidden.
                if (isRead) return;
                // The grid is cleared, so row numbers come from dgvIcon.RowCount + 1 and restart
                // at 1 for each group.
                dgvIcon.Rows.Clear();
               
                string strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\";
                long iAdd = 0;
                Image myImage=null;
                if (cbFzIcon.SelectedIndex == 0)
                {
                    cbLanguage.Visible = true;
                    lbLanguage.Visible = true;
                    // Every row in group 0 has the same required size. Drops and file picks on
                    // these rows are checked against it.
                    String strText = "80*33";
                    for (int i = 0; i < 9; i++)
                    {
                        // Group 0 keeps three files per icon, one for each language, so the file
                        // number is i * 3 + language. For example, i = 2 with language 1 opens
                        // 7.png.
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + (i * 3 + cbLanguage.SelectedIndex).ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();

                        // The address uses the same index as the file, with a stride of 5280 from
                        // Icon_2. For example, index 7 gives 2442752 + 36960 = 2479712.
                        iAdd = Icon_2 + 5280 * (i * 3 + cbLanguage.SelectedIndex);
                        // If the panel already holds an entry at this address, its stored bytes
                        // replace the image loaded from disk. The first match wins, so the grid
                        // shows what the panel will keep.
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // Icons 0 to 5 are named with INI key 02840 plus the icon number 1 to 6.
                        // Icons 6, 7 and 8 take keys 02841 to 02843.
                        String strText1 = "";
                        if (i < 6)
                            strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02840", "") + "-" + (i + 1).ToString();
                        else if (i == 6)
                            strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02841", "");
                        else if (i == 7)
                            strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02842", "");
                        else if (i == 8)
                            strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02843", "");
                        // Column 4 stores the address as text. Both CellValueChanged handlers and
                        // the background save parse it back with Convert.ToInt64.
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strText1, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                else if (1 <= cbFzIcon.SelectedIndex && cbFzIcon.SelectedIndex <= 6)
                {
                    cbLanguage.Visible = true;
                    lbLanguage.Visible = true;
                    // Groups 1 to 6 share one set of images. Each set has six icons in two
                    // variants (j = 0 and j = 1) for each language.
                    String strText = "120*48";
                    for (int i = 0; i < 6; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            // Every group from 1 to 6 reads files from folder 1, so they all start
                            // from the same pictures. For example, i = 1, j = 1 with language 1
                            // opens 9.png.
                            strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\1\\" + (i * 6 + j + cbLanguage.SelectedIndex * 2).ToString() + ".png";
                            System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            myImage = System.Drawing.Image.FromStream(fs);
                            fs.Close();
                            // The address adds (group - 1) * 36 to the file index and uses a
                            // stride of 11520 from Icon_3. For example, group 2 with file index 9
                            // gives index 45, which is 2585312 + 518400 = 3103712. Each group
                            // therefore has its own 36 slots.
                            iAdd = Icon_3 + 5760 * 2 * (i * 6 + j + cbLanguage.SelectedIndex * 2 + (cbFzIcon.SelectedIndex - 1) * 36);
                            if (SelectedPanel.myIconInfo != null)
                            {
                                for (int n = 0; n < SelectedPanel.myIconInfo.Count; n++)
                                {
                                    if (SelectedPanel.myIconInfo[n].IconAddress == iAdd)
                                    {
                                        System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[n].ImageData);
                                        myImage = System.Drawing.Image.FromStream(ms1);
                                        break;
                                    }
                                }
                            }
                            String strText1 = "";
                            // The row name is key 02840, then the icon number, then the text from
                            // key 00034 for j = 0 or key 00035 for j = 1.
                            String strText2 = CsConst.mstrINIDefault.IniReadValue("public", "00034", "");
                            if (j == 1)
                                strText2 = CsConst.mstrINIDefault.IniReadValue("public", "00035", "");
                            if (i < 6)
                                strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02840", "") + "-" + (i + 1).ToString() + strText2;
                            else if (i == 6)
                                strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02841", "");
                            else if (i == 7)
                                strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02842", "");
                            else if (i == 8)
                                strText1 = CsConst.mstrINIDefault.IniReadValue("public", "02843", "");
                            // One row is added for each (i, j) pair, so every group from 1 to 6
                            // lists 12 rows.
                            object[] obj = new Object[] { dgvIcon.RowCount + 1, strText1, strText, myImage, iAdd.ToString() };
                            dgvIcon.Rows.Add(obj);
                        }
                    }
                }
                else if (cbFzIcon.SelectedIndex == 7)
                {
                    // Group 7 has 19 icons in several sizes. The size text is changed before a row
                    // is added, so each row carries the size its own image must match.
                    String strText = "56*58";
                    for (int i = 0; i < 19; i++)
                    {
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();

                        if (i <= 13)
                        {
                            // Icons 0 to 13 use a stride of 6496 from Icon_5. Icon 13 lands at
                            // 5075232 + 84448 = 5159680.
                            iAdd = Icon_5 + 6496 * i;
                        }
                        else if (i == 14)
                        {
                            // Icons 14 to 18 are placed one after another from Icon_6, at offsets
                            // 0, 1242, 4182, 7122 and 7682.
                            strText = "27*23";
                            iAdd = Icon_6;
                        }
                        else if (i >= 15)
                        {
                            if (i == 15)
                            {
                                strText = "42*35";
                                iAdd = Icon_6 + 1242;
                            }
                            else if (i == 16)
                            {
                                strText = "42*35";
                                iAdd = Icon_6 + 1242 + 2940;
                            }
                            else if (i == 17)
                            {
                                strText = "20*14";
                                iAdd = Icon_6 + 1242 + 2940 + 2940;
                            }
                            else if (i == 18)
                            {
                                strText = "20*14";
                                iAdd = Icon_6 + 1242 + 2940 + 2940 + 560;
                            }
                        }
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // The names come from INI keys 02850 to 02868, which is "028" followed by
                        // 50 + i.
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "028" + (50 + i).ToString(), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                else if (cbFzIcon.SelectedIndex == 8)
                {
                    String strText = "56*58";
                    for (int i = 0; i < 14; i++)
                    {
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();

                        if (i <= 10)
                        {
                            // Icons 0 to 10 of group 8 are placed from Icon_7 at 6496 bytes each.
                            // The rest take the three 1300-byte slots from Icon_8, counted from
                            // i = 11, so the first of them lands at Icon_8.
                            iAdd = Icon_7 + 6496 * i;
                        }
                        else
                        {
                            iAdd = Icon_8 + 1300 * (i - 11);
                        }
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // The names come from INI keys 02870 to 02883.
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "028" + (70 + i).ToString(), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                else if (cbFzIcon.SelectedIndex == 9)
                {
                    String strText = "56*58";
                    for (int i = 0; i < 9; i++)
                    {
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        // Group 9 has nine icons with a stride of 6496 from Icon_9. Its names come
                        // from keys 02890 to 02898.
                        iAdd = Icon_9 + 6496 * i;
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "028" + (90 + i).ToString(), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                else if (cbFzIcon.SelectedIndex == 10)
                {
                    String strText = "14*17";
                    for (int i = 0; i < 11; i++)
                    {
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        // The stride is the size in the row's label multiplied as written, 14 * 17
                        // * 2 = 476. Icon 10 lands at 5308238 + 4760 = 5312998.
                        iAdd = Icon_10 + 14 * 17 * 2 * i;
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // "D2" pads the icon number to two digits, which gives keys 02900 to
                        // 02910.
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "029" + (i.ToString("D2")), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                // Groups 11 and 12 compute the address before opening the file. The other groups
                // open the file first.
                if (cbFzIcon.SelectedIndex == 11)
                {
                    String strText = "27*41";
                    for (int i = 0; i < 13; i++)
                    {
                        // Icons 0 to 10 use a stride of 2214 from Icon_11. Icon 10 lands at
                        // 5313474 + 22140 = 5335614.
                        if (i <= 10)
                        {
                            iAdd = Icon_11 + 2214 * i;
                        }
                        else
                        {
                            strText = "31*26";
                            // Icons 11 and 12 switch to 31*26 and take the two 1612-byte slots
                            // from Icon_12, counted from i = 11, so icon 11 lands at Icon_12.
                            iAdd = Icon_12 + 1612 * (i - 11);
                        }
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // The names come from keys 02920 to 02932.
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "029" + (20 + i).ToString(), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
                else if (cbFzIcon.SelectedIndex == 12)
                {
                    String strText = "40*61";
                    for (int i = 0; i < 11; i++)
                    {
                        if (i <= 9)
                        {
                            // Icons 0 to 9 use a stride of 4880 from Icon_13. Icon 9 lands at
                            // 5341052 + 43920 = 5384972.
                            iAdd = Icon_13 + 4880 * i;
                        }
                        else if (i == 10)
                        {
                            strText = "42*35";
                            // The last icon changes size and takes the block at Icon_14 on its
                            // own.
                            iAdd = Icon_14;
                        }
                        strPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\FZ\\" + cbFzIcon.SelectedIndex.ToString() + "\\" + i.ToString() + ".png";
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        myImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                if (SelectedPanel.myIconInfo[j].IconAddress == iAdd)
                                {
                                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                    myImage = System.Drawing.Image.FromStream(ms1);
                                    break;
                                }
                            }
                        }
                        // The names come from keys 02940 to 02950.
                        string strTmp = CsConst.mstrINIDefault.IniReadValue("public", "029" + (i + 40).ToString("D2"), "");
                        object[] obj = new Object[] { dgvIcon.RowCount + 1, strTmp, strText, myImage, iAdd.ToString() };
                        dgvIcon.Rows.Add(obj);
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Accepts a PictureBox dragged onto a dgvIcon row. Nothing changes unless the image's size
        /// matches the row's column 2 text exactly.
        /// </summary>
        private void dgvIcon_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only PictureBox data is handled. This matches dgvIcon_DragEnter, which allows a
                // copy only for that type.
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {
                    PictureBox pb = (PictureBox)e.Data.GetData(typeof(PictureBox));
                    //获得当前鼠标位置最近的单元格               
                    DataGridView.HitTestInfo hit; //声明鼠标当前位置信息
                    // The drop point is in screen coordinates, so it is turned into grid
                    // coordinates before the hit test.
                    Point p = dgvIcon.PointToClient(new Point(e.X, e.Y));   //获得鼠标所在位置
                    hit = dgvIcon.HitTest(p.X, p.Y);         //hitest方法获得鼠标当前位置的信息
                    int index = hit.RowIndex;
                    // A drop below the last row or on the header has no valid row index and is
                    // ignored.
                    if (index >= 0 && index < dgvIcon.RowCount)
                    {
                        // The "W*H" text is split at '*'. For example, "120*48" requires a width
                        // of 120 and a height of 48.
                        string strRectWH = dgvIcon[2, index].Value.ToString();
                        int WIndom = Convert.ToInt32(strRectWH.Split('*')[0].ToString());
                        int HIndom = Convert.ToInt32(strRectWH.Split('*')[1].ToString());
                        if (pb.Image.Width != WIndom || pb.Image.Height != HIndom)
                        {
                            // The message is the text of INI key 99811 followed by the size the
                            // row requires.
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + " " + WIndom.ToString() + "*" + HIndom.ToString());
                            return;
                        }

                        // Setting column 3 raises dgvIcon_CellValueChanged, which writes the PNG
                        // bytes into the panel's entry for this row's address.
                        dgvIcon[3, index].Value = pb.Image;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The Copy effect is set only for PictureBox data. With None, the grid refuses any other
        /// drag and dgvIcon_DragDrop is not reached for it.
        /// </summary>
        private void dgvIcon_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(PictureBox)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Moves the current cell to follow the cursor during a drag, so the user can see which row
        /// a drop will land on.
        /// </summary>
        private void dgvIcon_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                //获得当前鼠标位置最近的单元格               
                Point p = dgvIcon.PointToClient(new Point(e.X, e.Y)); //获得鼠标所在位置
                DataGridView.HitTestInfo hit = dgvIcon.HitTest(p.X, p.Y);  //声明鼠标当前位置信息//hitest方法获得鼠标当前位置的信息
                int index = hit.RowIndex;
                // Column 1 is the row's name cell. Making it current selects that row.
                if (index >= 0)   //检验鼠标位置是否位于单元格上
                {
                    dgvIcon.CurrentCell = dgvIcon.Rows[index].Cells[1];   //将当前单元格设为鼠标所处的单元格
                } 
                else
                {
                    //<0时是当前最后一行下面的空间
                    if (dgvIcon.CurrentRow.Index > 0)
                    {
                        // Below the last row the hit test gives -1. The current row then moves up
                        // by one, unless it is already the first row.
                        dgvIcon.CurrentCell = dgvIcon.Rows[dgvIcon.CurrentRow.Index - 1].Cells[1];
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go only to debug output, so a failed hit test or a missing current
                // row does not stop the drag.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        //选中预览背景
        private void dgvBack_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 3 of dgvBack holds the background image. A click on the header row has
                // index -1, which makes the indexer throw, and that exception is swallowed.
                object myImage = dgvBack[3, e.RowIndex].Value;
                picMain.Image = (global::System.Drawing.Image)myImage;
            }
            catch
            { }
        }

        //双击预览背景面板浏览图片
        private void picMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // An empty or null path means the dialog was cancelled, so nothing changes.
                string strFile = HDLPF.OpenFileDialog(@"PNG Image|*.png", "Add Icons");
                if (strFile == null || strFile == "") return;
                Image pic = Image.FromFile(strFile);
                // dgvBack keeps its columns in a different order from dgvIcon: the size text is in
                // column 4 and the address in column 2. The current row is used, not the row under
                // the mouse.
                string strRectWH = dgvBack[4, dgvBack.CurrentRow.Index].Value.ToString();
                int WIndom = Convert.ToInt32(strRectWH.Split('*')[0].ToString());
                int HIndom = Convert.ToInt32(strRectWH.Split('*')[1].ToString());
                if (pic.Width != WIndom || pic.Height != HIndom)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + WIndom.ToString() + "*" + HIndom.ToString());
                    return;
                }
                // The preview is updated only after the size check, so an image of the wrong size
                // is never shown.
                picMain.Image = pic;                
                dgvBack[3, dgvBack.CurrentRow.Index].Value = pic;   // the picture the save takes for a background it has no entry of

                // The image is also written here, straight into an existing entry at this address.
                // For existing entries, this happens whether or not isRead is set.
                long iAdd = Convert.ToInt64(dgvBack[2, dgvBack.CurrentRow.Index].Value.ToString());
                if (SelectedPanel.myIconInfo != null)
                {
                    for (int i = 0; i < SelectedPanel.myIconInfo.Count; i++)
                    {
                        if (SelectedPanel.myIconInfo[i].IconAddress == iAdd)
                        {
                            //设置IMAGE文件的输出格式;
                            global::System.Drawing.Imaging.ImageFormat ff = picMain.Image.RawFormat;
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                            {
                                // Always saved as PNG, whatever the source format was.
                                picMain.Image.Save(ms, global::System.Drawing.Imaging.ImageFormat.Png);
                                // The buffer gets the stream's full length. The seek back to the
                                // start is needed because Save leaves the position at the end, so
                                // Read would otherwise copy nothing.
                                SelectedPanel.myIconInfo[i].ImageData = new byte[ms.Length];
                                ms.Seek(0, System.IO.SeekOrigin.Begin);
                                ms.Read(SelectedPanel.myIconInfo[i].ImageData, 0, SelectedPanel.myIconInfo[i].ImageData.Length);
                                ms.Close();
                            }
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        //双击图标 Png按钮方式添加图片
        private void dgvIcon_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Picks a PNG for the double-clicked row. The grid comes from sender, so this
                // handler only needs a grid whose columns 2 and 3 hold size and image.
                string strFile = HDLPF.OpenFileDialog(@"PNG Image|*.png", "Add Icons");
                if (strFile == null || strFile == "") return;
                Image myImage = null;
                myImage = Image.FromFile(strFile);
                // The required size comes from the "W*H" text in column 2 of the clicked row, the
                // same check used when dropping.
                string strRectWH = (sender as DataGridView)[2, e.RowIndex].Value.ToString();
                int WIndom = Convert.ToInt32(strRectWH.Split('*')[0].ToString());
                int HIndom = Convert.ToInt32(strRectWH.Split('*')[1].ToString());
                if (myImage.Width != WIndom || myImage.Height != HIndom)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + WIndom.ToString() + "*" + HIndom.ToString());
                    return;
                }
                (sender as DataGridView)[3, e.RowIndex].Value = myImage;
            }
            catch
            { }
        }
        //指定单元格编辑样式
        private void dgvIcon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the panel's icon list in step with the image column of dgvIcon. It finds the
            // entry by the address in column 4 and updates it, or adds a new one.
            try
            {
                // isRead is set while the grid is being filled, so loading rows does not write
                // back into the panel.
                if (isRead)
                {
                    return;
                }
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // A null cell is replaced with "" first. For column 3, the cast to Image then
                // throws and nothing is stored.
                if (dgvIcon[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    dgvIcon[e.ColumnIndex, e.RowIndex].Value = "";
                }

                // Changes in any other column do not touch the panel.
                if (e.ColumnIndex == 3)//Image值变更
                {
                    if (SelectedPanel != null)
                    {
                        if (SelectedPanel.myIconInfo == null)
                            SelectedPanel.myIconInfo = new List<Panel.IconInfo>();
                        // The address is taken from column 4, which dgvIcon is filled with when
                        // the group is chosen.
                        long iAdd =Convert.ToInt64(dgvIcon[4, e.RowIndex].Value.ToString());

                        //根据地址去查找是已存在icon数据，已存在则修改，不存在则添加新Icon
                        bool bIsAddNew = true;
                        //根据当前value的Image进行获得，因为编辑后可以获得最新的
                        System.Drawing.Image myImage = (global::System.Drawing.Image)dgvIcon[e.ColumnIndex , e.RowIndex].Value;
                        // Only the first entry with a matching address is updated. Its bytes are
                        // always PNG, whatever format the image was loaded in.
                        for (int i = 0; i < SelectedPanel.myIconInfo.Count; i++)
                        {
                            if (SelectedPanel.myIconInfo[i].IconAddress == iAdd)
                            {
                                bIsAddNew = false;
                                //设置IMAGE文件的输出格式;
                                global::System.Drawing.Imaging.ImageFormat ff = myImage.RawFormat;                               
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                                {
                                    myImage.Save(ms, global::System.Drawing.Imaging.ImageFormat.Png);
                                    SelectedPanel.myIconInfo[i].ImageData = new byte[ms.Length];
                                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                                    ms.Read(SelectedPanel.myIconInfo[i].ImageData, 0, SelectedPanel.myIconInfo[i].ImageData.Length);
                                    ms.Close();
                                }
                                break;
                            }
                        }
                        //找不到Iocn地址，添加进来Iocn
                        if (bIsAddNew)
                        {
                            // Entries added from the icon grid get bytType 1. Entries added from
                            // the background grid get bytType 0.
                            Panel.IconInfo myIcon = new Panel.IconInfo();
                            myIcon.bytType = (byte)1;
                            myIcon.Height = this.Height;
                            myIcon.Width = this.Width;
                            {
                                //设置IMAGE文件的输出格式;
                                global::System.Drawing.Imaging.ImageFormat ff = myImage.RawFormat;
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                                {
                                    myImage.Save(ms, global::System.Drawing.Imaging.ImageFormat.Png);
                                    myIcon.ImageData = new byte[ms.Length];
                                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                                    ms.Read(myIcon.ImageData, 0, myIcon.ImageData.Length);
                                    ms.Close();
                                }                                
                            }
                            // The address is set last. It is the key that later lookups, and
                            // overlays when the grid is refilled, use to find this image.
                            myIcon.IconAddress = iAdd;
                            SelectedPanel.myIconInfo.Add(myIcon);
                        }
                    }
                }
            }
            catch
            { }
        }

        //指定单元格编辑样式
        private void dgvBack_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead)
                {
                    return;
                }
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (dgvBack[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    dgvBack[e.ColumnIndex, e.RowIndex].Value = "";
                }
                // The list is created here, before the column is checked, so a change to column 0
                // also works on a panel that has no icons yet.
                if (SelectedPanel.myIconInfo == null)
                    SelectedPanel.myIconInfo = new List<Panel.IconInfo>();
                long iAdd = Convert.ToInt64(dgvBack[2, e.RowIndex].Value.ToString());
                if (e.ColumnIndex == 0)
                {
                    //根据地址查到对应Icon，然后修改isSelected值
                    for (int i = 0; i < SelectedPanel.myIconInfo.Count; i++)
                    {
                        if (SelectedPanel.myIconInfo[i].IconAddress == iAdd)
                        {
                            // Column 0 is read as text, so it must be "True" or "False". If no
                            // entry has this address, the flag is not stored anywhere.
                            SelectedPanel.myIconInfo[i].isSelected = Convert.ToBoolean(dgvBack[0, e.RowIndex].Value.ToString());
                            break;
                        }
                    }
                }
                else if (e.ColumnIndex == 3)//Image值变更
                {
                    if (SelectedPanel != null)
                    {
                        //根据地址去查找是已存在icon数据，已存在则修改，不存在则添加新Icon
                        bool bIsAddNew = true;
                        //根据当前value的Image进行获得，因为编辑后可以获得最新的
                        System.Drawing.Image myImage = (global::System.Drawing.Image)dgvBack[e.ColumnIndex, e.RowIndex].Value;
                        // The matching entry gets the new PNG bytes. If none matches, a new entry
                        // is added below. This is how a background chosen in
                        // picMain_MouseDoubleClick is stored the first time.
                        for (int i = 0; i < SelectedPanel.myIconInfo.Count; i++)
                        {
                            if (SelectedPanel.myIconInfo[i].IconAddress == iAdd)
                            {
                                bIsAddNew = false;
                                //设置IMAGE文件的输出格式;
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                                {
                                    global::System.Drawing.Imaging.ImageFormat ff = myImage.RawFormat;
                                    myImage.Save(ms, global::System.Drawing.Imaging.ImageFormat.Png);
                                    SelectedPanel.myIconInfo[i].ImageData = new byte[ms.Length];
                                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                                    ms.Read(SelectedPanel.myIconInfo[i].ImageData, 0, SelectedPanel.myIconInfo[i].ImageData.Length);
                                    ms.Close();
                                }
                                break;
                            }
                        }
                        //找不到Iocn地址，添加进来Iocn
                        if (bIsAddNew)
                        {
                            // Background entries are marked with bytType 0, which sets them apart
                            // from the icon entries added by dgvIcon_CellValueChanged.
                            Panel.IconInfo myIcon = new Panel.IconInfo();
                            myIcon.bytType = (byte)0;
                            myIcon.Height = this.Height;
                            myIcon.Width = this.Width;
                            {
                                global::System.Drawing.Imaging.ImageFormat ff = myImage.RawFormat;
                                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                                {
                                    myImage.Save(ms, global::System.Drawing.Imaging.ImageFormat.Png);
                                    myIcon.ImageData = new byte[ms.Length];
                                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                                    ms.Read(myIcon.ImageData, 0, myIcon.ImageData.Length);
                                    ms.Close();
                                }
                            }
                            myIcon.IconAddress = iAdd;
                            SelectedPanel.myIconInfo.Add(myIcon);
                        }
                    }

                }
            }
            catch
            { }
        }

        //右鍵刪除
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Removes the selected rows from dgvIcon only. This handler does not touch
            // SelectedPanel.myIconInfo.
            try
            {
                // Indexes are collected from the last row to the first, so they come out in
                // descending order.
                List<int> rowIndexList = new List<int>();
                for (int k = dgvIcon.RowCount - 1; k >= 0; k--)
                {   //从最后一行开始循环，以免删除出现异常
                    if (dgvIcon.Rows[k].Selected)
                    {    //判断当前行是否选中
                        rowIndexList.Add(k);
                    }
                }

                // Removing in descending order keeps the lower indexes still in the list valid.
                // Going the other way would shift them after each removal.
                foreach (int rowIndex in rowIndexList)
                {                    
                    int i = rowIndex;
                    dgvIcon.Rows.RemoveAt(i);    //删除当前行
                }
            }
            catch
            { }
        }
    }
}
