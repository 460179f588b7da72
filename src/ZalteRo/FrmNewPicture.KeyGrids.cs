/*
 * Converts images to and from byte arrays and handles the edit events of two key grids on the
 * new-picture form. An edit in dgvLightKeys or dgvAC is committed at once and copied into the same
 * column of every selected row, except cells reading "N/A". In dgvLightKeys this copying is
 * skipped while the isRead field is set, and isRead also stops the page and dgvAC selection
 * handlers. Double-clicking a dgvAC row loads a PNG whose size must match that row's width and
 * height columns. The PNG is shown in column 4 and its bytes are stored in ListPicData behind a
 * four-byte key taken from column 5, replacing any entry with the same key.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// Re-encodes the image in its own raw format when that is JPEG, PNG, BMP, GIF or icon. For
        /// any other format nothing is written and an empty array comes back. Any exception returns
        /// null instead.
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            try
            {
                ImageFormat format = image.RawFormat;
                using (MemoryStream ms = new MemoryStream())
                {
                    if (format.Equals(ImageFormat.Jpeg))
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                    }
                    else if (format.Equals(ImageFormat.Png))
                    {
                        image.Save(ms, ImageFormat.Png);
                    }
                    else if (format.Equals(ImageFormat.Bmp))
                    {
                        image.Save(ms, ImageFormat.Bmp);
                    }
                    else if (format.Equals(ImageFormat.Gif))
                    {
                        image.Save(ms, ImageFormat.Gif);
                    }
                    else if (format.Equals(ImageFormat.Icon))
                    {
                        image.Save(ms, ImageFormat.Icon);
                    }
                    byte[] buffer = new byte[ms.Length];
                    // Saving leaves the stream positioned at its end, so it is rewound before the
                    // whole length is read back.
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            catch
            {
                return null;
            }
        }
        public static Image BytesToImage(byte[] buffer)
        {
            try
            {
                // The stream is not disposed because a GDI+ image created from a stream needs that
                // stream for as long as the image lives. Invalid data makes FromStream throw, and
                // null is returned.
                MemoryStream ms = new MemoryStream(buffer);
                Image image = Image.FromStream(ms);
                return image;
            }
            catch
            {
                return null;
            }

        }
        #region LightKeys
        private void dgvLightKeys_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on every dirty change makes CellValueChanged fire straight away, without
            // the user leaving the cell.
            dgvLightKeys.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void dgvLightKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (isRead) return;   // the rows are being filled, not edited
                if (dgvLightKeys.SelectedRows.Count == 0) return;
                if (dgvLightKeys[e.ColumnIndex, e.RowIndex].Value == null) dgvLightKeys[e.ColumnIndex, e.RowIndex].Value = "";
                // For example, with three rows selected, a value typed into one of them is written
                // into the same column of all three, except rows whose cell reads "N/A".
                for (int i = 0; i < dgvLightKeys.SelectedRows.Count; i++)
                {
                    if (dgvLightKeys.SelectedRows[i].Cells[e.ColumnIndex].Value.ToString() != "N/A")
                    {
                        dgvLightKeys.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLightKeys[e.ColumnIndex, e.RowIndex].Value;
                    }
                }
            }
            catch { }
        }
        #endregion
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three enable overlays are hidden on every page change, even while loading.
            // SetPanleStyle runs only for a real selection on a visible combo box.
            cbEnable1.Visible = false;
            cbEnable2.Visible = false;
            cbEnable3.Visible = false;
            if (isRead) return;
            if (cbPage.SelectedIndex >= 0 && cbPage.Visible)
            {
                SetPanleStyle();
            }
        }
        #region
        private void dgvAC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                 // The overlay combo box is placed over column 3 only when that cell is not "N/A".
                 // Its Tag becomes 0 or 1 when its text matches the INI strings under Public keys
                 // 01200 or 01201, and is left unchanged otherwise.
                 cbACEnable.Visible = false;
                 if (e.RowIndex < 0) return;
                 string row3 = dgvAC[3, e.RowIndex].Value.ToString();
                 if (dgvAC[3, e.RowIndex].Value.ToString() != "N/A")
                 {
                     RENVETOSysPF.addcontrols(3, e.RowIndex, cbACEnable, dgvAC);
                 }
                 cbACEnable.Text = row3;
                 if (cbACEnable.Text == CsConst.mstrINIDefault.IniReadValue("Public", "01200", "")) cbACEnable.Tag = 0;
                 else if (cbACEnable.Text == CsConst.mstrINIDefault.IniReadValue("Public", "01201", "")) cbACEnable.Tag = 1;
            }
            catch
            { }
        }

        private void dgvAC_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                 if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                 if (dgvAC.SelectedRows.Count == 0) return;
                 if (dgvAC[e.ColumnIndex, e.RowIndex].Value == null) dgvAC[e.ColumnIndex, e.RowIndex].Value = "";
                 for (int i = 0; i < dgvAC.SelectedRows.Count; i++)
                 {
                        // Column 4 holds the row's picture, so it is never copied across the
                        // selected rows.
                        if (dgvAC.SelectedRows[i].Cells[e.ColumnIndex].Value.ToString() != "N/A" && e.ColumnIndex != 4)
                        {
                            dgvAC.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvAC[e.ColumnIndex, e.RowIndex].Value;
                        }
                 }

            }
            catch { }
        }

        private void dgvAC_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvAC.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvAC_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // The row height comes from column 2 plus 8, so a value of 32 gives a 40-pixel
                // row. A missing or non-numeric value leaves the default height.
                string valheight = dgvAC.Rows[e.RowIndex].Cells[2].Value.ToString();
                int val = Convert.ToInt32(valheight);
                dgvAC.Rows[e.RowIndex].Height = val + 8;
            }
            catch { }
        }

        private void dgvAC_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void dgvAC_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dgvAC_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                string filePath = HDLPF.OpenFileDialog("PNG Image|*.png", "Add Icons");
                if (filePath == null || filePath == "") return;
                Image img = Image.FromFile(filePath);
                // Columns 1 and 2 give the required pixel size. On a mismatch the message ends
                // with "width*height", for example "64*32", and nothing is stored.
                int wValue = Convert.ToInt32(dgvAC[1, e.RowIndex].Value.ToString());
                int hValue = Convert.ToInt32(dgvAC[2, e.RowIndex].Value.ToString());
                if (img.Width != wValue || img.Height != hValue)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + wValue.ToString() + "*" + hValue.ToString());
                    return;
                }
                dgvAC[4, e.RowIndex].Value = img;
                byte[] buffer = ImageToBytes(img);
                // A key of zero in column 5 means the picture is shown but not kept in
                // ListPicData.
                long row = Convert.ToInt64(dgvAC[5, e.RowIndex].Value.ToString());
                if (buffer != null && row != 0)
                {
                    for (int i = 0; i < ListPicData.Count; i++)
                    {
                        byte[] data = ListPicData[i];
                        // The first four bytes of each entry hold its key, read as big-endian. For
                        // example, 00 00 01 02 gives 258.
                        long ref_row = data[0] * 256 * 256 * 256 + data[1] * 256 * 256 + data[2] * 256 + data[3];
                        if (row == ref_row)
                        {
                            // Only the first entry with a matching key is removed before the new
                            // one is added.
                            ListPicData.RemoveAt(i);
                            break;
                        }
                    }
                    byte[] refbuffer = new byte[buffer.Length + 4];
                    Array.Copy(buffer, 0, refbuffer, 4, buffer.Length);
                    // The key is written back in the same big-endian layout: it is formatted as
                    // hex, brought to eight characters by GlobalClass.AddLeftZero, and split into
                    // four two-digit bytes. For example, 258 gives "102", which is split as 00 00
                    // 01 02.
                    string strRow = row.ToString("X2");
                    strRow = GlobalClass.AddLeftZero(strRow, 8);
                    refbuffer[0] = Convert.ToByte(strRow.Substring(0,2),16);
                    refbuffer[1] = Convert.ToByte(strRow.Substring(2, 2), 16);
                    refbuffer[2] = Convert.ToByte(strRow.Substring(4, 2), 16);
                    refbuffer[3] = Convert.ToByte(strRow.Substring(6, 2), 16);
                    ListPicData.Add(refbuffer);
                }
            }
            catch { }
        }

        private void dgvAC_Scroll(object sender, ScrollEventArgs e)
        {
            // After a scroll the overlay would no longer sit over its cell, so it is hidden.
            cbACEnable.Visible = false;
        }

        private void dgvAC_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Keyboard or programmatic selection changes reuse the click logic, so the overlay
            // follows the current row.
            dgvAC_CellClick(dgvAC, new DataGridViewCellEventArgs(0, dgvAC.CurrentRow.Index));
        }
        #endregion
        /// <summary>
        /// Releases the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
