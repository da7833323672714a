// Stand-in for Telerik RadControls for WinForms (not obtainable): RadTabStrip and TabItem. The strip is a
// TabControl; each TabItem owns one TabPage that hosts its ContentPanel (docked Fill). Items, SelectedTab and
// TabSelected work on the TabItem objects themselves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class TabPanel : Panel
    {
    }

    public partial class TabItem : RadItem
    {
        private bool isSelected;
        internal readonly TabPage Page = new TabPage();

        public TabItem()
        {
            ContentPanel = new TabPanel { Dock = DockStyle.Fill };
            Page.Controls.Add(ContentPanel);
            Page.Tag = this;
        }

        public TabItem(string text) : this()
        {
            Text = text;
        }

        public TabPanel ContentPanel { get; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Page.Text = base.Text; }
        }

        public override bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; Page.Enabled = value; }
        }

        public ContentAlignment Alignment { get; set; }
        public Padding Margin { get; set; }

        public bool IsSelected
        {
            get { return (Collection?.Owner as RadTabStrip)?.SelectedTab == this || (Collection == null && isSelected); }
            set
            {
                isSelected = value;
                if (value && Collection?.Owner is RadTabStrip strip)
                    strip.SelectedTab = this;
            }
        }

        internal bool WantsSelection => isSelected;
    }

    public delegate void TabEventHandler(object sender, TabEventArgs args);

    public partial class TabEventArgs : EventArgs
    {
        public TabEventArgs(TabItem tabItem)
        {
            TabItem = tabItem;
        }

        public TabItem TabItem { get; }
    }

    public enum TabScrollButtonsPosition { LeftTop, RightBottom, BothSides }
    public enum TabScrollButtonPosition { NextToItems, BothSides }
    public enum TabstripAlignment { Top, Bottom, Left, Right }
    public enum StripViewButtons { None, Close, Scroll, All }
    public enum StripViewButtonAlignment { Left, Right }
    public enum GroupButtonOrientation { Horizontal, Splitter }
    public enum ButtonItemVisibility { Visible, Hidden }

    public partial class RadTabStrip : TabControl, ISupportInitialize, IRadItemOwner
    {
        public RadTabStrip()
        {
            Items = new RadItemCollection(this);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public RadItemCollection Items { get; }

        public new RadItem SelectedTab
        {
            get { return base.SelectedTab?.Tag as TabItem; }
            set
            {
                if (value is TabItem tab && TabPages.Contains(tab.Page))
                    base.SelectedTab = tab.Page;
            }
        }

        public event TabEventHandler TabSelected;

        // The pages take the strip's size at once, also while its layout is suspended, so that the designers' anchored
        // controls, placed after the strip is sized, keep their distances to the page's edges.
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (TabPage page in TabPages)
                page.Bounds = DisplayRectangle;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            TabSelected?.Invoke(this, new TabEventArgs(SelectedTab as TabItem));
        }

        // Layout options of the Telerik strip (decoration).
        public bool CaseSensitive { get; set; }
        public StripViewButtonAlignment CloseButtonAlignment { get; set; }
        public ButtonItemVisibility CloseButtonVisibility { get; set; }
        public GroupButtonOrientation GroupButtonOrientation { get; set; }
        public new bool RightToLeft { get; set; }
        public TabScrollButtonPosition ScrollButtonPosition { get; set; }
        public int ScrollOffsetStep { get; set; }
        public bool ScrollerStretch { get; set; }
        public bool ShowOpenButton { get; set; }
        public TabstripAlignment StripAlignment { get; set; }
        public StripViewButtons StripButtons { get; set; }
        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }

        void IRadItemOwner.ItemInserted(int index, RadItem item)
        {
            if (!(item is TabItem tab))
                return;
            tab.Page.Bounds = DisplayRectangle;
            if (index >= TabPages.Count)
                TabPages.Add(tab.Page);
            else
                TabPages.Insert(index, tab.Page);
            if (tab.WantsSelection)
                base.SelectedTab = tab.Page;
        }

        void IRadItemOwner.ItemRemoved(int index, RadItem item)
        {
            if (item is TabItem tab)
                TabPages.Remove(tab.Page);
        }

        void IRadItemOwner.ItemChanged(RadItem item)
        {
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
