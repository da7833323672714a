// Stand-in for Telerik RadControls for WinForms (not obtainable): RadItem and RadItemCollection, the items that
// tab strips, combo boxes and menus hold. The collection tells its owner control of every change.
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls
{
    internal interface IRadItemOwner
    {
        void ItemInserted(int index, RadItem item);
        void ItemRemoved(int index, RadItem item);
        void ItemChanged(RadItem item);
    }

    public partial class RadItem : RadElement
    {
        private string text = "";
        private bool enabled = true;
        internal RadItemCollection Collection;

        public string Name { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; Collection?.NotifyChanged(this); }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Collection?.NotifyChanged(this); }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public partial class RadItemCollection
    {
        private readonly List<RadItem> items = new List<RadItem>();
        internal IRadItemOwner Owner;

        internal RadItemCollection(IRadItemOwner owner)
        {
            Owner = owner;
        }

        public int Count => items.Count;

        public RadItem this[int index] => items[index];

        public RadItem this[string name] => items.Find(i => i.Name == name);

        public void Add(RadItem item)
        {
            items.Add(item);
            item.Collection = this;
            Owner?.ItemInserted(items.Count - 1, item);
        }

        public void AddRange(params RadItem[] newItems)
        {
            foreach (RadItem item in newItems)
                Add(item);
        }

        public void RemoveAt(int index)
        {
            RadItem item = items[index];
            items.RemoveAt(index);
            item.Collection = null;
            Owner?.ItemRemoved(index, item);
        }

        public void Remove(RadItem item)
        {
            int index = items.IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
        }

        public void Clear()
        {
            while (items.Count > 0)
                RemoveAt(items.Count - 1);
        }

        internal int IndexOf(RadItem item) => items.IndexOf(item);

        internal void NotifyChanged(RadItem item) => Owner?.ItemChanged(item);
    }
}
