// Stand-in for Telerik RadControls for WinForms (not obtainable): RadComboBox and RadComboBoxItem. The combo is a
// ComboBox whose Items (RadComboBoxItem objects, shown by their Text) are mirrored into the native list;
// SelectedValue is the bound value when DataSource is set, else the chosen item's Value.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadComboBoxItem : RadItem
    {
        public RadComboBoxItem()
        {
        }

        public RadComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public object Value { get; set; }
    }

    public partial class RadComboBox : ComboBox, ISupportInitialize, IRadItemOwner
    {
        public RadComboBox()
        {
            Items = new RadItemCollection(this);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public new RadItemCollection Items { get; }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object SelectedValue
        {
            get
            {
                if (DataSource != null)
                    return base.SelectedValue;
                return (SelectedItem as RadComboBoxItem)?.Value;
            }
        }

        void IRadItemOwner.ItemInserted(int index, RadItem item)
        {
            base.Items.Insert(index, item);
        }

        void IRadItemOwner.ItemRemoved(int index, RadItem item)
        {
            base.Items.RemoveAt(index);
        }

        void IRadItemOwner.ItemChanged(RadItem item)
        {
            int index = Items.IndexOf(item);
            if (index >= 0)
                base.Items[index] = item;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
