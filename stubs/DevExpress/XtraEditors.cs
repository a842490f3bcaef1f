// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): the editors and containers, each over the nearest
// WinForms control; EditValue maps onto that control's value and EditValueChanged follows its change event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineLocation { Default, Top, Center, Bottom, Left, Right }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class XtraForm : Form
    {
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        readonly AppearanceObject appearance = new AppearanceObject();
        DevExpress.Skins.XtraForm.FormPainter borderPainter;
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public AppearanceObject Appearance { get { return appearance; } }

        // The painter of the form's border, made once the window exists.
        protected virtual DevExpress.Skins.XtraForm.FormPainter CreateFormBorderPainter() { return new DevExpress.Skins.XtraForm.FormPainter(this, lookAndFeel); }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (borderPainter == null) borderPainter = CreateFormBorderPainter();
            base.OnHandleCreated(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public bool AllowTouchScroll { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        Image contentImage;

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new BorderStyles BorderStyle { get; set; }

        // The picture drawn over the panel's background.
        public Image ContentImage
        {
            get { return contentImage; }
            set { contentImage = value; BackgroundImage = value; BackgroundImageLayout = ImageLayout.Center; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceCaption = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        string caption = "";
        bool showCaption = true;

        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public BorderStyles BorderStyle { get; set; }

        public override string Text
        {
            get { return caption; }
            set { caption = value ?? ""; base.Text = showCaption ? caption : ""; }
        }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; base.Text = value ? caption : ""; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        // A label fits its text unless AutoSizeMode says otherwise, as LabelControl's default mode does (the designer's
        // 14-pixel height for a 9-point font is a line short under Mono, whose label then draws no line at all).
        public LabelControl() { AutoSize = true; }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public AppearanceObject Appearance { get { return appearance; } }
        public new LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None; } }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        public string ToolTip { get; set; }
    }

    public class SimpleButton : Button
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public BorderStyles ButtonStyle { get; set; }
        public new ImageLocation ImageLocation { get; set; }
        public string ToolTip { get; set; }

        // An image index past the images of the button's image list draws no image, as in DevExpress (Mono's
        // button throws reading it, and the button is not drawn).
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ImageList != null && ImageIndex >= ImageList.Images.Count) ImageIndex = -1;
            base.OnPaint(e);
            // Mono's button draws its caption only where a whole line fits within a 4-pixel margin;
            // DevExpress centres it in a button of any height.
            if (Text.Length > 0 && ClientSize.Height - 8 <= Font.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    // A button that drops its DropDownControl down below itself when clicked.
    public class DropDownButton : SimpleButton
    {
        public DevExpress.XtraBars.PopupControlContainer DropDownControl { get; set; }
        public bool IsOpened { get { return DropDownControl != null && DropDownControl.IsPopupOpen; } }
        public event ShowDropDownControlEventHandler ShowDropDownControl;

        public void ShowDropDown()
        {
            if (DropDownControl == null) return;
            if (ShowDropDownControl != null) ShowDropDownControl(this, new ShowDropDownControlEventArgs());
            DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        public void HideDropDown() { if (DropDownControl != null) DropDownControl.HidePopup(); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl != null && !IsOpened) ShowDropDown();
        }
    }

    // A push button that stays down; buttons of one GroupIndex act like radio buttons.
    public class CheckButton : CheckBox
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public CheckButton() { base.Appearance = System.Windows.Forms.Appearance.Button; }
        public new AppearanceObject Appearance { get { return appearance; } }
        public int GroupIndex { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && GroupIndex > 0 && Parent != null)
                foreach (Control control in Parent.Controls)
                {
                    CheckButton other = control as CheckButton;
                    if (other != null && other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                }
            base.OnCheckedChanged(e);
        }
    }

    public class SplitterControl : Splitter { }

    // A side of a SplitContainerControl: fills the split container's panel.
    public class SplitGroupPanel : Panel
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }

        // The least size of this side of the split.
        public int MinSize
        {
            get { SplitterPanel side = Parent as SplitterPanel; SplitContainer split = side == null ? null : side.Parent as SplitContainer; return split == null ? 0 : side == split.Panel1 ? split.Panel1MinSize : split.Panel2MinSize; }
            set { SplitterPanel side = Parent as SplitterPanel; SplitContainer split = side == null ? null : side.Parent as SplitContainer; if (split == null) return; if (side == split.Panel1) split.Panel1MinSize = value; else split.Panel2MinSize = value; }
        }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class SplitContainerControl : SplitContainer
    {
        readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceCaption = new AppearanceObject();

        public SplitContainerControl()
        {
            panel1.Dock = DockStyle.Fill;
            panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new SplitGroupPanel Panel1 { get { return panel1; } }
        public new SplitGroupPanel Panel2 { get { return panel2; } }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; }
            set { base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition { get { return SplitterDistance; } set { if (value > 0) SplitterDistance = value; } }

        public SplitPanelVisibility PanelVisibility
        {
            get { return Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();
        public ProgressBarControl() { properties.Owner = this; }
        public RepositoryItemProgressBar Properties { get { return properties; } }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue { get { return Value; } set { Position = Convert.ToInt32(value); } }
    }

    public class ZoomTrackBarControl : TrackBar
    {
        readonly RepositoryItemZoomTrackBar properties = new RepositoryItemZoomTrackBar();
        public ZoomTrackBarControl() { properties.Owner = this; }
        public RepositoryItemZoomTrackBar Properties { get { return properties; } }
        public void MoveBegin() { Value = Minimum; }
        public void MoveEnd() { Value = Maximum; }
        public void MoveLeft() { Value = Math.Max(Minimum, Value - SmallChange); }
        public void MoveRight() { Value = Math.Min(Maximum, Value + SmallChange); }
        public void MoveLargeLeft() { Value = Math.Max(Minimum, Value - LargeChange); }
        public void MoveLargeRight() { Value = Math.Min(Maximum, Value + LargeChange); }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            properties.RaiseMouseWheel(this, e);
        }
        // A value outside the range moves the thumb to its nearer end, as the track bar does.
        public object EditValue { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); } }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public object GetItem(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public object GetItemValue(int index) { return GetItem(index); }
        // The selected item's value (its ValueMember value where bound); set, it selects the item of that value.
        public new object SelectedValue
        {
            get { return DataSource != null ? base.SelectedValue : GetItemValue(SelectedIndex); }
            set { if (DataSource != null) base.SelectedValue = value; else SelectedIndex = Items.IndexOf(value); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageListBoxControl : ListBoxControl
    {
        public ImageList ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get { return (ImageListBoxItemCollection)base.Items; } }
        protected override ObjectCollection CreateItemCollection() { return new ImageListBoxItemCollection(this); }
    }

    // Items of an ImageListBoxControl; the image index of an item is not drawn.
    public class ImageListBoxItemCollection : ListBox.ObjectCollection
    {
        public ImageListBoxItemCollection(ListBox owner) : base(owner) { }
        public int Add(object value, int imageIndex) { return Add(value); }
        // An item read back by index: the value that was added.
        public new DevExpress.XtraEditors.Controls.ImageListBoxItem this[int index] { get { return new DevExpress.XtraEditors.Controls.ImageListBoxItem(base[index]); } }
    }

    // A checked list; GetItemEnabled lets the owner refuse the check of an item.
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        CheckedListBoxItemCollection items;
        // The items as DevExpress gives them: each one tells its check state in the list.
        public new CheckedListBoxItemCollection Items { get { return items ?? (items = new CheckedListBoxItemCollection(this)); } }
        public AppearanceObject Appearance { get { return appearance; } }
        // The item as the list holds it (a bound list: the data source's row) and its ValueMember
        // value, as DevExpress gives them.
        public object GetItem(int index) { return index >= 0 && index < base.Items.Count ? base.Items[index] : null; }
        public object GetItemValue(int index) { object item = GetItem(index); return item == null ? null : FilterItemOnProperty(item, ValueMember); }
        public void UnCheckAll() { for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, false); }
        public event GetItemEnabledEventHandler GetItemEnabled;
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            if (GetItemEnabled != null)
            {
                GetItemEnabledEventArgs e = new GetItemEnabledEventArgs(ice.Index);
                GetItemEnabled(this, e);
                if (!e.Enabled) ice.NewValue = ice.CurrentValue;
            }
            base.OnItemCheck(ice);
            // The check state changes after this event; the handler is told once it has.
            if (ItemCheck != null && ice.NewValue != ice.CurrentValue)
            {
                int index = ice.Index;
                BeginInvoke((MethodInvoker)delegate { ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, GetItemCheckState(index))); });
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection
    {
        readonly CheckedListBox owner;
        internal CheckedListBoxItemCollection(CheckedListBox owner) { this.owner = owner; }
        public int Count { get { return owner.Items.Count; } }
        public CheckedListBoxItem this[int index]
        {
            get
            {
                CheckedListBoxItem item = owner.Items[index] as CheckedListBoxItem ?? new CheckedListBoxItem(owner.Items[index]);
                item.CheckState = owner.GetItemCheckState(index);
                return item;
            }
        }
        public int Add(object value) { return owner.Items.Add(value); }
        public int Add(object value, bool isChecked) { return owner.Items.Add(value, isChecked); }
        public void AddRange(object[] values) { owner.Items.AddRange(values); }
        public void Clear() { owner.Items.Clear(); }
    }

    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public PopupContainerEdit OwnerEdit { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // The text box an editor types into when it makes one (CreateMaskBoxInstance): it fills the
    // editor, and its text goes to the editor through RaiseEditTextChanged.
    public class TextBoxMaskBox : TextBox
    {
        readonly TextEdit ownerEdit;
        public TextBoxMaskBox(TextEdit ownerEdit) { this.ownerEdit = ownerEdit; BorderStyle = System.Windows.Forms.BorderStyle.None; }
        public TextEdit OwnerEdit { get { return ownerEdit; } }
        public string EditText { get { return Text; } }
        public int MaskBoxSelectionLength { get { return SelectionLength; } }
        // The value the typed text stands for, or the editor's value when it stands for none.
        public object EditValue
        {
            get { return ownerEdit == null ? Text : ownerEdit.ParseEditText(Text); }
            set { if (ownerEdit != null) { ownerEdit.EditValue = value; Text = ownerEdit.Text; } }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseEditTextChanged();
        }
        protected virtual void RaiseEditTextChanged()
        {
            if (ownerEdit != null && ownerEdit.Text != Text) ownerEdit.Text = Text;
        }
    }

    // A text editor over the WinForms TextBox.
    [TypeDescriptionProvider(typeof(TextEditDescriptionProvider))]
    public class TextEdit : TextBox
    {
        readonly RepositoryItem properties;
        object editValue;
        bool settingValue;
        internal int bindingSettingValue;
        internal bool raisingValueChanged;

        readonly TextBoxMaskBox maskBox;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Owner = this;
            maskBox = CreateMaskBoxInstance();
            if (maskBox != null)
            {
                maskBox.Dock = DockStyle.Fill;
                Controls.Add(maskBox);
            }
        }

        // No mask box by default: the editor takes the typing itself.
        protected virtual TextBoxMaskBox CreateMaskBoxInstance() { return null; }
        internal virtual object ParseEditText(string text) { return text; }

        internal virtual RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        internal RepositoryItem PropertiesItem { get { return properties; } }

        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)properties; } }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        public string ToolTip { get; set; }
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler PropertiesChanged;

        internal void RaisePropertiesChanged()
        {
            if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        // Where the editor draws its text; the stand-in shows no error icon.
        public TextEditViewInfo ViewInfo { get { return new TextEditViewInfo(ClientRectangle, Rectangle.Empty); } }

        public virtual object EditValue
        {
            get { return editValue != null && DisplayTextOf(editValue) == Text ? editValue : Text; }
            set
            {
                object old = EditValue;
                // An empty editor holds no value: null set on it again is no change.
                bool wasEmpty = editValue == null && Text.Length == 0;
                if (!RaiseEditValueChanging(old, ref value)) return;
                editValue = value;
                settingValue = true;
                try { Text = DisplayTextOf(value); }
                finally { settingValue = false; }
                if (!Equals(old, value) && !(wasEmpty && value == null)) RaiseEditValueChanged();
            }
        }

        // False when a handler cancels the change; a handler may change the new value.
        internal bool RaiseEditValueChanging(object oldValue, ref object newValue)
        {
            if (EditValueChanging == null) return true;
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(this, e);
            if (e.Cancel) return false;
            newValue = e.NewValue;
            return true;
        }

        string DisplayTextOf(object value)
        {
            string text = value == null ? "" : value.ToString();
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (maskBox != null && maskBox.Text != Text) maskBox.Text = Text;
            if (!settingValue)
            {
                editValue = null;
                RaiseEditValueChanged();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
        }

        // A binding that sets EditValue is not told of the changes the editor makes meanwhile (as .NET's
        // Binding ignores them, where Mono's reads them back).
        internal void RaiseEditValueChanged()
        {
            bool raising = raisingValueChanged;
            raisingValueChanged = true;
            try
            {
                if (EditValueChanged != null)
                    foreach (EventHandler handler in EditValueChanged.GetInvocationList())
                        if (bindingSettingValue == 0 || !(handler.Target is Binding)) handler(this, EventArgs.Empty);
            }
            finally { raisingValueChanged = raising; }
            properties.RaiseEditValueChanged(this);
        }

        protected virtual void OnLoaded() { }

        // DevExpress draws its editors and raises OnPaint, which Mono's TextBox does not: an editor that places its
        // parts while it paints (the IP address editor's four fields) gets OnPaint once the text box has drawn.
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && IsHandleCreated)
                using (Graphics graphics = CreateGraphics())
                    OnPaint(new PaintEventArgs(graphics, ClientRectangle));
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnLoaded();
        }
    }

    // EditValue as bindings set it: not while the editor reports its own change (the value read from it coming
    // back), and marked on the editor while set, as .NET's Binding does; Mono's loops on an editor that changes its
    // value in steps (the IP address editor, field by field).
    class TextEditDescriptionProvider : TypeDescriptionProvider
    {
        public TextEditDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(TextBox))) { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new Descriptor(base.GetTypeDescriptor(objectType, instance));
        }

        class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent) { }
            public override PropertyDescriptorCollection GetProperties() { return Wrap(base.GetProperties()); }
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return Wrap(base.GetProperties(attributes)); }

            static PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
            {
                PropertyDescriptor[] list = new PropertyDescriptor[properties.Count];
                for (int i = 0; i < list.Length; i++)
                    list[i] = properties[i].Name == "EditValue" ? new EditValueDescriptor(properties[i]) : properties[i];
                return new PropertyDescriptorCollection(list, true);
            }
        }

        class EditValueDescriptor : PropertyDescriptor
        {
            readonly PropertyDescriptor inner;
            public EditValueDescriptor(PropertyDescriptor inner) : base(inner) { this.inner = inner; }
            public override Type ComponentType { get { return inner.ComponentType; } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return inner.CanResetValue(component); }
            public override object GetValue(object component) { return inner.GetValue(component); }
            public override void ResetValue(object component) { inner.ResetValue(component); }
            public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(component); }
            public override void AddValueChanged(object component, EventHandler handler) { inner.AddValueChanged(component, handler); }
            public override void RemoveValueChanged(object component, EventHandler handler) { inner.RemoveValueChanged(component, handler); }

            public override void SetValue(object component, object value)
            {
                TextEdit edit = component as TextEdit;
                if (edit == null) { inner.SetValue(component, value); return; }
                if (edit.raisingValueChanged) return;
                edit.bindingSettingValue++;
                try { inner.SetValue(component, value); }
                finally { edit.bindingSettingValue--; }
            }
        }
    }

    // A text editor with buttons beside the text; a click on one raises ButtonClick.
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> buttonControls = new List<Button>();

        internal override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)PropertiesItem; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void LayoutButtons() { LayoutButtons(this, buttonControls, Properties.Buttons, 0, PerformClick); }

        // The owner's visible buttons from the first given on, docked at its sides; a click on one runs click.
        internal static void LayoutButtons(Control owner, List<Button> buttonControls, EditorButtonCollection buttons, int first, Action<EditorButton> click)
        {
            foreach (Button b in buttonControls) { owner.Controls.Remove(b); b.Dispose(); }
            buttonControls.Clear();
            for (int i = first; i < buttons.Count; i++)
            {
                EditorButton button = buttons[i];
                if (!button.Visible) continue;
                Button b = new SimpleButton();
                b.Text = string.IsNullOrEmpty(button.Caption) ? button.GlyphText : button.Caption;
                b.Image = button.Image;
                b.Enabled = button.Enabled;
                b.Width = button.Width > 0 ? button.Width : 18;
                b.Dock = button.IsLeft ? DockStyle.Left : DockStyle.Right;
                b.Cursor = Cursors.Default;
                b.Tag = button;
                b.Click += delegate { click(button); };
                buttonControls.Add(b);
                owner.Controls.Add(b);
            }
        }

        internal virtual void PerformClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonPressed != null) ButtonPressed(this, e);
            if (ButtonClick != null) ButtonClick(this, e);
            Properties.RaiseButtonClick(this, button);
        }

        public ButtonEditViewInfo GetViewInfo() { return new ButtonEditViewInfo(this, buttonControls); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
        internal override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)PropertiesItem; } }
    }

    // A button edit whose button drops down its PopupControl; closing it asks QueryResultValue for the value.
    public class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;

        internal override RepositoryItem CreateProperties() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)PropertiesItem; } }

        public event CancelEventHandler QueryPopUp;
        public event QueryResultValueEventHandler QueryResultValue;
        public event ClosedEventHandler Closed;

        // The button closes the open popup, as in DevExpress, and opens it when closed.
        internal override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down) { if (dropDown != null) ClosePopup(); else ShowPopup(); }
        }

        public void ShowPopup()
        {
            PopupContainerControl popup = Properties.PopupControl;
            if (popup == null) return;
            CancelEventArgs e = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(this, e);
            if (e.Cancel) return;
            popup.OwnerEdit = this;
            dropDown = new ToolStripDropDown();
            dropDown.AutoClose = Properties.CloseOnOuterMouseClick || Properties.CloseOnLostFocus;
            popup.Visible = true;
            dropDown.Items.Add(SizedHost(popup));
            dropDown.Closed += delegate { OnPopupClosed(); };
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup()
        {
            if (dropDown != null) CloseDropDown(dropDown);
        }

        // Mono gives the keys back to the form only when a drop-down is dismissed (a click outside
        // it, Escape), not when it is closed by code; until then every key typed in the form went
        // to the hidden drop-down (the SendMail action's To and Title stayed empty after its Action
        // Type list closed). So the drop-down is dismissed where Mono has that (internal) call.
        internal static void CloseDropDown(ToolStripDropDown dropDown)
        {
            MethodInfo dismiss = typeof(ToolStripDropDown).GetMethod("Dismiss", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(ToolStripDropDownCloseReason) }, null);
            if (dismiss != null) dismiss.Invoke(dropDown, new object[] { ToolStripDropDownCloseReason.CloseCalled });
            else dropDown.Close();
        }

        // Mono sizes a hosted control to its preferred size, none for a panel, so the host keeps
        // the control's size.
        internal static ToolStripControlHost SizedHost(Control control)
        {
            return new ToolStripControlHost(control) { AutoSize = false, Size = control.Size };
        }

        void OnPopupClosed()
        {
            dropDown = null;
            if (QueryResultValue != null)
            {
                QueryResultValueEventArgs e = new QueryResultValueEventArgs(EditValue);
                QueryResultValue(this, e);
                EditValue = e.Value;
            }
            if (Closed != null) Closed(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }

        public Size CalcBestSize() { return GetPreferredSize(Size.Empty); }
    }

    // A number editor: a text editor holding a decimal Value within Properties.MinValue..MaxValue
    // (both zero: no limit), stepped by Properties.Increment with the arrow keys and the wheel.
    public class SpinEdit : TextEdit
    {
        decimal value;
        bool settingValue;

        public SpinEdit()
        {
            Properties.ApplyRange();
            ShowValue();
        }

        internal override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)PropertiesItem; } }

        public decimal Value
        {
            get { return value; }
            set { SetValue(Clamp(value)); }
        }

        void SetValue(decimal v)
        {
            if (v == this.value && Text == Format(v)) return;
            this.value = v;
            // The new text raises EditValueChanged.
            ShowValue();
            Properties.RaiseValueChanged(this);
        }

        // As in DevExpress, MinValue and MaxValue hold the values a user steps or types, not an
        // EditValue set in code (a bound value below the range stays as it is).
        public override object EditValue
        {
            get { return value; }
            set
            {
                object v = value == null ? 0m : Convert.ToDecimal(value);
                if (!RaiseEditValueChanging(this.value, ref v)) return;
                SetValue(Convert.ToDecimal(v));
            }
        }

        internal override object ParseEditText(string text)
        {
            decimal v;
            return decimal.TryParse(text, out v) ? v : value;
        }

        internal decimal Clamp(decimal v)
        {
            RepositoryItemSpinEdit p = Properties;
            if (p == null || (p.MinValue == 0 && p.MaxValue == 0)) return v;
            return Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
        }

        string Format(decimal v) { return Properties.IsFloatValue ? v.ToString() : decimal.Truncate(v).ToString(); }

        void ShowValue()
        {
            settingValue = true;
            try { Text = Format(value); }
            finally { settingValue = false; }
        }

        // Typed text within the range becomes the value before EditValueChanged is raised.
        protected override void OnTextChanged(EventArgs e)
        {
            decimal v;
            bool typed = !settingValue && decimal.TryParse(Text, out v) && v == Clamp(v) && v != value;
            if (typed) value = decimal.Parse(Text);
            base.OnTextChanged(e);
            if (typed) Properties.RaiseValueChanged(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up) { Value += Properties.Increment; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value -= Properties.Increment; e.Handled = true; }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += e.Delta > 0 ? Properties.Increment : -Properties.Increment;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ShowValue();
        }
    }

    // A drop-down list over the WinForms ComboBox, listing Properties.Items.
    public class ComboBoxEdit : ComboBox
    {
        readonly RepositoryItemComboBox properties;
        int toldIndex = -1;
        string toldText = "";
        object toldValue;
        int settingIndex;
        bool keeping;

        public ComboBoxEdit()
        {
            properties = CreateProperties();
            properties.Owner = this;
        }

        internal virtual RepositoryItemComboBox CreateProperties() { return new RepositoryItemComboBox(); }
        public RepositoryItemComboBox Properties { get { return properties; } }
        public bool ShowToolTips { get; set; }
        public string ToolTip { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return SelectedItem ?? (string.IsNullOrEmpty(Text) ? null : Text); }
            set
            {
                if (EditValueChanging != null)
                {
                    ChangingEventArgs e = new ChangingEventArgs(EditValue, value);
                    EditValueChanging(this, e);
                    if (e.Cancel) return;
                }
                if (value != null && Items.Contains(value)) SelectedItem = value;
                else
                {
                    SelectedIndex = -1;
                    if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value == null ? "" : value.ToString();
                }
            }
        }

        // Code sets the selection through SelectedIndex (SelectedItem and the item list too); a
        // user's pick in the list or by key sets it past this.
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                settingIndex++;
                try { base.SelectedIndex = value; }
                finally { settingIndex--; }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // A user's pick raises EditValueChanging first; a cancel keeps the previous item, which
            // is put back unannounced.
            if (keeping) return;
            if (settingIndex == 0 && SelectedIndex != toldIndex && EditValueChanging != null)
            {
                ChangingEventArgs changing = new ChangingEventArgs(toldValue, EditValue);
                EditValueChanging(this, changing);
                if (changing.Cancel)
                {
                    keeping = true;
                    try { SelectedIndex = toldIndex < Items.Count ? toldIndex : -1; }
                    finally { keeping = false; }
                    return;
                }
            }
            base.OnSelectedIndexChanged(e);
            properties.RaiseSelectedIndexChanged(this);
            OnEditValueChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnEditValueChanged(e);
        }

        // A pick raises SelectedIndexChanged, and TextChanged too where the box has a text of its own
        // (a list-only box raises none): the value's change is told once.
        void OnEditValueChanged(EventArgs e)
        {
            if (SelectedIndex == toldIndex && Text == toldText) return;
            toldIndex = SelectedIndex;
            toldText = Text;
            toldValue = EditValue;
            if (EditValueChanged != null) EditValueChanged(this, e);
            properties.RaiseEditValueChanged(this);
        }
    }

    // A combo box whose items show a description and carry a value (ImageComboBoxItem).
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
        internal override RepositoryItemComboBox CreateProperties() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        public override object EditValue
        {
            get { ImageComboBoxItem item = SelectedItem as ImageComboBoxItem; return item == null ? null : item.Value; }
            set
            {
                foreach (object o in Items)
                {
                    ImageComboBoxItem item = o as ImageComboBoxItem;
                    if (item != null && Equals(item.Value, value)) { SelectedItem = item; return; }
                }
                SelectedIndex = -1;
            }
        }
    }

    // A combo box that remembers the values entered (most recently used first).
    public class MRUEdit : ComboBoxEdit
    {
        internal override RepositoryItemComboBox CreateProperties() { return new RepositoryItemMRUEdit(); }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }

        public event AddingMRUItemEventHandler AddingMRUItem;
        public event ButtonPressedEventHandler ButtonClick;
        public event CloseUpEventHandler CloseUp;

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (CloseUp != null) CloseUp(this, new CloseUpEventArgs(EditValue));
        }

        protected override void OnValidated(EventArgs e)
        {
            string text = Text;
            if (!string.IsNullOrEmpty(text) && !Properties.Items.Contains(text))
            {
                AddingMRUItemEventArgs args = new AddingMRUItemEventArgs(text);
                if (AddingMRUItem != null) AddingMRUItem(this, args);
                if (!args.Cancel) Properties.Items.Insert(0, text);
            }
            base.OnValidated(e);
        }
    }

    // A drop-down list of a data source (Properties.DataSource, DisplayMember, ValueMember).
    // The look-up keeps its own EditValue and lists its data source's rows itself (each editor on
    // a list of its own, following the list's changes), selecting the row whose ValueMember equals
    // EditValue, or none; only the user's choice of a row changes EditValue.
    public class LookUpEdit : ComboBox
    {
        readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        readonly List<Button> buttonControls = new List<Button>();
        object editValue;
        IEnumerable source;
        bool selecting;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.Owner = this;
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }
        public string ToolTip { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler QueryPopUp;
        public event ButtonPressedEventHandler ButtonClick;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ProcessNewValueEventHandler ProcessNewValue;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(value, editValue)) return;
                if (EditValueChanging != null)
                {
                    ChangingEventArgs e = new ChangingEventArgs(editValue, value);
                    EditValueChanging(this, e);
                    if (e.Cancel) { ShowValue(); return; }
                }
                editValue = value;
                ShowValue();
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        public int ItemIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        public object GetSelectedDataRow() { return SelectedItem; }

        // A new data source, display or value member: the rows are listed again, EditValue stays.
        internal void SetList(object dataSource)
        {
            IListSource listSource = dataSource as IListSource;
            if (listSource != null) dataSource = listSource.GetList();
            IBindingList list = source as IBindingList;
            if (list != null) list.ListChanged -= ListChanged;
            source = dataSource as IEnumerable;
            list = source as IBindingList;
            if (list != null) list.ListChanged += ListChanged;
            ListChanged(null, null);
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            selecting = true;
            try
            {
                Items.Clear();
                DisplayMember = properties.DisplayMember;
                if (source != null) foreach (object item in source) Items.Add(item);
            }
            finally { selecting = false; }
            ShowValue();
        }

        void ShowValue()
        {
            int index = -1;
            for (int i = 0; i < Items.Count && index < 0; i++)
                if (Equals(FilterItemOnProperty(Items[i], properties.ValueMember), editValue)) index = i;
            selecting = true;
            try { SelectedIndex = index; }
            finally { selecting = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!selecting) EditValue = SelectedIndex < 0 ? null : FilterItemOnProperty(SelectedItem, properties.ValueMember);
        }

        // The buttons after the first (the drop-down arrow the combo box draws) stand left of the arrow;
        // a click on one raises ButtonClick with the button.
        internal void LayoutButtons()
        {
            ButtonEdit.LayoutButtons(this, buttonControls, properties.Buttons, 1, button =>
            {
                if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(button));
                properties.RaiseButtonClick(this, button);
            });
            PlaceButtons();
        }

        // Mono's combo box lays out no docked children: the buttons are placed as it is sized.
        void PlaceButtons()
        {
            int x = ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            for (int i = buttonControls.Count - 1; i >= 0; i--)
            {
                x -= buttonControls[i].Width;
                buttonControls[i].Dock = DockStyle.None;
                buttonControls[i].SetBounds(x, 0, buttonControls[i].Width, ClientSize.Height);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) SetList(null);
            base.Dispose(disposing);
        }

        protected override void OnDropDown(EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(this, args);
            if (args.Cancel) { BeginInvoke((MethodInvoker)delegate { DroppedDown = false; }); return; }
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue));
        }
    }

    // A colour picker: the button opens the colour dialog.
    public class ColorEdit : ButtonEdit
    {
        Color color;

        internal override RepositoryItem CreateProperties() { return new RepositoryItemColorEdit(); }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)PropertiesItem; } }

        public Color Color
        {
            get { return color; }
            set { color = value; EditValue = value; BackColor = value.IsEmpty ? SystemColors.Window : value; Properties.RaiseColorChanged(this); }
        }

        internal override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                dialog.FullOpen = Properties.ShowCustomColors;
                if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
            }
        }
    }

    // A date editor over the WinForms DateTimePicker; ShowPopup drops down the stand-in's own calendar,
    // whose day cells DrawItem may draw.
    public class DateEdit : DateTimePicker, DevExpress.Utils.Win.IPopupControl
    {
        readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        DevExpress.XtraEditors.Popup.PopupDateEditForm popup;

        public event DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler DrawItem;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        public bool IsPopupOpen { get { return popup != null && popup.Visible; } }
        Form DevExpress.Utils.Win.IPopupControl.PopupWindow { get { return popup; } }

        public void ShowPopup()
        {
            if (popup == null) popup = new DevExpress.XtraEditors.Popup.VistaPopupDateEditForm(this);
            popup.Calendar.ShowMonthOf(DateTime);
            Point offset = properties.PopupOffset;
            popup.Location = PointToScreen(new Point(offset.X, Height + offset.Y));
            popup.Show(FindForm());
        }

        internal void RaiseDrawItem(DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs e)
        {
            if (DrawItem != null) DrawItem(this, e);
        }

        // A picked day closes the calendar normally; the editor takes the day unless CloseUp refuses it.
        internal void ClosePopup(DateTime date) { EndPopup(PopupCloseMode.Normal, date.Date + DateTime.TimeOfDay); }
        internal void CancelPopup() { EndPopup(PopupCloseMode.Cancel, DateTime); }

        void EndPopup(PopupCloseMode mode, DateTime value)
        {
            popup.Hide();
            CloseUpEventArgs e = new CloseUpEventArgs(value);
            e.CloseMode = mode;
            if (CloseUp != null) CloseUp(this, e);
            if (mode == PopupCloseMode.Normal && e.AcceptValue) EditValue = e.Value;
            if (Closed != null) Closed(this, new ClosedEventArgs(mode));
        }

        public DateEdit() { properties.Owner = this; Format = DateTimePickerFormat.Short; }

        // The picker shows and types the date in the format the properties name (a standard one,
        // as "G" for the date and time, or a pattern); the short date without one.
        protected override void OnHandleCreated(EventArgs e)
        {
            string format = properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format))
            {
                CustomFormat = format.Length == 1 ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0])[0] : format;
                Format = DateTimePickerFormat.Custom;
            }
            base.OnHandleCreated(e);
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }
        // The error text shows as an error icon in the box, left of its drop-down button, whose
        // tip is the text, until the value changes.
        string errorText = string.Empty;
        PictureBox errorIcon;
        ToolTip errorTip;
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value ?? string.Empty;
                if (errorIcon == null)
                {
                    if (errorText.Length == 0) return;
                    errorIcon = new PictureBox { Image = new Bitmap(SystemIcons.Error.ToBitmap(), 16, 16), Size = new Size(16, 16), Anchor = AnchorStyles.Top | AnchorStyles.Right };
                    errorIcon.Location = new Point(ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 18, (ClientSize.Height - 16) / 2);
                    errorTip = new ToolTip { ShowAlways = true };
                    Controls.Add(errorIcon);
                }
                errorTip.SetToolTip(errorIcon, errorText);
                errorIcon.Visible = errorText.Length > 0;
            }
        }
        // A date the picker cannot show (DateTime.MinValue, an unset time) is held as it is.
        DateTime? held;
        public DateTime DateTime { get { return held ?? Value; } set { if (value < MinDate || value > MaxDate) held = value; else { held = null; Value = value; } } }
        // A bound date too (a password rule's unset expiration date, DateTime.MinValue).
        public object EditValue
        {
            get { return DateTime; }
            set { if (value != null) DateTime = Convert.ToDateTime(value); }
        }

        public event EventHandler DateTimeChanged;
        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (errorText.Length > 0) ErrorText = string.Empty;
            if (DateTimeChanged != null) DateTimeChanged(this, e);
            if (EditValueChanged != null) EditValueChanged(this, e);
            properties.RaiseEditValueChanged(this);
        }
    }

    // A time editor over the WinForms DateTimePicker with up/down buttons.
    public class TimeEdit : DateTimePicker
    {
        readonly RepositoryItemTimeEdit properties = new RepositoryItemTimeEdit();

        public TimeEdit() { properties.Owner = this; Format = DateTimePickerFormat.Time; ShowUpDown = true; }

        public RepositoryItemTimeEdit Properties { get { return properties; } }

        // Up and Down raise the properties' Spin before the picker steps its selected part; a spin
        // the handler takes leaves the picker as it is.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            SpinEventArgs spin = new SpinEventArgs(e.KeyCode == Keys.Up);
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) properties.RaiseSpin(this, spin);
            if (spin.Handled) e.Handled = true; else base.OnKeyDown(e);
        }

        // A time the picker cannot show (DateTime.MinValue) is held as it is.
        DateTime? held;
        public DateTime Time { get { return held ?? Value; } set { if (value < MinDate || value > MaxDate) held = value; else { held = null; Value = value; } } }
        public object EditValue
        {
            get { return Value; }
            set { if (value != null) Value = Convert.ToDateTime(value); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
            properties.RaiseEditValueChanged(this);
        }
    }

    // A check box; EditValue is its checked state.
    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit() { properties.Owner = this; }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
        public string ToolTip { get; set; }
        public IStyleController StyleController { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : (object)Checked; }
            set
            {
                if (value == null) CheckState = CheckState.Indeterminate;
                else Checked = Convert.ToBoolean(value);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (EditValueChanging != null && AutoCheck)
            {
                ChangingEventArgs args = new ChangingEventArgs(Checked, properties.CheckStyle == CheckStyles.Radio ? true : !Checked);
                EditValueChanging(this, args);
                if (args.Cancel) return;
            }
            if (properties.RadioGroupIndex >= 0 && Checked) return;
            base.OnClick(e);
        }

        // Check edits of one RadioGroupIndex act like radio buttons.
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control control in Parent.Controls)
                {
                    CheckEdit other = control as CheckEdit;
                    if (other != null && other != this && other.properties.RadioGroupIndex == properties.RadioGroupIndex) other.Checked = false;
                }
            base.OnCheckedChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
            properties.RaiseEditValueChanged(this);
            properties.RaiseCheckedChanged(this);
        }
    }

    // A set of radio buttons, one for each item of Properties.Items.
    public class RadioGroup : Panel
    {
        readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;

        public RadioGroup() { properties.Owner = this; }

        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= buttons.Count) value = -1;
                if (selectedIndex == value) return;
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        public object EditValue
        {
            get { return selectedIndex < 0 ? null : properties.Items[selectedIndex].Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < properties.Items.Count; i++) if (Equals(properties.Items[i].Value, value)) index = i;
                SelectedIndex = index;
            }
        }

        internal void LayoutItems()
        {
            foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            int count = properties.Items.Count;
            for (int i = 0; i < count; i++)
            {
                RadioButton b = new RadioButton();
                b.Text = properties.Items[i].Description;
                b.AutoSize = true;
                b.Location = new Point(4, 4 + i * 22);
                int index = i;
                b.CheckedChanged += delegate { if (b.Checked) SelectedIndex = index; };
                buttons.Add(b);
                Controls.Add(b);
            }
            if (selectedIndex >= count) selectedIndex = -1;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
        }
    }

    // A picture editor over the WinForms PictureBox; EditValue is the image (or its bytes).
    public class PictureEdit : PictureBox
    {
        public string ToolTip { get; set; }
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();

        public PictureEdit() { properties.Owner = this; }

        public RepositoryItemPictureEdit Properties { get { return properties; } }
        public object MenuManager { get; set; }
        public event EventHandler ImageChanged;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Image; }
            set
            {
                byte[] bytes = value as byte[];
                Image = bytes != null ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
                if (ImageChanged != null) ImageChanged(this, EventArgs.Empty);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }
    }

    public class ImageEdit : PictureBox
    {
        readonly RepositoryItemImageEdit properties = new RepositoryItemImageEdit();
        public ImageEdit() { properties.Owner = this; }
        public RepositoryItemImageEdit Properties { get { return properties; } }
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }

    public interface IStyleController { }

    public class NavigatorButton
    {
        bool enabled = true;
        bool visible = true;
        public NavigatorButton(NavigatorButtonType type) { ButtonType = type; ImageIndex = -1; }
        public NavigatorButtonType ButtonType { get; private set; }
        public string Hint { get; set; }
        public int ImageIndex { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; if (Item != null) Item.Enabled = value; } }
        public bool Visible { get { return visible; } set { visible = value; if (Item != null) Item.Visible = value; } }
        internal ToolStripItem Item { get; set; }
    }

    public class NavigatorCustomButton : NavigatorButton
    {
        public NavigatorCustomButton(int imageIndex, string hint) : base(NavigatorButtonType.Custom) { ImageIndex = imageIndex; Hint = hint; }
        public NavigatorCustomButton(int imageIndex, int imageIndexDisabled, bool enabled, bool visible, string hint, object tag)
            : this(imageIndex, hint) { Enabled = enabled; Visible = visible; Tag = tag; }
        public object Tag { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButtons()
        {
            First = new NavigatorButton(NavigatorButtonType.First);
            PrevPage = new NavigatorButton(NavigatorButtonType.PrevPage);
            Prev = new NavigatorButton(NavigatorButtonType.Prev);
            Next = new NavigatorButton(NavigatorButtonType.Next);
            NextPage = new NavigatorButton(NavigatorButtonType.NextPage);
            Last = new NavigatorButton(NavigatorButtonType.Last);
            Append = new NavigatorButton(NavigatorButtonType.Append);
            Remove = new NavigatorButton(NavigatorButtonType.Remove);
            Edit = new NavigatorButton(NavigatorButtonType.Edit);
            EndEdit = new NavigatorButton(NavigatorButtonType.EndEdit);
            CancelEdit = new NavigatorButton(NavigatorButtonType.CancelEdit);
        }
        public NavigatorButton First { get; private set; }
        public NavigatorButton PrevPage { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton NextPage { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton Edit { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }

        internal IEnumerable<NavigatorButton> All
        {
            get { return new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }; }
        }
    }

    public class NavigatorCustomButtons : List<NavigatorCustomButton> { }

    // A strip of navigation buttons; a click raises ButtonClick with the button.
    public class ControlNavigator : ToolStrip
    {
        readonly NavigatorButtons buttons = new NavigatorButtons();
        readonly NavigatorCustomButtons customButtons = new NavigatorCustomButtons();

        public ControlNavigator() { GripStyle = ToolStripGripStyle.Hidden; }

        public NavigatorButtons Buttons { get { return buttons; } }
        public NavigatorCustomButtons CustomButtons { get { return customButtons; } }
        public object NavigatableControl { get; set; }
        public new bool ShowToolTips { get { return ShowItemToolTips; } set { ShowItemToolTips = value; } }

        public event NavigatorButtonClickEventHandler ButtonClick;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Items.Clear();
            foreach (NavigatorButton button in buttons.All) AddItem(button);
            foreach (NavigatorButton button in customButtons) AddItem(button);
        }

        void AddItem(NavigatorButton button)
        {
            ToolStripButton item = new ToolStripButton(button.ButtonType == NavigatorButtonType.Custom ? "" : button.ButtonType.ToString());
            item.ToolTipText = button.Hint;
            item.Enabled = button.Enabled;
            item.Visible = button.Visible;
            if (button.ImageIndex >= 0 && ImageList != null && button.ImageIndex < ImageList.Images.Count) item.Image = ImageList.Images[button.ImageIndex];
            item.Click += delegate
            {
                NavigatorButtonClickEventArgs e = new NavigatorButtonClickEventArgs(button);
                if (ButtonClick != null) ButtonClick(this, e);
                if (!e.Handled) DoAction(button.ButtonType);
            };
            button.Item = item;
            Items.Add(item);
        }

        // A button the handler leaves unhandled does its own work on the tree list it navigates, whose
        // records are a binding list: the moves focus another node, Append adds a record through the
        // list and focuses its node, Remove removes the focused node's record (its editor closing with
        // it unposted), Edit, EndEdit and CancelEdit open, post and cancel the cell editor.
        void DoAction(NavigatorButtonType type)
        {
            DevExpress.XtraTreeList.TreeList list = NavigatableControl as DevExpress.XtraTreeList.TreeList;
            if (list == null) return;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = list.FocusedNode;
            TreeNode target = null;
            IBindingList records = list.DataSource as IBindingList;
            bool down = type == NavigatorButtonType.Next || type == NavigatorButtonType.NextPage;
            int steps = type == NavigatorButtonType.PrevPage || type == NavigatorButtonType.NextPage ? Math.Max(1, list.VisibleCount) : 1;
            switch (type)
            {
                case NavigatorButtonType.First: if (list.Nodes.Count > 0) target = list.Nodes[0]; break;
                case NavigatorButtonType.Last: list.MoveLast(); break;
                case NavigatorButtonType.Prev:
                case NavigatorButtonType.PrevPage:
                case NavigatorButtonType.Next:
                case NavigatorButtonType.NextPage:
                    for (TreeNode n = node; steps-- > 0 && n != null; )
                        if ((n = down ? n.NextVisibleNode : n.PrevVisibleNode) != null) target = n;
                    break;
                case NavigatorButtonType.Append:
                    if (records == null) return;
                    object record = records.AddNew();
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode added in DevExpress.XtraTreeList.TreeList.AllNodes(list.Nodes))
                        if (added.DataRecord == record) target = added;
                    break;
                case NavigatorButtonType.Remove:
                    if (records == null || node == null) return;
                    records.Remove(list.GetDataRecordByNode(node));
                    list.HideEditor();
                    break;
                case NavigatorButtonType.Edit: list.ShowEditor(); break;
                case NavigatorButtonType.EndEdit: list.EndCurrentEdit(); break;
                case NavigatorButtonType.CancelEdit: list.CancelCurrentEdit(); break;
            }
            if (target != null) list.SetFocusedNode(target);
        }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class ShowDropDownControlEventArgs : EventArgs { }
    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.XtraEditors.Drawing;

    // Where the buttons of a ButtonEdit lie, to find the one under a point.
    public class TextEditViewInfo
    {
        internal TextEditViewInfo(Rectangle clientRect, Rectangle errorIconBounds) { ClientRect = clientRect; ErrorIconBounds = errorIconBounds; }
        public Rectangle ClientRect { get; private set; }
        public Rectangle ErrorIconBounds { get; private set; }
    }

    public class ButtonEditViewInfo
    {
        readonly ButtonEdit edit;
        readonly List<Button> buttons;

        internal ButtonEditViewInfo(ButtonEdit edit, List<Button> buttons) { this.edit = edit; this.buttons = buttons; }

        public EditorButtonObjectInfoArgs ButtonInfoByPoint(Point point)
        {
            foreach (Button b in buttons)
                if (b.Bounds.Contains(point)) return new EditorButtonObjectInfoArgs((EditorButton)b.Tag);
            return null;
        }
    }

}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.XtraEditors.Controls;

    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
}

namespace DevExpress.XtraEditors
{
    // Message boxes, shown by the WinForms MessageBox.
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }
}
