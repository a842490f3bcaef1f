// Stand-in for DevExpress.XtraTab (DevExpress WinForms): a tab control over the WinForms TabControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl { }
    public class XtraTabPage : TabPage { }
    public class TabPageChangedEventArgs : EventArgs { }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : CancelEventArgs { }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
