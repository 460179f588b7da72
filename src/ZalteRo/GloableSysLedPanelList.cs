/*
 * Describes one synchronised LED panel group. mySysList maps a device index to the key IDs in the
 * group, and a main key is chosen by device index and key ID. A new instance takes the lowest
 * GroupIndex not already used in CsConst.myGloableSysLedPanelList. isSetMainKey reports true only
 * while the chosen main key is still present in mySysList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace ZalteRo
{
    [Serializable]
    public class GloableSysLedPanelList : INotifyPropertyChanged
    {

        /// <summary>
        /// Shallow copy: the clone shares the same mySysList dictionary, so changing one object's
        /// key lists changes the other's.
        /// </summary>
        public object Clone()
        {
            GloableSysLedPanelList NewDevice = (GloableSysLedPanelList)this.MemberwiseClone();
            return NewDevice;
        }


        private bool _isSetMainKey = false;
        /// <summary>
        /// When the flag is set, the getter clears it for good if the main device index is no
        /// longer a key of mySysList or its key list no longer holds MainKeyID.
        /// </summary>
        public bool isSetMainKey
        {
            get
            {
                if (_isSetMainKey)
                {
                    if (this.mySysList.Keys.Contains(this.MainKeyDeviceIndex))
                    {
                        List<byte> mySysKeyList = new List<byte>();
                        this.mySysList.TryGetValue(this.MainKeyDeviceIndex, out mySysKeyList);
                        if (!mySysKeyList.Contains(this.MainKeyID)) _isSetMainKey = false;
                    }
                    else
                    {
                        _isSetMainKey = false;
                    }
                }
                return _isSetMainKey;
            }
            set
            {
                this._isSetMainKey = value;
            }
        }
        public int MainKeyDeviceIndex;
        public byte MainKeyID;


        public int GroupIndex = 0;
        public string Remark = "";
        public int ControLedType = 0;
        public SerializableDictionary<int, List<byte>> mySysList = new SerializableDictionary<int, List<byte>>();

        /// <summary>
        /// Picks the smallest GroupIndex from 1 upward that no existing group uses. For example,
        /// with groups 1, 2 and 4 present, the new group gets 3. The loop stops at the first free
        /// number, which always exists because the list is finite.
        /// </summary>
        public GloableSysLedPanelList()
        {
            int intI = 0;
            for (int I = 1; ; I++)
            {
                if (CsConst.myGloableSysLedPanelList.Where(P => P.GroupIndex == I).ToList() == null || CsConst.myGloableSysLedPanelList.Where(P => P.GroupIndex == I).ToList().Count <= 0)
                {
                    intI = I;
                    break;
                }
            }
            this.GroupIndex = intI;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChangedEvent(string name)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        private void List_CollectionChanged<T>(object sender, object objectT)
        {

        }
    }
}
