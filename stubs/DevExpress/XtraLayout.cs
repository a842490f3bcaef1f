// Stand-in for DevExpress.XtraLayout (DevExpress WinForms): a layout panel whose items hold the designer's layout.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel { }
    public class BaseLayoutItem : Component { }
    public class LayoutControlItem : BaseLayoutItem { }
    public class LayoutControlGroup : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }
}

namespace DevExpress.XtraLayout.Utils
{
    public class LayoutGroupEventArgs : EventArgs { }
    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);
}

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl { }
}
