using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Modes 2 and 3 of the download dialog: the pictures of a panel are read from (2) or written
    /// to (3) its picture memory. Header [subnet, device, typeH, typeL, uploadType, indexH, indexL, …];
    /// the panel (CsConst.myPanels, else CsConst.myEnviroPanels) is found by its device index. A
    /// picture goes in blocks of PictureBlock bytes: write payload [address (4 bytes, low first),
    /// data…], read payload [address], the reply carrying the data after the address.
    /// </summary>
    public partial class FrmDownloadShow
    {
        public const int PictureReadOpcode = 0x19F0;
        public const int PictureWriteOpcode = 0x19F2;
        public const int PictureBlock = 64;
        /// <summary>Where a DLP keeps its four pages of key pictures (OFF pages, then ON pages); the user icons sit at 0x41DB0.</summary>
        public const long DLPPagesAddress = 0;

        private void ReadOrWritePictures(byte[] head, bool isWrite)
        {
            if (head == null || head.Length < 7) return;
            int intDeviceType = head[2] * 256 + head[3];
            int intDIndex = head[5] * 256 + head[6];
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            Panel oPanel = CsConst.myPanels.FirstOrDefault(P => P.DIndex == intDIndex);
            EnviroPanel oEnviro = oPanel == null ? CsConst.myEnviroPanels.FirstOrDefault(P => P.DIndex == intDIndex) : null;
            if (oPanel != null && oPanel.myIconInfo != null)
            {
                List<Panel.IconInfo> icons = oPanel.myIconInfo.Where(P => !isWrite || P.isUpload).ToList();
                for (int i = 0; i < icons.Count && !isCancelled; i++)
                {
                    if (isWrite ? !WritePicture(head, icons[i].IconAddress, icons[i].ImageData, isWireless)
                                : !ReadPicture(head, icons[i].IconAddress, icons[i].ImageData, isWireless)) return;
                    Report((i + 1) * 100 / icons.Count);
                }
            }
            if (oPanel != null && DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType) && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(intDeviceType)
                && (oPanel.IconOFF != null || !isWrite))
            {
                // The key pages the picture editor builds in IconOFF/IconON (four pages and the four flags).
                if (oPanel.IconOFF == null)
                {
                    int intLength = 5124;
                    oPanel.IconOFF = new byte[intLength];
                    oPanel.IconON = new byte[intLength];
                }
                if (isWrite ? !WritePicture(head, DLPPagesAddress, oPanel.IconOFF, isWireless) || !WritePicture(head, DLPPagesAddress + oPanel.IconOFF.Length, oPanel.IconON, isWireless)
                            : !ReadPicture(head, DLPPagesAddress, oPanel.IconOFF, isWireless) || !ReadPicture(head, DLPPagesAddress + oPanel.IconOFF.Length, oPanel.IconON, isWireless)) return;
            }
            if (oPanel == null && oEnviro != null && oEnviro.myPicInfo != null)
            {
                for (int i = 0; i < oEnviro.myPicInfo.Count && !isCancelled; i++)
                {
                    EnviroPanel.PicInfo pic = oEnviro.myPicInfo[i];
                    if (isWrite ? !WritePicture(head, pic.picAddress, pic.arayPic, isWireless)
                                : !ReadPicture(head, pic.picAddress, pic.arayPic, isWireless)) return;
                    Report((i + 1) * 100 / oEnviro.myPicInfo.Count);
                }
            }
        }

        private static byte[] PictureAddress(long lngAddress)
        {
            return new byte[] { (byte)lngAddress, (byte)(lngAddress >> 8), (byte)(lngAddress >> 16), (byte)(lngAddress >> 24) };
        }

        private bool WritePicture(byte[] head, long lngAddress, byte[] arayData, bool isWireless)
        {
            if (arayData == null) return true;
            for (int offset = 0; offset < arayData.Length && !isCancelled; offset += PictureBlock)
            {
                int length = Math.Min(PictureBlock, arayData.Length - offset);
                byte[] payload = new byte[4 + length];
                Array.Copy(PictureAddress(lngAddress + offset), payload, 4);
                Array.Copy(arayData, offset, payload, 4, length);
                if (!CsConst.mySends.AddBufToSndList(payload, PictureWriteOpcode, head[0], head[1], true, true, true, isWireless)) return false;
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        /// <summary>Fills arayData (its length is the picture's size) from the panel.</summary>
        private bool ReadPicture(byte[] head, long lngAddress, byte[] arayData, bool isWireless)
        {
            if (arayData == null) return true;
            for (int offset = 0; offset < arayData.Length && !isCancelled; offset += PictureBlock)
            {
                if (!CsConst.mySends.AddBufToSndList(PictureAddress(lngAddress + offset), PictureReadOpcode, head[0], head[1], false, true, true, isWireless)) return false;
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, arayData, offset, Math.Min(PictureBlock, arayData.Length - offset));
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }
    }
}
