// Stand-in for Telerik RadControls for WinForms (not obtainable): RadSplitButton and RadMenuItem. The split
// button is a Button that, after its Click handlers ran, drops down a menu built from its Items; choosing a
// menu entry raises that RadMenuItem's Click with the item as sender.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadMenuItem : RadItem
    {
        public RadMenuItem()
        {
            Items = new RadItemCollection(null);
        }

        public RadMenuItem(string text, object tag) : this()
        {
            Text = text;
            Tag = tag;
        }

        public RadItemCollection Items { get; }

        public event EventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal ToolStripMenuItem ToToolStrip()
        {
            var entry = new ToolStripMenuItem(Text) { Enabled = Enabled };
            if (Font != null)
                entry.Font = Font;
            for (int i = 0; i < Items.Count; i++)
                if (Items[i] is RadMenuItem sub)
                    entry.DropDownItems.Add(sub.ToToolStrip());
            if (Items.Count == 0)
                entry.Click += (s, e) => PerformClick();
            return entry;
        }
    }

    public partial class RadSplitButton : Button, ISupportInitialize
    {
        public RadSplitButton()
        {
            Items = new RadItemCollection(null);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public RadItemCollection Items { get; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Items.Count == 0)
                return;
            var menu = new ContextMenuStrip();
            for (int i = 0; i < Items.Count; i++)
                if (Items[i] is RadMenuItem item)
                    menu.Items.Add(item.ToToolStrip());
            menu.Closed += (s, a) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(this, 0, Height);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
