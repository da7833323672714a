// Stand-in for Telerik RadControls for WinForms (not obtainable): namespaces the code imports without using a
// type from them; each needs one type to exist. Also the theme components RadForm1 keeps as fields (no effect).
namespace Telerik.WinControls.Data { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.Layouts { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.Localization { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.UI.Localization { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.UI.Export { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.UI.Data { internal static partial class NamespaceAnchor { } }
namespace Telerik.WinControls.Drawing { internal static partial class NamespaceAnchor { } }

namespace Telerik.WinControls.Themes
{
    public partial class AquaTheme : System.ComponentModel.Component { }
    public partial class BreezeExtendedTheme : System.ComponentModel.Component { }
    public partial class DesertTheme : System.ComponentModel.Component { }
    public partial class Office2007BlackTheme : System.ComponentModel.Component { }
}
