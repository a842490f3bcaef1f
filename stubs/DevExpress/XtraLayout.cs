// Stand-in for DevExpress.XtraLayout (DevExpress WinForms): a layout panel. Its items and groups show or hide
// their controls (Visibility, Expanded) and place them: the designer's item rows stacked down the control, a
// row of fixed height (MinSize = MaxSize, a splitter, a collapsed group) keeping it and the others sharing the
// rest by their designer heights; a group with borders draws its caption, which expands or collapses it.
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
            set { visibility = value; Apply(); Relayout(); }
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

        // Where the layout put it (empty until laid out or while hidden).
        internal Rectangle Bounds { get; set; }

        // A height it keeps whatever the room, or -1 when it takes a share of the room.
        internal virtual int FixedHeight { get { return -1; } }

        internal virtual void Apply() { }

        internal virtual void Arrange(Rectangle bounds) { Bounds = bounds; }

        // The control laying it out, found through the root group.
        internal LayoutControl OwnerControl
        {
            get
            {
                BaseLayoutItem g = this;
                while (g.Parent != null) g = g.Parent;
                LayoutControlGroup root = g as LayoutControlGroup;
                return root != null ? root.Owner : null;
            }
        }

        internal void Relayout()
        {
            LayoutControl owner = OwnerControl;
            if (owner != null) owner.PerformLayout();
        }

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

        internal override int FixedHeight
        {
            get { return MaxSize.Height > 0 && MinSize.Height == MaxSize.Height ? MaxSize.Height : -1; }
        }

        internal override void Arrange(Rectangle bounds)
        {
            base.Arrange(bounds);
            if (control != null && bounds.Width > 0 && bounds.Height > 0) control.Bounds = bounds;
        }
    }

    public class SplitterItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }

        internal override int FixedHeight { get { return Size.Height; } }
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
        bool groupBordersVisible = true;

        internal const int CaptionHeight = 20;
        const int Border = 2;

        public LayoutControlGroup() { items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get { return items; } }
        public OptionsItemText OptionsItemText { get { return optionsItemText; } }
        public bool ExpandButtonVisible { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; } }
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
                Relayout();
                LayoutControl owner = OwnerControl;
                if (owner != null) owner.RaiseGroupExpandChanged(this);
            }
        }

        internal override void Apply() { foreach (BaseLayoutItem item in items) item.Apply(); }

        internal override int FixedHeight { get { return groupBordersVisible && !expanded ? CaptionHeight : -1; } }

        // The caption's strip, where a click expands or collapses the group.
        internal Rectangle CaptionBounds
        {
            get { return groupBordersVisible ? new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, CaptionHeight) : Rectangle.Empty; }
        }

        internal override void Arrange(Rectangle bounds)
        {
            base.Arrange(bounds);
            Rectangle client = bounds;
            if (groupBordersVisible)
            {
                if (!expanded) return;
                client = new Rectangle(bounds.X + Border, bounds.Y + CaptionHeight, bounds.Width - 2 * Border, bounds.Height - CaptionHeight - Border);
            }

            // The designer's rows, top to bottom; a hidden item takes no room.
            List<BaseLayoutItem> shown = new List<BaseLayoutItem>();
            foreach (BaseLayoutItem item in items)
            {
                if (item.Visibility == LayoutVisibility.Never) { item.Bounds = Rectangle.Empty; continue; }
                shown.Add(item);
            }
            shown.Sort((a, b) => a.Location.Y != b.Location.Y ? a.Location.Y.CompareTo(b.Location.Y) : a.Location.X.CompareTo(b.Location.X));
            SortedDictionary<int, List<BaseLayoutItem>> rows = new SortedDictionary<int, List<BaseLayoutItem>>();
            int designWidth = 1;
            foreach (BaseLayoutItem item in shown)
            {
                if (!rows.ContainsKey(item.Location.Y)) rows[item.Location.Y] = new List<BaseLayoutItem>();
                rows[item.Location.Y].Add(item);
                designWidth = Math.Max(designWidth, item.Location.X + item.Size.Width);
            }

            int fixedTotal = 0, shared = 0;
            Dictionary<int, int> rowFixed = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<BaseLayoutItem>> row in rows)
            {
                int height = -1;
                foreach (BaseLayoutItem item in row.Value)
                {
                    int h = item.FixedHeight;
                    if (h < 0) { height = -1; break; }
                    height = Math.Max(height, h);
                }
                rowFixed[row.Key] = height;
                if (height >= 0) fixedTotal += height;
                else shared += Math.Max(1, row.Value[0].Size.Height);
            }

            int room = Math.Max(0, client.Height - fixedTotal), y = client.Y, left = shared;
            foreach (KeyValuePair<int, List<BaseLayoutItem>> row in rows)
            {
                int height = rowFixed[row.Key];
                if (height < 0)
                {
                    int design = Math.Max(1, row.Value[0].Size.Height);
                    height = left <= design ? room : room * design / left;
                    room -= height;
                    left -= design;
                }
                foreach (BaseLayoutItem item in row.Value)
                {
                    int x = client.X + client.Width * item.Location.X / designWidth;
                    int right = client.X + client.Width * (item.Location.X + item.Size.Width) / designWidth;
                    item.Arrange(new Rectangle(x, y, right - x, height));
                }
                y += height;
            }
        }

        internal IEnumerable<LayoutControlGroup> Groups()
        {
            yield return this;
            foreach (BaseLayoutItem item in items)
            {
                LayoutControlGroup group = item as LayoutControlGroup;
                if (group == null || item.Visibility == LayoutVisibility.Never) continue;
                foreach (LayoutControlGroup g in group.Groups()) yield return g;
            }
        }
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
        public void EndInit() { if (root != null) root.Apply(); PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root != null) root.Arrange(ClientRectangle);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (LayoutControlGroup group in root.Groups())
            {
                if (!group.GroupBordersVisible || group.Bounds.Width <= 0) continue;
                Rectangle caption = group.CaptionBounds;
                e.Graphics.FillRectangle(SystemBrushes.Control, caption);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, group.Bounds.X, group.Bounds.Y, group.Bounds.Width - 1, group.Bounds.Height - 1);
                string text = group.Text ?? string.Empty;
                if (group.ExpandButtonVisible) text += group.Expanded ? "  \u25B2" : "  \u25BC";
                TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(caption.X + 4, caption.Y, caption.Width - 8, caption.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (root == null) return;
            foreach (LayoutControlGroup group in root.Groups())
                if (group.ExpandButtonVisible && group.CaptionBounds.Contains(e.Location)) { group.Expanded = !group.Expanded; break; }
        }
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
