// Stand-in for DevExpress.XtraLayout (DevExpress WinForms): a layout panel. The designer places the controls
// itself; the items and groups keep that layout and show or hide their controls (Visibility, Expanded).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility = LayoutVisibility.Always;

        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Apply(); }
        }

        // Shown when it and every group above it are visible and expanded.
        public bool Visible
        {
            get
            {
                if (visibility == LayoutVisibility.Never) return false;
                for (LayoutControlGroup g = Parent; g != null; g = g.Parent)
                    if (g.Visibility == LayoutVisibility.Never || !g.Expanded) return false;
                return true;
            }
        }

        internal virtual void Apply() { }

        public void BeginInit() { }
        public void EndInit() { Apply(); }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;

        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }

        public Control Control
        {
            get { return control; }
            set { control = value; Apply(); }
        }

        internal override void Apply() { if (control != null) control.Visible = Visible; }
    }

    public class SplitterItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();

        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public int Count { get { return items.Count; } }
        public BaseLayoutItem this[int index] { get { return items[index]; } }

        public void Add(BaseLayoutItem item)
        {
            items.Add(item);
            item.Parent = group;
            item.Apply();
        }

        public void AddRange(BaseLayoutItem[] added) { foreach (BaseLayoutItem item in added) Add(item); }
        public IEnumerator<BaseLayoutItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        readonly LayoutGroupItemCollection items;
        readonly OptionsItemText optionsItemText = new OptionsItemText();
        bool expanded = true;

        public LayoutControlGroup() { items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get { return items; } }
        public OptionsItemText OptionsItemText { get { return optionsItemText; } }
        public bool ExpandButtonVisible { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool GroupBordersVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        internal LayoutControl Owner { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                Apply();
                LayoutControl owner = OwnerControl;
                if (owner != null) owner.RaiseGroupExpandChanged(this);
            }
        }

        LayoutControl OwnerControl
        {
            get
            {
                LayoutControlGroup g = this;
                while (g.Parent != null) g = g.Parent;
                return g.Owner;
            }
        }

        internal override void Apply() { foreach (BaseLayoutItem item in items) item.Apply(); }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        readonly List<BaseLayoutItem> hiddenItems = new List<BaseLayoutItem>();
        readonly OptionsCustomizationForm optionsCustomizationForm = new OptionsCustomizationForm();
        LayoutControlGroup root;

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; if (value != null) value.Owner = this; }
        }

        public HiddenItemsCollection HiddenItems { get { return new HiddenItemsCollection(hiddenItems); } }
        public OptionsCustomizationForm OptionsCustomizationForm { get { return optionsCustomizationForm; } }
        public bool AllowCustomizationMenu { get; set; }

        public event LayoutGroupEventHandler GroupExpandChanged;

        internal void RaiseGroupExpandChanged(LayoutControlGroup group)
        {
            if (GroupExpandChanged != null) GroupExpandChanged(this, new LayoutGroupEventArgs(group));
        }

        public void BeginInit() { }
        public void EndInit() { if (root != null) root.Apply(); }
    }

    // Items the user hid from the layout: their controls are not shown.
    public class HiddenItemsCollection
    {
        readonly List<BaseLayoutItem> items;
        internal HiddenItemsCollection(List<BaseLayoutItem> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public void AddRange(BaseLayoutItem[] added)
        {
            foreach (BaseLayoutItem item in added)
            {
                items.Add(item);
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem != null && controlItem.Control != null) controlItem.Control.Visible = false;
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class LayoutGroupEventArgs : EventArgs
    {
        public LayoutGroupEventArgs(DevExpress.XtraLayout.LayoutControlGroup group) { Group = group; }
        public DevExpress.XtraLayout.LayoutControlGroup Group { get; private set; }
    }
    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);
}

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl, DevExpress.XtraEditors.IStyleController { }
}
