using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        /// <summary>Bytes one button picture takes in the panel's picture memory.</summary>
        private const long PictureSlotSize = 0x400;
        /// <summary>Distance between two pages' pictures (as the background pages of FrmNewPicture).</summary>
        private const long PageSize = 0xFF00;

        /// <summary>
        /// Sets the panel address of every picture slot addressS{style}B{button}P{page}T{kind}:
        /// from the user-defined area, one page block per page, three pictures (T1 to T3) per button.
        /// </summary>
        private void SetAddress()
        {
            Regex name = new Regex(@"^addressS(\d+)B(\d+)P(\d+)T(\d+)$");
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(F => F.FieldType == typeof(long)))
            {
                Match m = name.Match(field.Name);
                if (!m.Success) continue;
                long button = long.Parse(m.Groups[2].Value), page = long.Parse(m.Groups[3].Value), kind = long.Parse(m.Groups[4].Value);
                field.SetValue(this, Pannel_UserDefined_addr + PageSize * (page - 1) + PictureSlotSize * ((button - 1) * 3 + (kind - 1)));
            }
        }

        /// <summary>
        /// One row per picture slot of the panel's layout (CurrentPanleStyle, as readPanleStyle read
        /// it): number, page, button, download (the 01200/01201 texts, on at first), picture (1 to 3),
        /// address and size in bytes.
        /// </summary>
        private void ShowSlots()
        {
            Regex name = new Regex(@"^addressS" + CurrentPanleStyle + @"B(\d+)P(\d+)T(\d+)$");
            dgvPic.Rows.Clear();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(F => F.FieldType == typeof(long)))
            {
                Match m = name.Match(field.Name);
                if (!m.Success) continue;
                dgvPic.Rows.Add((dgvPic.RowCount + 1).ToString(), m.Groups[2].Value, m.Groups[1].Value, CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""),
                                m.Groups[3].Value, field.GetValue(this).ToString(), PictureSlotSize.ToString());
            }
            lbPanletyleValue.Text = CurrentPanleStyle.ToString();
        }

        /// <summary>A click on a row's download cell puts the on/off choice over it.</summary>
        private void dgvPic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            cbEnable.Visible = false;
            if (e.RowIndex < 0 || e.ColumnIndex != 3) return;
            RENVETOSysPF.addcontrols(3, e.RowIndex, cbEnable, dgvPic);
            cbEnable.Text = Convert.ToString(dgvPic[3, e.RowIndex].Value);
        }

        /// <summary>
        /// Downloads the pictures of the rows set to download from the panel into its model's picture
        /// list (TmpEnviro.myPicInfo, one picture of the slot's size at the slot's address), with the
        /// download dialog's picture read.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            cbEnable.Visible = false;
            TmpEnviro.myPicInfo = new List<EnviroPanel.PicInfo>();
            for (int i = 0; i < dgvPic.RowCount; i++)
            {
                if (Convert.ToString(dgvPic[3, i].Value) != CsConst.mstrINIDefault.IniReadValue("Public", "01201", "")) continue;
                TmpEnviro.myPicInfo.Add(new EnviroPanel.PicInfo { Type = CurrentPanleStyle, picAddress = Convert.ToInt64(dgvPic[5, i].Value), arayPic = new byte[Convert.ToInt32(dgvPic[6, i].Value)] });
            }
            if (TmpEnviro.myPicInfo.Count == 0) return;
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { SubnetID, DeviceID, (byte)(DeviceType / 256), (byte)(DeviceType % 256), 0, (byte)(TmpEnviro.DIndex / 256), (byte)(TmpEnviro.DIndex % 256) } };
            CsConst.MyUpload2Down = 2;
            using (FrmDownloadShow frmDownload = new FrmDownloadShow()) frmDownload.ShowDialog();
        }
    }
}
