// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms): a bar of groups, each a caption button over its
// content (a control container or a list of item links). A click on a caption makes that group active; in the
// navigation pane view only the active group's content shows, in the explorer view a click expands or collapses it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsList, SmallIconsList, LargeIconsText, SmallIconsText, ControlContainer }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
    public enum NavBarImage { Default, Large, Small }
    public enum NavPaneState { Expanded, Collapsed }
    [Flags]
    public enum NavBarDragDrop { Default = 0, None = 1, AllowDrag = 2, AllowDrop = 4 }

    public class NavBarGroupControlContainer : Panel { }

    public class NavBarItem : Component
    {
        readonly AppearanceCollection appearances = new AppearanceCollection();
        public AppearanceObject Appearance { get { return appearances.Item; } }
        public AppearanceObject AppearanceDisabled { get { return appearances.ItemDisabled; } }
        public AppearanceObject AppearanceHotTracked { get { return appearances.ItemHotTracked; } }
        public AppearanceObject AppearancePressed { get { return appearances.ItemPressed; } }
        bool visible = true;
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (NavBar != null) NavBar.Rebuild(); } }
        internal NavBarControl NavBar { get; set; }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visible; } }
        public NavBarGroup Group { get; internal set; }
    }

    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        internal NavBarGroup Group { get; set; }
        public void AddRange(NavBarItemLink[] links) { foreach (NavBarItemLink link in links) Add(link); }
        protected override void InsertItem(int index, NavBarItemLink item) { base.InsertItem(index, item); item.Group = Group; }
    }

    public class NavBarGroup : Component
    {
        readonly NavLinkCollection itemLinks = new NavLinkCollection();
        NavBarGroupControlContainer controlContainer;
        string caption = "";
        bool expanded;
        bool visible = true;
        NavBarItemLink selectedLink;

        public NavBarGroup() { itemLinks.Group = this; }
        public NavBarGroup(string caption) : this() { this.caption = caption; }

        public NavLinkCollection ItemLinks { get { return itemLinks; } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarImage GroupCaptionUseImage { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public int GroupClientHeight { get; set; }
        public bool NavigationPaneVisible { get; set; }
        internal NavBarControl NavBar { get; set; }

        public string Caption { get { return caption; } set { caption = value ?? ""; if (NavBar != null) NavBar.Rebuild(); } }
        public bool Visible { get { return visible; } set { visible = value; if (NavBar != null) NavBar.Rebuild(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; if (NavBar != null) NavBar.Rebuild(); } }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set { controlContainer = value; if (NavBar != null) NavBar.Rebuild(); }
        }

        public List<NavBarItemLink> VisibleItemLinks
        {
            get
            {
                List<NavBarItemLink> visibleLinks = new List<NavBarItemLink>();
                foreach (NavBarItemLink link in itemLinks) if (link.Visible) visibleLinks.Add(link);
                return visibleLinks;
            }
        }

        public NavBarItemLink SelectedLink
        {
            get { return selectedLink; }
            set
            {
                if (selectedLink == value) return;
                selectedLink = value;
                if (NavBar != null) NavBar.RaiseSelectedLinkChanged(this, value);
            }
        }

        public int SelectedLinkIndex
        {
            get { return selectedLink == null ? -1 : itemLinks.IndexOf(selectedLink); }
            set { SelectedLink = value >= 0 && value < itemLinks.Count ? itemLinks[value] : null; }
        }

        public event NavBarCalcGroupClientHeightEventHandler CalcGroupClientHeight;

        internal int ClientHeight(int proposed)
        {
            NavBarCalcGroupClientHeightEventArgs e = new NavBarCalcGroupClientHeightEventArgs(this, GroupClientHeight > 0 ? GroupClientHeight : proposed);
            if (CalcGroupClientHeight != null) CalcGroupClientHeight(this, e);
            return e.Height;
        }
    }

    public class NavGroupCollection : Collection<NavBarGroup>
    {
        internal NavBarControl NavBar { get; set; }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item) { base.InsertItem(index, item); item.NavBar = NavBar; NavBar.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); NavBar.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); NavBar.Rebuild(); }
    }

    public class NavItemCollection : Collection<NavBarItem>
    {
        internal NavBarControl NavBar { get; set; }
        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) Add(i); }
        protected override void InsertItem(int index, NavBarItem item) { base.InsertItem(index, item); item.NavBar = NavBar; }
    }

    public class OptionsNavPane
    {
        internal NavBarControl NavBar { get; set; }
        NavPaneState navPaneState;
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; }
        public bool ShowOverflowButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowSplitter { get; set; }
        public NavPaneState NavPaneState
        {
            get { return navPaneState; }
            set { navPaneState = value; if (NavBar != null) NavBar.Rebuild(); }
        }
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarCalcGroupClientHeightEventArgs : EventArgs
    {
        public NavBarCalcGroupClientHeightEventArgs(NavBarGroup group, int height) { Group = group; Height = height; }
        public NavBarGroup Group { get; private set; }
        public int Height { get; set; }
    }
    public delegate void NavBarCalcGroupClientHeightEventHandler(object sender, NavBarCalcGroupClientHeightEventArgs e);

    public class NavBarControl : Panel, ISupportInitialize
    {
        const int CaptionHeight = 26;

        readonly NavGroupCollection groups = new NavGroupCollection();
        readonly NavItemCollection items = new NavItemCollection();
        readonly OptionsNavPane optionsNavPane = new OptionsNavPane();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        readonly AppearanceCollection appearance = new AppearanceCollection();
        // Where each group lies, as its view info; read by name by client code.
        NavBarViewInfo viewInfo = new SkinExplorerBarNavBarViewInfo();
        ExplorerBarNavGroupPainter groupPainter = new ExplorerBarNavGroupPainter();
        NavBarGroup activeGroup;
        NavBarViewKind paintStyleKind = NavBarViewKind.ExplorerBar;
        int updating;

        public NavBarControl()
        {
            groups.NavBar = this;
            items.NavBar = this;
            optionsNavPane.NavBar = this;
            AutoScroll = true;
        }

        public NavGroupCollection Groups { get { return groups; } }
        public NavItemCollection Items { get { return items; } }
        public OptionsNavPane OptionsNavPane { get { return optionsNavPane; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public AppearanceCollection Appearance { get { return appearance; } }
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }
        public bool AllowSelectedLink { get; set; }
        public bool EachGroupHasSelectedLink { get; set; }
        public bool HideGroupCaptions { get; set; }
        public string ContentButtonHint { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }

        public NavBarViewKind PaintStyleKind
        {
            get { return paintStyleKind; }
            set { paintStyleKind = value; Rebuild(); }
        }

        public BaseViewInfoRegistrator View
        {
            get { return null; }
            set { if (value != null) PaintStyleKind = value.Kind; }
        }

        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                Rebuild();
                if (ActiveGroupChanged != null) ActiveGroupChanged(this, new NavBarGroupEventArgs(value));
            }
        }

        public event NavBarGroupEventHandler ActiveGroupChanged;
        public event NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;
        public event CustomDrawNavBarElementEventHandler CustomDrawGroupCaption;

        internal void RaiseSelectedLinkChanged(NavBarGroup group, NavBarItemLink link)
        {
            // A link selected while the control is initialized (BeginInit..EndInit, as the
            // designer code sets it) raises no event.
            if (updating > 0) return;
            if (SelectedLinkChanged != null) SelectedLinkChanged(this, new NavBarSelectedLinkChangedEventArgs(group, link));
        }

        void OnCaptionClick(NavBarGroup group)
        {
            if (paintStyleKind == NavBarViewKind.NavigationPane) ActiveGroup = group;
            else { group.Expanded = !group.Expanded; activeGroup = group; }
        }

        // Lays out, top to bottom, each visible group's caption and (when shown) its content.
        internal void Rebuild()
        {
            if (updating > 0) return;
            SuspendLayout();
            foreach (Control control in new ArrayList(Controls))
                if (!(control is NavBarGroupControlContainer)) { Controls.Remove((Control)control); ((Control)control).Dispose(); }
                else ((Control)control).Visible = false;
            viewInfo = new SkinExplorerBarNavBarViewInfo();
            viewInfo.Client = ClientRectangle;
            if (activeGroup == null || !groups.Contains(activeGroup) || !activeGroup.Visible)
                foreach (NavBarGroup g in groups) if (g.Visible) { activeGroup = g; break; }
            int visibleGroups = 0;
            foreach (NavBarGroup g in groups) if (g.Visible) visibleGroups++;
            int top = 0;
            List<Control> order = new List<Control>();
            // The navigation pane shows a button for each group whatever HideGroupCaptions says (it hides the other views' captions).
            bool captions = !HideGroupCaptions || paintStyleKind == NavBarViewKind.NavigationPane;
            foreach (NavBarGroup group in groups)
            {
                if (!group.Visible) continue;
                NavGroupInfoArgs info = new NavGroupInfoArgs(group, new Rectangle(0, top, Width, captions ? CaptionHeight : 0));
                viewInfo.Groups.Add(info);
                if (captions)
                {
                    if (CustomDrawGroupCaption != null) CustomDrawGroupCaption(this, new CustomDrawNavBarElementEventArgs(info));
                    Button caption = new Button();
                    caption.Text = group.Caption;
                    caption.TextAlign = ContentAlignment.MiddleLeft;
                    caption.Height = CaptionHeight;
                    caption.FlatStyle = FlatStyle.Flat;
                    NavBarGroup clicked = group;
                    caption.Click += delegate { OnCaptionClick(clicked); };
                    order.Add(caption);
                    top += CaptionHeight;
                }
                bool shown = paintStyleKind == NavBarViewKind.NavigationPane ? group == activeGroup : group.Expanded;
                if (!shown) continue;
                Control content = ContentOf(group);
                int proposed = paintStyleKind == NavBarViewKind.NavigationPane ? Math.Max(0, Height - visibleGroups * CaptionHeight) : content.PreferredSize.Height;
                groupPainter.CalcFooterBounds(info, info.Bounds);
                // The navigation pane's active group fills the pane; explorer-bar groups take their client height.
                content.Height = paintStyleKind == NavBarViewKind.NavigationPane ? proposed : group.ClientHeight(proposed);
                content.Visible = true;
                order.Add(content);
                top += content.Height;
            }
            for (int i = order.Count - 1; i >= 0; i--)
            {
                order[i].Dock = DockStyle.Top;
                if (!Controls.Contains(order[i])) Controls.Add(order[i]);
                order[i].SendToBack();
            }
            ResumeLayout();
        }

        Control ContentOf(NavBarGroup group)
        {
            if (group.ControlContainer != null) return group.ControlContainer;
            FlowLayoutPanel list = new FlowLayoutPanel();
            list.FlowDirection = FlowDirection.TopDown;
            list.AutoSize = true;
            foreach (NavBarItemLink link in group.VisibleItemLinks)
            {
                LinkLabel label = new LinkLabel();
                label.Text = link.Caption;
                label.AutoSize = true;
                NavBarItemLink chosen = link;
                label.Click += delegate { group.SelectedLink = chosen; };
                list.Controls.Add(label);
            }
            return list;
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Rebuild();
        }

        public void BeginInit() { updating++; }
        public void EndInit() { if (updating > 0) updating--; Rebuild(); }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavGroupInfoArgs
    {
        internal NavGroupInfoArgs(NavBarGroup group, Rectangle bounds) { Group = group; Bounds = bounds; }
        public NavBarGroup Group { get; private set; }
        public Rectangle Bounds { get; set; }
        public Rectangle FooterBounds { get; set; }
        public Rectangle ButtonBounds { get; set; }
        public Rectangle ImageBounds { get { return new Rectangle(Bounds.Left + 2, Bounds.Top + 2, Bounds.Height - 4, Bounds.Height - 4); } }
    }

    public class NavBarViewInfo
    {
        readonly List<NavGroupInfoArgs> groups = new List<NavGroupInfoArgs>();
        public Rectangle Client { get; internal set; }
        public List<NavGroupInfoArgs> Groups { get { return groups; } }
    }

    // The view info of the skinned explorer bar: the skin whose elements (group header...) give the margins.
    public class SkinExplorerBarNavBarViewInfo : NavBarViewInfo
    {
        readonly DevExpress.Skins.Skin skin = new DevExpress.Skins.Skin();
        public DevExpress.Skins.Skin Skin { get { return skin; } }
    }

    // The footer of a group in the explorer view sits under its caption and has no height of its own here.
    public class ExplorerBarNavGroupPainter
    {
        public void CalcFooterBounds(NavGroupInfoArgs args, Rectangle bounds)
        {
            args.FooterBounds = new Rectangle(bounds.Left, bounds.Bottom, bounds.Width, 0);
        }
    }

    public class BaseViewInfoRegistrator
    {
        internal BaseViewInfoRegistrator(NavBarViewKind kind) { Kind = kind; }
        internal NavBarViewKind Kind { get; private set; }
    }

    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public SkinNavigationPaneViewInfoRegistrator() : base(NavBarViewKind.NavigationPane) { }
    }

    public class SkinExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public SkinExplorerBarViewInfoRegistrator() : base(NavBarViewKind.ExplorerBar) { }
    }

    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(object objectInfo) { ObjectInfo = objectInfo; }
        public object ObjectInfo { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

    public class NavBarSelectedLinkChangedEventArgs : EventArgs
    {
        public NavBarSelectedLinkChangedEventArgs(NavBarGroup group, NavBarItemLink link) { Group = group; Link = link; }
        public NavBarGroup Group { get; private set; }
        public NavBarItemLink Link { get; private set; }
    }
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
}
