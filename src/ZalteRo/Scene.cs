/*
 * A scene with a remark, time, light levels and bound channels that keeps myBinderState paired
 * with BindedChannel. The constructor hooks the BindedChannel ListChanged event, so each add to
 * BindedChannel stores a clone in myBinderState and each remove drops the matching clone. Editing
 * myBinderState by hand bypasses this pairing.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class Scene : INotifyPropertyChanged
    {
        public string Remark = "";
        public int time = 0;
        public List<byte> Light = new List<byte>();
        public MyList<DeviceForProject> BindedChannel = new MyList<DeviceForProject>();
        public List<DeviceForProject> myBinderState = new List<DeviceForProject>();

        public Scene()
        {
            this.BindedChannel.ListChanged += new ListChangedEventHandler<DeviceForProject>(this.List_CollectionChanged<DeviceForProject>);
        }

        /// <summary>
        /// Shallow copy: the clone shares BindedChannel and myBinderState with the original, and
        /// that shared BindedChannel still notifies the original's handler.
        /// </summary>
        public object Clone()
        {
            Scene scene= (Scene)this.MemberwiseClone();
            return scene;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChangedEvent(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Branches on the sender's Action string, so any action other than Add or Remove does
        /// nothing; any exception, such as a failed cast, is swallowed and the list edit stops
        /// silently.
        /// </summary>
        private void List_CollectionChanged<T>(object sender, object objectT)
        {
            DeviceForProject myDevice = null;
            try
            {
                if (((MyList<T>)sender).Action == "Add")
                {
                    // Stores what the item's Clone returns, not the bound item itself.
                    this.myBinderState.Add((DeviceForProject)((DeviceForProject)objectT).Clone());
                }
                if (((MyList<T>)sender).Action == "Remove")
                {
                    // Matches on zone, floor, room and CurDIndex together; if several state
                    // entries share all four values only the first is removed, and no match
                    // removes nothing.
                    myDevice = this.myBinderState.Where(p => p.ZoneIndex == ((DeviceForProject)objectT).ZoneIndex && p.FloorIndex == ((DeviceForProject)objectT).FloorIndex && p.RoomIndex == ((DeviceForProject)objectT).RoomIndex && p.CurDIndex == ((DeviceForProject)objectT).CurDIndex).FirstOrDefault();
                    if (myDevice != null)
                    {
                        this.myBinderState.Remove(myDevice);
                        myDevice = null;
                    }
                }
            }
            catch { }
        }
    }
}
