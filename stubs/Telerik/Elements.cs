// Stand-in for Telerik RadControls for WinForms (not obtainable): the element tree (RadElement, RootRadElement,
// FillPrimitive) that the designer code decorates. Pure decoration: plain properties.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class RadElement
    {
        private readonly List<RadElement> children = new List<RadElement>();

        public bool StretchVertically { get; set; }
        public bool StretchHorizontally { get; set; }
        public Color ForeColor { get; set; }

        public RadElement GetChildAt(int index)
        {
            return children[index];
        }

        internal RadElement AddChild(RadElement child)
        {
            children.Add(child);
            return this;
        }
    }

    public partial class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
    }

    public enum RadAutoSizeMode
    {
        Auto,
        WrapAroundChildren,
        FitToAvailableSize
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }
}

namespace Telerik.WinControls.Primitives
{
    public partial class FillPrimitive : RadElement
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    [System.Flags]
    public enum BorderDrawModes
    {
        LeftBorder = 1,
        TopBorder = 2,
        RightBorder = 4,
        BottomBorder = 8
    }
}
