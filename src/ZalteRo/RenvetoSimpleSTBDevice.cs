/*
 * Set-top box device wrapping one InfraredMode; its curStatus starts null.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleSTBDevice : RenvetoDevice
    {
        public InfraredMode sumDevice = new Shared.InfraredMode();
        public byte[] curStatus;
    }
}
