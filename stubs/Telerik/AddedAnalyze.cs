// Stand-in for Telerik RadControls for WinForms (not obtainable): TabItem.Click, used by the
// title optimiser (UDownBBControl) to refresh its keyword tab when that tab is opened.
using System;

namespace Telerik.WinControls.UI
{
    public partial class TabItem
    {
        private EventHandler click;

        /// <summary>Raised when the tab is clicked, i.e. when its page is brought to the front.</summary>
        public event EventHandler Click
        {
            add
            {
                if (click == null) Page.VisibleChanged += OnPageVisibleChanged;
                click += value;
            }
            remove { click -= value; }
        }

        private void OnPageVisibleChanged(object sender, EventArgs e)
        {
            if (Page.Visible && click != null) click(this, EventArgs.Empty);
        }
    }
}
