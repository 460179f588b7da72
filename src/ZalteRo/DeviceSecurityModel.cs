/*
 * Security devices: RenvetoSimpleSecurityModel lists security models, each with a remark, a
 * zero-filled two-byte status and its own list of dry contacts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleSecurityModel : RenvetoDevice
    {
        public List<BasicRenvetoSimpleSecurityModel> sumSecurityModels = new List<BasicRenvetoSimpleSecurityModel>();
    }

    [Serializable]
    public class BasicRenvetoSimpleSecurityModel
    {
        public int id;
        public string remark;
        public byte[] curStatus;
        public List<BasicRenvetoSimpleSecurityModelDrycontact> DryContact = new List<BasicRenvetoSimpleSecurityModelDrycontact>();
        public BasicRenvetoSimpleSecurityModel()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }

    [Serializable]
    public class BasicRenvetoSimpleSecurityModelDrycontact
    {
        /// <summary>
        /// Each dry contact wraps a ScurityDryContact and, unlike its parent model, starts with
        /// status 0x00, 0xF8 rather than two zero bytes.
        /// </summary>
        public ScurityDryContact myDryContact = new ScurityDryContact();
        public byte[] curStatus = { 0x00, 0xF8 };
    }
}
