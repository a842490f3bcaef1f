// Stand-in for DevExpress.XtraTab (DevExpress WinForms): a tab control over the WinForms TabControl.
// Selecting a page raises SelectedPageChanging/SelectedPageChanged; a page with PageVisible false leaves the tab strip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        readonly AppearanceCollection appearance = new AppearanceCollection();

        public XtraTabPage() { UseVisualStyleBackColor = true; }

        public AppearanceCollection Appearance { get { return appearance; } }

        public XtraTabControl TabControl { get; internal set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; if (TabControl != null) TabControl.SyncPages(); }
        }
    }

    // All pages of the control, the hidden ones too.
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }

        public XtraTabPage Add() { return Add(string.Empty); }
        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage();
            page.Text = text;
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page) { Insert(pages.Count, page); }
        public void AddRange(XtraTabPage[] added) { foreach (XtraTabPage page in added) Add(page); }

        public void Insert(int index, XtraTabPage page)
        {
            pages.Remove(page);
            pages.Insert(Math.Min(index, pages.Count), page);
            page.TabControl = owner;
            owner.SyncPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            page.TabControl = null;
            owner.SyncPages();
        }

        public void RemoveAt(int index) { Remove(pages[index]); }

        // Puts the page at the index, moving the others along.
        public void Move(int index, XtraTabPage page) { Insert(index, page); }

        public void Clear()
        {
            foreach (XtraTabPage page in pages) page.TabControl = null;
            pages.Clear();
            owner.SyncPages();
        }

        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly XtraTabPageCollection pages;
        readonly AppearanceCollection appearancePage = new AppearanceCollection();
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        XtraTabPage selected;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        int updating;
        bool syncing;
        bool reselecting;

        public XtraTabControl() { pages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get { return pages; } }
        public AppearanceCollection AppearancePage { get { return appearancePage; } }
        // The control's appearance object; the tab control's own appearance (tabs or buttons) is set by ShowTabHeader.
        public new AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        // Whether the tab headers take the focus: the control's tab stop.
        public bool AllowTabFocus { get { return TabStop; } set { TabStop = value; } }
        public object Images { get; set; }
        public string PaintStyleName { get; set; }
        public Rectangle PageClientBounds { get { return DisplayRectangle; } }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                if (value == DefaultBoolean.False) { base.Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { base.Appearance = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; }
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;

        // A page chosen before it is on the tab strip (during initialization) is selected once it is; the page
        // chosen last is the one shown when the control is first shown.
        XtraTabPage pendingSelection, chosen;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value == null || !value.PageVisible) return;
                chosen = value;
                if (base.TabPages.Contains(value)) SelectedTab = value;
                else pendingSelection = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : pages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value]; }
        }

        // The tab strip shows the visible pages in collection order.
        internal void SyncPages()
        {
            if (updating > 0) return;
            syncing = true;
            try
            {
                XtraTabPage keep = SelectedTabPage;
                TabPage before = SelectedTab;
                List<XtraTabPage> visible = new List<XtraTabPage>();
                foreach (XtraTabPage page in pages) if (page.PageVisible) visible.Add(page);
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                    if (!visible.Contains(base.TabPages[i] as XtraTabPage))
                    {
                        // Mono's TabControl moves the selection off a removed last page only after the removal,
                        // where focus leaving the page may enter the tab control and read the page: moved first.
                        if (i > 0 && i == SelectedIndex && i == base.TabPages.Count - 1) SelectedIndex = i - 1;
                        base.TabPages.RemoveAt(i);
                    }
                for (int i = 0; i < visible.Count; i++)
                {
                    int at = base.TabPages.IndexOf(visible[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.RemoveAt(at);
                    base.TabPages.Insert(i, visible[i]);
                }
                if (pendingSelection != null && base.TabPages.Contains(pendingSelection)) { keep = pendingSelection; pendingSelection = null; }
                if (keep != null && keep.PageVisible && base.TabPages.Contains(keep)) SelectedTab = keep;
                // Mono's TabControl shows a page only when the selected index changes: a page that comes to the
                // selected index when the one before it leaves the strip stays hidden, so the index is set again.
                if (SelectedIndex >= 0 && SelectedTab != before)
                {
                    int at = SelectedIndex;
                    reselecting = true;
                    try { SelectedIndex = -1; SelectedIndex = at; }
                    finally { reselecting = false; }
                }
            }
            finally { syncing = false; }
            RaiseChanged();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || SelectedPageChanging == null) return;
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(selected, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!reselecting) RaiseChanged();
        }

        void RaiseChanged()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == selected) return;
            XtraTabPage previous = selected;
            selected = now;
            if (initialSync) return;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(previous, now));
        }

        // A middle click on a page header selects it and asks to close it, as the header's close button does.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Middle && ClosePageButtonShowMode != ClosePageButtonShowMode.Default && CloseButtonClick != null)
            {
                XtraTabHitInfo info = CalcHitInfo(e.Location);
                if (info.Page == null) return;
                SelectedTabPage = info.Page;
                CloseButtonClick(this, new ClosePageButtonEventArgs(info.Page, info.Page));
            }
        }

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(point)) return new XtraTabHitInfo(base.TabPages[i] as XtraTabPage, XtraTabHitTest.PageHeader, point);
            return new XtraTabHitInfo(null, DisplayRectangle.Contains(point) ? XtraTabHitTest.PageClient : XtraTabHitTest.None, point);
        }

        // Shown for the first time, a docked control takes its place in its parent, as it would have when the
        // designer's set-up resumed its parent's layout (Mono leaves it at its designed size until the parent resizes),
        // and shows the page chosen last.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Dock != DockStyle.None && Parent != null) Parent.PerformLayout(this, "Dock");
            if (chosen != null && chosen != SelectedTabPage) SelectedTabPage = chosen;
        }

        public void BeginUpdate() { updating++; SuspendLayout(); }
        public void EndUpdate() { if (updating > 0) updating--; ResumeLayout(); SyncPages(); }
        public void BeginInit() { updating++; }
        // The page selected when the designer's set-up ends is the first selection, with no change event.
        public void EndInit() { if (updating > 0) updating--; initialSync = updating == 0; SyncPages(); initialSync = false; }
        bool initialSync;
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }

    public class XtraTabHitInfo
    {
        internal XtraTabHitInfo(XtraTabPage page, XtraTabHitTest hitTest, Point point) { Page = page; HitTest = hitTest; HitPoint = point; }
        public Point HitPoint { get; private set; }
        public XtraTabPage Page { get; private set; }
        public XtraTabHitTest HitTest { get; private set; }
    }

    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
}
