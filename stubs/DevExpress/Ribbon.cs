// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms): the ribbon over a WinForms MenuStrip.
// Each visible page is a top menu; its groups' item links drop down below it, a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        // Glass frames are a Windows Aero look; the value is only held.
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        string text = "";
        bool visible = true;

        public RibbonPageGroup() { itemLinks.Changed += delegate { Changed(); }; }
        public RibbonPageGroup(string text) : this() { this.text = text; }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public int ImageIndex { get; set; }
        public bool AllowMinimize { get; set; }
        public bool AllowTextClipping { get; set; }
        public bool ShowCaptionButton { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal RibbonPage Page { get; set; }
        void Changed() { if (Page != null) Page.Changed(); }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        internal RibbonPage Page { get; set; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { base.InsertItem(index, item); item.Page = Page; Page.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Page.Changed(); }
        protected override void ClearItems() { base.ClearItems(); Page.Changed(); }
    }

    public class RibbonPage : Component
    {
        readonly RibbonPageGroupCollection groups = new RibbonPageGroupCollection();
        string text = "";
        bool visible = true;

        public RibbonPage() { groups.Page = this; }
        public RibbonPage(string text) : this() { this.text = text; }

        public RibbonPageGroupCollection Groups { get { return groups; } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal RibbonControl Ribbon { get; set; }
        internal void Changed() { if (Ribbon != null) Ribbon.Rebuild(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        internal RibbonControl Ribbon { get; set; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); item.Ribbon = Ribbon; Ribbon.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Ribbon.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Ribbon.Rebuild(); }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public bool ShowCustomizationMenu { get; set; }
    }
    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonControl : MenuStrip, ISupportInitialize
    {
        readonly RibbonPageCollection pages = new RibbonPageCollection();
        readonly BarManager manager = new BarManager();
        readonly BarItemLinkCollection pageHeaderItemLinks = new BarItemLinkCollection();
        readonly RibbonQuickAccessToolbar toolbar = new RibbonQuickAccessToolbar();
        readonly BarButtonItem expandCollapseItem = new BarButtonItem();
        ToolStripMenuItem applicationItem;
        RibbonPage selectedPage;
        int updating;

        public RibbonControl()
        {
            pages.Ribbon = this;
            pageHeaderItemLinks.Changed += delegate { Rebuild(); };
        }

        public new BarItems Items { get { return manager.Items; } }
        public RibbonPageCollection Pages { get { return pages; } }
        public BarItemLinkCollection PageHeaderItemLinks { get { return pageHeaderItemLinks; } }
        public RibbonQuickAccessToolbar Toolbar { get { return toolbar; } }
        public BarItem ExpandCollapseItem { get { return expandCollapseItem; } }
        public BarManager Manager { get { return manager; } }
        public RepositoryItemCollection RepositoryItems { get { return manager.RepositoryItems; } }
        public ImageCollection Images { get { return manager.Images; } set { manager.Images = value; } }
        public ImageCollection LargeImages { get { return manager.LargeImages; } set { manager.LargeImages = value; } }
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public Component ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public int ApplicationButtonAnimationLength { get; set; }
        public int GalleryAnimationLength { get; set; }
        public int GroupAnimationLength { get; set; }
        public int ItemAnimationLength { get; set; }
        public bool AutoSizeItems { get; set; }
        public bool Minimized { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool TransparentEditors { get; set; }
        public BarAndDockingController Controller { get; set; }

        public event ItemClickEventHandler ItemClick { add { manager.ItemClick += value; } remove { manager.ItemClick -= value; } }
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public RibbonPage SelectedPage
        {
            get { return selectedPage ?? (pages.Count > 0 ? pages[0] : null); }
            set { selectedPage = value; }
        }

        // The application button is the first menu; it drops down the application menu.
        public RibbonHitInfo CalcHitInfo(Point point)
        {
            bool onButton = applicationItem != null && applicationItem.Bounds.Contains(point);
            return new RibbonHitInfo(onButton ? RibbonHitTest.ApplicationButton : RibbonHitTest.None);
        }

        public void BeginInit() { updating++; }
        public void EndInit() { updating--; Rebuild(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Rebuild();
        }

        // The ribbon sizes its height itself, as DevExpress does: a height given from outside (a
        // form's OnLoad setting the ribbon's Size to its own) is not taken.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, GetPreferredSize(new Size(width, 0)).Height, specified);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && ShowCustomizationMenu != null)
                ShowCustomizationMenu(this, new RibbonCustomizationMenuEventArgs());
        }

        internal void Rebuild()
        {
            if (updating > 0) return;
            foreach (BarItem item in manager.Items) item.Manager = manager;
            base.Items.Clear();
            applicationItem = null;
            if (ApplicationButtonDropDownControl != null || ApplicationIcon != null)
            {
                applicationItem = new ToolStripMenuItem("\u2261", ApplicationIcon);
                applicationItem.Click += delegate { ShowApplicationMenu(); };
                base.Items.Add(applicationItem);
            }
            foreach (RibbonPage page in pages)
            {
                if (!page.Visible) continue;
                ToolStripMenuItem top = new ToolStripMenuItem(page.Text);
                RibbonPage current = page;
                top.DropDownOpening += delegate { selectedPage = current; FillPage(current, top.DropDownItems); };
                FillPage(page, top.DropDownItems);
                base.Items.Add(top);
            }
            foreach (BarItemLink link in pageHeaderItemLinks)
            {
                ToolStripItem item = link.Item.CreateToolStripItem(link, false);
                item.Alignment = ToolStripItemAlignment.Right;
                base.Items.Add(item);
            }
            // DevExpress's ribbon paints from its skin, not from the control's BackColor and
            // ForeColor (a form may give both one colour): its items keep the default colours.
            foreach (ToolStripItem item in base.Items)
            {
                item.BackColor = DefaultBackColor;
                item.ForeColor = DefaultForeColor;
            }
        }

        static void FillPage(RibbonPage page, ToolStripItemCollection target)
        {
            target.Clear();
            foreach (RibbonPageGroup group in page.Groups)
            {
                if (!group.Visible) continue;
                if (target.Count > 0) target.Add(new ToolStripSeparator());
                foreach (BarItemLink link in group.ItemLinks)
                {
                    if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                    target.Add(link.Item.CreateToolStripItem(link, true));
                }
            }
        }

        void ShowApplicationMenu()
        {
            Point below = PointToScreen(new Point(applicationItem.Bounds.Left, applicationItem.Bounds.Bottom));
            PopupMenu menu = ApplicationButtonDropDownControl as PopupMenu;
            if (menu != null) { menu.ShowPopup(below); return; }
            PopupControlContainer container = ApplicationButtonDropDownControl as PopupControlContainer;
            if (container != null) container.ShowPopup(below);
        }
    }

    // The application menu of a ribbon: a popup menu with an optional bottom pane, whose container
    // shows below the item links while the menu is open (in a new host each time: under Mono a host
    // added again after the menu's items were cleared does not take its control back).
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public PopupControlContainer BottomPaneControlContainer { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }

        internal override void FillPanes(ToolStripItemCollection items)
        {
            if (BottomPaneControlContainer == null) return;
            BottomPaneControlContainer.Visible = true;
            items.Add(new ToolStripSeparator());
            items.Add(DevExpress.XtraEditors.PopupContainerEdit.SizedHost(BottomPaneControlContainer));
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        public RibbonStatusBar() { itemLinks.Changed += delegate { itemLinks.Fill(Items, false); }; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public RibbonControl Ribbon { get; set; }
    }

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public int HoverImageIndex { get; set; }
        public object Tag { get; set; }
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
        public new void AddRange(IEnumerable<GalleryItem> items) { base.AddRange(items); }
    }

    public class GalleryItemGroup
    {
        readonly GalleryItemCollection items = new GalleryItemCollection();
        public string Caption { get; set; }
        public GalleryItemCollection Items { get { return items; } }
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public new void AddRange(IEnumerable<GalleryItemGroup> groups) { base.AddRange(groups); }
    }

    public class RibbonGallery
    {
        readonly GalleryItemGroupCollection groups = new GalleryItemGroupCollection();
        public GalleryItemGroupCollection Groups { get { return groups; } }
        public bool AllowHoverImages { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public Size HoverImageSize { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    // A gallery on a ribbon page: its items drop down, a click raises ItemClick with the gallery item as Tag.
    public class RibbonGalleryBarItem : BarItem
    {
        readonly DevExpress.XtraBars.Ribbon.RibbonGallery gallery = new DevExpress.XtraBars.Ribbon.RibbonGallery();
        public DevExpress.XtraBars.Ribbon.RibbonGallery Gallery { get { return gallery; } }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in gallery.Groups)
                    foreach (DevExpress.XtraBars.Ribbon.GalleryItem galleryItem in group.Items)
                    {
                        DevExpress.XtraBars.Ribbon.GalleryItem chosen = galleryItem;
                        item.DropDownItems.Add(galleryItem.Caption, galleryItem.Image, delegate { Tag = chosen; OnClick(link); });
                    }
            };
            item.DropDownItems.Add(new ToolStripMenuItem());
            Track(item);
            return item;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public enum RibbonHitTest { None, ApplicationButton, PageHeader, Item }
}

namespace DevExpress.XtraBars.Ribbon.Drawing
{
    using DevExpress.XtraBars.Ribbon.ViewInfo;

    public class RibbonHitInfo
    {
        internal RibbonHitInfo(RibbonHitTest hitTest) { HitTest = hitTest; }
        public RibbonHitTest HitTest { get; private set; }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars.Ribbon;

    // Fills a ribbon gallery with the skins there are (here: the current one); choosing one applies it.
    public static class SkinHelper
    {
        public static void InitSkinGallery(RibbonGalleryBarItem item, bool useDefaultCustomSkins)
        {
            GalleryItemGroup group = new GalleryItemGroup { Caption = "Skins" };
            group.Items.Add(new GalleryItem(null, UserLookAndFeel.Default.SkinName, UserLookAndFeel.Default.SkinName) { Tag = UserLookAndFeel.Default.SkinName });
            item.Gallery.Groups.Clear();
            item.Gallery.Groups.Add(group);
            item.ItemClick += (s, e) =>
            {
                GalleryItem chosen = item.Tag as GalleryItem;
                if (chosen != null) UserLookAndFeel.Default.SkinName = (string)chosen.Tag;
            };
        }
    }
}
