// Stand-in for DevExpress.XtraBars (DevExpress WinForms): the bar manager, bars, bar items and popup menus.
// Each bar becomes a WinForms ToolStrip and each item a ToolStrip item whose click raises ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal event EventHandler Changed;
        public new void AddRange(IEnumerable<LinkPersistInfo> links) { base.AddRange(links); if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public string KeyTip { get; set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visibility == BarItemVisibility.Always || Item.Visibility == BarItemVisibility.OnlyInRuntime; } }
    }

    // The links (item, group start) of a bar, menu, ribbon group or sub item.
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler Changed;
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, string keyTip) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip) { return Add(item, beginGroup); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (BarItem item in items) Add(item); }
        internal void AddRange(IEnumerable<LinkPersistInfo> links) { foreach (LinkPersistInfo info in links) Add(info.Item, info.BeginGroup); }

        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        // Fills a ToolStrip item list with these links, separators before group starts.
        internal void Fill(ToolStripItemCollection target, bool inMenu)
        {
            target.Clear();
            foreach (BarItemLink link in this)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateToolStripItem(link, inMenu));
            }
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    // A command of bars, menus and ribbons; shown by each link as a ToolStrip item.
    public class BarItem : Component
    {
        readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        string caption = "";
        string hint;
        bool enabled = true;
        BarItemVisibility visibility;
        Image glyph;
        Image largeGlyph;
        int imageIndex = -1;
        int largeImageIndex = -1;
        SuperToolTip superTip;

        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BorderStyles Border { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public int ImageIndexDisabled { get; set; }
        public int LargeImageIndexDisabled { get; set; }
        public string Hint { get { return hint; } set { hint = value; Update(); } }

        public string Caption { get { return caption; } set { caption = value ?? ""; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; Update(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Update(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Update(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Update(); } }

        public event ItemClickEventHandler ItemClick;

        internal virtual void OnClick(BarItemLink link)
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
            if (Manager != null) Manager.RaiseItemClick(this, link);
        }

        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { OnClick(link); };
            Track(item);
            return item;
        }

        internal void Track(ToolStripItem item)
        {
            shown.Add(item);
            item.Disposed += delegate { shown.Remove(item); };
            UpdateItem(item);
        }

        internal void Update() { foreach (ToolStripItem item in shown.ToArray()) UpdateItem(item); }

        internal virtual void UpdateItem(ToolStripItem item)
        {
            item.Text = caption;
            item.Enabled = enabled;
            item.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            // As the bar's screen tip: the super tip, else the hint, else the caption.
            item.ToolTipText = superTip != null ? superTip.Text : string.IsNullOrEmpty(hint) ? caption : hint;
            item.Image = Image;
        }

        Image Image
        {
            get
            {
                if (glyph != null) return glyph;
                if (largeGlyph != null) return largeGlyph;
                if (Manager != null && Manager.Images != null && imageIndex >= 0 && imageIndex < Manager.Images.Images.Count) return Manager.Images.Images[imageIndex];
                if (Manager != null && Manager.LargeImages != null && largeImageIndex >= 0 && largeImageIndex < Manager.LargeImages.Images.Count) return Manager.LargeImages.Images[largeImageIndex];
                return null;
            }
        }
    }

    // A button; with ButtonStyle Check a click toggles Down and raises DownChanged.
    public class BarButtonItem : BarItem
    {
        bool down;

        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool VisibleWhenVertical { get; set; }
        public Control DropDownControl { get; set; }

        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                if (down && GroupIndex > 0 && Manager != null)
                    foreach (BarItem other in Manager.Items)
                    {
                        BarButtonItem button = other as BarButtonItem;
                        if (button != null && button != this && button.GroupIndex == GroupIndex) button.Down = false;
                    }
                Update();
                if (DownChanged != null) DownChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        public event ItemClickEventHandler DownChanged;

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = GroupIndex > 0 ? true : !Down;
            base.OnClick(link);
        }

        internal override void UpdateItem(ToolStripItem item)
        {
            base.UpdateItem(item);
            ToolStripButton button = item as ToolStripButton;
            if (button != null) button.Checked = down;
            // On a tool bar (not the ribbon nor its status bar) a Standard or CaptionInMenu button shows its image alone when it has one,
            // Caption its caption alone, CaptionGlyph both; the caption stays its tip. A menu shows both.
            if (button != null && button.Owner != null && button.Owner.Tag is Bar)
                button.DisplayStyle = PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : PaintStyle == BarItemPaintStyle.CaptionGlyph || button.Image == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            if (menu != null) menu.Checked = down;
        }
    }

    // On a bar it shows its caption only while ShowCaptionOnBar is on (a menu shows it always).
    public class BarLargeButtonItem : BarButtonItem
    {
        bool showCaptionOnBar = true;

        public bool ShowCaptionOnBar { get { return showCaptionOnBar; } set { showCaptionOnBar = value; Update(); } }

        internal override void UpdateItem(ToolStripItem item)
        {
            base.UpdateItem(item);
            if (item is ToolStripButton) item.DisplayStyle = showCaptionOnBar ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public int GroupIndex { get; set; }
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; Update(); if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null)); }
        }
        public bool Down { get { return Checked; } set { Checked = value; } }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void UpdateItem(ToolStripItem item)
        {
            base.UpdateItem(item);
            ToolStripButton button = item as ToolStripButton;
            if (button != null) button.Checked = isChecked;
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            if (menu != null) menu.Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public bool ShowImageInToolbar { get; set; }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripLabel label = new ToolStripLabel();
            label.Click += delegate { OnClick(link); };
            Track(label);
            return label;
        }
    }

    // An editor on a bar: a combo box or a progress bar by its repository item, else its value as text.
    public class BarEditItem : BarItem
    {
        object editValue;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Update(); if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }
        }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem item;
            RepositoryItemComboBox combo = Edit as RepositoryItemComboBox;
            if (combo != null)
            {
                ToolStripComboBox box = new ToolStripComboBox();
                foreach (object o in combo.Items) box.Items.Add(o);
                box.SelectedIndexChanged += delegate { editValue = box.SelectedItem; if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); };
                item = box;
            }
            else if (Edit is RepositoryItemProgressBar) item = new ToolStripProgressBar();
            else item = new ToolStripLabel();
            Track(item);
            return item;
        }

        internal override void UpdateItem(ToolStripItem item)
        {
            base.UpdateItem(item);
            ToolStripProgressBar bar = item as ToolStripProgressBar;
            if (bar != null)
            {
                RepositoryItemProgressBar p = (RepositoryItemProgressBar)Edit;
                bar.Maximum = p.Maximum;
                bar.Value = Math.Max(0, Math.Min(p.Maximum, editValue == null ? 0 : Convert.ToInt32(editValue)));
            }
            else if (item is ToolStripComboBox) { ((ToolStripComboBox)item).SelectedItem = editValue; }
            else if (editValue != null) item.Text = editValue.ToString();
        }
    }

    // A sub menu: its links drop down.
    public class BarSubItem : BarItem
    {
        readonly LinksInfo linksPersistInfo = new LinksInfo();
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public BarSubItem() { linksPersistInfo.Changed += delegate { itemLinks.AddRange(linksPersistInfo); }; }

        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        public BarItemLink AddItem(BarItem item) { return itemLinks.Add(item); }
        public void ClearLinks() { itemLinks.Clear(); }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownOpening += delegate { itemLinks.Fill(item.DropDownItems, true); };
            item.DropDownItems.Add(new ToolStripMenuItem());
            Track(item);
            return item;
        }
    }

    public class BarButtonGroup : BarItem
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownButton item = new ToolStripDropDownButton();
            item.DropDownOpening += delegate { itemLinks.Fill(item.DropDownItems, true); };
            item.DropDownItems.Add(new ToolStripMenuItem());
            Track(item);
            return item;
        }
    }

    // Lists the MDI children of the manager's form; a click activates one.
    public class BarMdiChildrenListItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                Form form = Manager == null ? null : Manager.Form as Form;
                if (form == null) return;
                foreach (Form child in form.MdiChildren)
                {
                    Form target = child;
                    item.DropDownItems.Add(child.Text, null, delegate { target.Activate(); });
                }
            };
            item.DropDownItems.Add(new ToolStripMenuItem());
            Track(item);
            return item;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; }
        public bool UseWholeRow { get; set; }
    }

    // A tool bar: a ToolStrip in the bar dock control of its dock side.
    public class Bar
    {
        readonly LinksInfo linksPersistInfo = new LinksInfo();
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        readonly BarOptions optionsBar = new BarOptions();
        bool visible = true;

        public Bar()
        {
            linksPersistInfo.Changed += delegate { itemLinks.AddRange(linksPersistInfo); };
            itemLinks.Changed += delegate { if (Strip != null) itemLinks.Fill(Strip.Items, false); };
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public BarOptions OptionsBar { get { return optionsBar; } }
        public bool Visible { get { return visible; } set { visible = value; if (Strip != null) Strip.Visible = value; } }

        internal ToolStrip Strip { get; private set; }

        internal void Build(BarManager manager)
        {
            if (Strip != null) return;
            Strip = DockStyle == BarDockStyle.Bottom && manager.StatusBar == this ? new StatusStrip() : new ToolStrip();
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.ShowItemToolTips = true;
            Strip.Tag = this;
            // As the bar shows, its items are shown again on it, with the images that reached the manager's collection after EndInit (a resource provider's).
            Strip.HandleCreated += delegate { foreach (BarItemLink link in itemLinks) link.Item.Update(); };
            Strip.Text = Text;
            Strip.Visible = visible;
            Strip.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
            itemLinks.Fill(Strip.Items, false);
            Control host = DockStyle == BarDockStyle.Standalone ? StandaloneBarDockControl : manager.DockControlFor(DockStyle);
            if (host == null) host = manager.Form;
            if (host == null) return;
            host.Controls.Add(Strip);
            BarDockControl dock = host as BarDockControl;
            if (dock != null) dock.Height = Math.Max(dock.Height, Strip.Height);
            StandaloneBarDockControl standalone = host as StandaloneBarDockControl;
            if (standalone != null) standalone.Height = Math.Max(standalone.Height, Strip.Height);
        }
    }

    public class BarDockControl : Panel
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : Panel
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public BarManager Manager { get; set; }
    }

    public class Bars : List<Bar>
    {
        public new void AddRange(IEnumerable<Bar> bars) { base.AddRange(bars); }
    }

    public class BarItems : List<BarItem>
    {
        internal BarManager Manager { get; set; }
        public new void Add(BarItem item) { base.Add(item); item.Manager = Manager; }
        public new void AddRange(IEnumerable<BarItem> items) { foreach (BarItem item in items) Add(item); }
    }

    public class BarDockControls : List<Control>
    {
        internal BarManager Manager { get; set; }
        public new void Add(Control control)
        {
            base.Add(control);
            BarDockControl dock = control as BarDockControl;
            if (dock != null) dock.Manager = Manager;
            StandaloneBarDockControl standalone = control as StandaloneBarDockControl;
            if (standalone != null) standalone.Manager = Manager;
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        readonly BarAndDockingControllerAppearancesBar appearancesBar = new BarAndDockingControllerAppearancesBar();
        readonly BarAndDockingControllerAppearancesDocking appearancesDocking = new BarAndDockingControllerAppearancesDocking();
        readonly BarManagerProperties propertiesBar = new BarManagerProperties();
        public BarAndDockingControllerAppearancesBar AppearancesBar { get { return appearancesBar; } }
        public BarAndDockingControllerAppearancesDocking AppearancesDocking { get { return appearancesDocking; } }
        public BarManagerProperties PropertiesBar { get { return propertiesBar; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // The appearances a controller holds for the bars and dock panels it serves.
    public class StateAppearances
    {
        readonly AppearanceObject normal = new AppearanceObject();
        public AppearanceObject Normal { get { return normal; } }
    }

    public class BarAndDockingControllerAppearancesBar
    {
        readonly StateAppearances barAppearance = new StateAppearances();
        public StateAppearances BarAppearance { get { return barAppearance; } }
    }

    public class BarAndDockingControllerAppearancesDocking
    {
        readonly AppearanceObject activeTab = new AppearanceObject(), floatFormCaption = new AppearanceObject(), floatFormCaptionActive = new AppearanceObject(),
            hideContainer = new AppearanceObject(), hidePanelButton = new AppearanceObject(), hidePanelButtonActive = new AppearanceObject(),
            panel = new AppearanceObject(), panelCaption = new AppearanceObject(), panelCaptionActive = new AppearanceObject(), tabs = new AppearanceObject();
        public AppearanceObject ActiveTab { get { return activeTab; } }
        public AppearanceObject FloatFormCaption { get { return floatFormCaption; } }
        public AppearanceObject FloatFormCaptionActive { get { return floatFormCaptionActive; } }
        public AppearanceObject HideContainer { get { return hideContainer; } }
        public AppearanceObject HidePanelButton { get { return hidePanelButton; } }
        public AppearanceObject HidePanelButtonActive { get { return hidePanelButtonActive; } }
        public AppearanceObject Panel { get { return panel; } }
        public AppearanceObject PanelCaption { get { return panelCaption; } }
        public AppearanceObject PanelCaptionActive { get { return panelCaptionActive; } }
        public AppearanceObject Tabs { get { return tabs; } }
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; }
    }

    // Holds the bars and items of a form; at EndInit each bar is built into its dock control.
    public class BarManager : Component, ISupportInitialize
    {
        readonly Bars bars = new Bars();
        readonly BarItems items = new BarItems();
        readonly BarDockControls dockControls = new BarDockControls();
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        Control form;

        public BarManager() { items.Manager = this; dockControls.Manager = this; }
        public BarManager(IContainer container) : this() { container.Add(this); }

        public Bars Bars { get { return bars; } }
        public BarItems Items { get { return items; } }
        public BarDockControls DockControls { get { return dockControls; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public ImageCollection Images { get; set; }
        public ImageCollection LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public Font DockWindowTabFont { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }

        public Control Form
        {
            get { return form; }
            set { form = value; }
        }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(BarItem item, BarItemLink link)
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(item, link));
        }

        internal Control DockControlFor(BarDockStyle style)
        {
            DockStyle dock = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (Control control in dockControls)
                if (control is BarDockControl && control.Dock == dock) return control;
            return null;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (BarItem item in items) item.Manager = this;
            foreach (Bar bar in bars) bar.Build(this);
        }
    }

    // A context menu of bar item links, shown as a ContextMenuStrip.
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly LinksInfo linksPersistInfo = new LinksInfo();
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        ContextMenuStrip menu;

        public PopupMenu() { linksPersistInfo.Changed += delegate { itemLinks.AddRange(linksPersistInfo); }; }
        public PopupMenu(IContainer container) : this() { container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public bool Opened { get { return menu != null && menu.Visible; } }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null) BeforePopup(this, e);
            if (e.Cancel) return;
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                menu.Closed += delegate { if (CloseUp != null) CloseUp(this, EventArgs.Empty); };
            }
            if (Manager != null) foreach (BarItemLink link in itemLinks) if (link.Item.Manager == null) link.Item.Manager = Manager;
            itemLinks.Fill(menu.Items, true);
            FillPanes(menu.Items);
            if (Popup != null) Popup(this, EventArgs.Empty);
            menu.Show(screenPoint);
        }

        // What a menu shows besides its item links (the application menu's bottom pane).
        internal virtual void FillPanes(ToolStripItemCollection items) { }

        public void HidePopup() { if (menu != null) menu.Close(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null) menu.Dispose();
            base.Dispose(disposing);
        }
    }

    // A panel dropped down by a bar button or the ribbon's application button.
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        ToolStripDropDown dropDown;

        // As in DevExpress, the container shows only in its popup, not where the form holds it.
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { container.Add(this); }

        public AppearanceObject Appearance { get { return appearance; } }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public bool CloseOnOuterMouseClick { get; set; }
        public event EventHandler Popup;

        public void ShowPopup(Point screenPoint)
        {
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown();
                dropDown.Items.Add(DevExpress.XtraEditors.PopupContainerEdit.SizedHost(this));
            }
            Visible = true;
            if (Popup != null) Popup(this, EventArgs.Empty);
            dropDown.Show(screenPoint);
        }

        public void HidePopup() { if (dropDown != null) DevExpress.XtraEditors.PopupContainerEdit.CloseDropDown(dropDown); }
        internal bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
