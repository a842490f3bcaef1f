// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms): a navigation bar of groups that switches between them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel { }
    public class NavBarGroup : Component { }
    public class NavBarItem : Component { }
    public class NavBarGroupControlContainer : Panel { }
    public class NavBarGroupEventArgs : EventArgs { }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public class NavBarCalcGroupClientHeightEventArgs : EventArgs { }
    public delegate void NavBarCalcGroupClientHeightEventHandler(object sender, NavBarCalcGroupClientHeightEventArgs e);
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavBarViewInfo { }
    public class ExplorerBarNavGroupPainter { }
    public class CustomDrawNavBarElementEventArgs : EventArgs { }
    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);
    public class NavBarSelectedLinkChangedEventArgs : EventArgs { }
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
}
