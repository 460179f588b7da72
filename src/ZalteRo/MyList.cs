using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// A list that tells its owner about each added or removed item: Action holds "Add" or
    /// "Remove" for the change just made, and ListChanged is raised with the list as sender and the
    /// item as argument. Saved with the project data, so it is serializable.
    /// </summary>
    [Serializable]
    public class MyList<T> : List<T>
    {
        public string Action = "";

        public event ListChangedEventHandler<T> ListChanged;

        public MyList() : base() { }

        public MyList(IEnumerable<T> collection) : base(collection) { }

        public new void Add(T item)
        {
            base.Add(item);
            OnListChanged("Add", item);
        }

        public new void AddRange(IEnumerable<T> collection)
        {
            foreach (T item in collection) Add(item);
        }

        public new void Insert(int index, T item)
        {
            base.Insert(index, item);
            OnListChanged("Add", item);
        }

        public new bool Remove(T item)
        {
            bool removed = base.Remove(item);
            if (removed) OnListChanged("Remove", item);
            return removed;
        }

        public new void RemoveAt(int index)
        {
            T item = this[index];
            base.RemoveAt(index);
            OnListChanged("Remove", item);
        }

        public new void Clear()
        {
            List<T> items = new List<T>(this);
            base.Clear();
            foreach (T item in items) OnListChanged("Remove", item);
        }

        private void OnListChanged(string action, T item)
        {
            Action = action;
            ListChangedEventHandler<T> handler = ListChanged;
            if (handler != null) handler(this, item);
        }
    }
}
