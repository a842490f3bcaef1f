// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the "Properties" objects of the editors.
// Values that change what the editor does (read-only, length, password char, items, data source, range)
// are passed on to the editor that owns them; appearance and look-and-feel values are only held.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight, ArrowUpLeft }

    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceDisabled = new AppearanceObject();
        readonly AppearanceObject appearanceFocused = new AppearanceObject();
        readonly AppearanceObject appearanceReadOnly = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        readonly FormatInfo displayFormat = new FormatInfo();
        readonly FormatInfo editFormat = new FormatInfo();
        bool readOnly;
        bool enabled = true;

        // The editor control that uses these properties (null for an in-place repository item).
        internal Control Owner { get; set; }

        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public bool UseParentBackground { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public ExportMode ExportMode { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public AppearanceObject AppearanceFocused { get { return appearanceFocused; } }
        public AppearanceObject AppearanceReadOnly { get { return appearanceReadOnly; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; ApplyReadOnly(); OnPropertiesChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (Owner != null) Owner.Enabled = value; OnPropertiesChanged(); }
        }

        // The text editor that owns these properties hears of a change that reaches it.
        internal void OnPropertiesChanged()
        {
            TextEdit edit = Owner as TextEdit;
            if (edit != null) edit.RaisePropertiesChanged();
        }

        internal virtual void ApplyReadOnly()
        {
            TextBoxBase box = Owner as TextBoxBase;
            if (box != null) box.ReadOnly = readOnly;
            UpDownBase upDown = Owner as UpDownBase;
            if (upDown != null) upDown.ReadOnly = readOnly;
        }

        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;

        internal void RaiseEditValueChanged(object sender)
        {
            if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty);
        }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(sender, e);
        }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties mask = new MaskProperties();
        int maxLength;
        char passwordChar;
        bool useSystemPasswordChar;

        public MaskProperties Mask { get { return mask; } }
        public bool ValidateOnEnterKey { get; set; }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; TextBox box = Owner as TextBox; if (box != null) box.MaxLength = value > 0 ? value : 32767; }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; TextBox box = Owner as TextBox; if (box != null) box.PasswordChar = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return useSystemPasswordChar; }
            set { useSystemPasswordChar = value; TextBox box = Owner as TextBox; if (box != null) box.UseSystemPasswordChar = value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            buttons.Changed += delegate
            {
                ButtonEdit edit = Owner as ButtonEdit; if (edit != null) edit.LayoutButtons();
                LookUpEdit lookUp = Owner as LookUpEdit; if (lookUp != null) lookUp.LayoutButtons();
            };
        }

        public EditorButtonCollection Buttons { get { return buttons; } }
        public BorderStyles ButtonsStyle { get; set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; ApplyReadOnly(); }
        }

        internal override void ApplyReadOnly()
        {
            TextBoxBase box = Owner as TextBoxBase;
            if (box != null) box.ReadOnly = ReadOnly || textEditStyle != TextEditStyles.Standard;
            ComboBox combo = Owner as ComboBox;
            if (combo != null) combo.DropDownStyle = textEditStyle == TextEditStyles.Standard && !(combo is LookUpEdit) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // A list or date picker has no read-only state of its own: it takes no input instead.
            if (combo != null || Owner is DateTimePicker) Owner.Enabled = Enabled && !ReadOnly;
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonPressed != null) ButtonPressed(sender, e);
            if (ButtonClick != null) ButtonClick(sender, e);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        PopupContainerControl popupControl;
        // As in DevExpress, the editor's popup control shows only in its popup, not where the form holds it.
        public PopupContainerControl PopupControl { get { return popupControl; } set { popupControl = value; if (value != null) value.Visible = false; } }
        public bool CloseOnLostFocus { get; set; }
        public bool CloseOnOuterMouseClick { get; set; }
        public AppearanceObject AppearanceDropDown { get { return Appearance; } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public RepositoryItemComboBox() { items.Changed += delegate { SyncItems(); }; }

        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; }
        public bool HotTrackItems { get; set; }
        public bool PopupSizeable { get; set; }
        public AppearanceObject AppearanceDropDown { get { return Appearance; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedIndexChanged(object sender)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(sender, EventArgs.Empty);
            if (SelectedValueChanged != null) SelectedValueChanged(sender, EventArgs.Empty);
        }

        // The owning combo box lists exactly these items.
        internal void SyncItems()
        {
            ComboBox combo = Owner as ComboBox;
            if (combo == null) return;
            object selected = combo.SelectedItem;
            combo.BeginUpdate();
            combo.Items.Clear();
            foreach (object item in items) combo.Items.Add(item);
            combo.EndUpdate();
            if (selected != null && combo.Items.Contains(selected)) combo.SelectedItem = selected;
        }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public bool AllowRemoveMRUItems { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public ImageCollection SmallImages { get; set; }
        public ImageCollection LargeImages { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        object dataSource;
        string displayMember = "";
        string valueMember = "";

        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public int DropDownRows { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowLines { get; set; }
        public int PopupWidth { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; }
        public SearchMode SearchMode { get; set; }
        public AppearanceObject AppearanceDropDown { get { return Appearance; } }
        public AppearanceObject AppearanceDropDownHeader { get { return Appearance; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; Bind(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; Bind(); }
        }

        // The owning look-up lists the data source, showing DisplayMember and keeping ValueMember.
        void Bind()
        {
            LookUpEdit edit = Owner as LookUpEdit;
            if (edit != null) edit.SetList(dataSource);
        }

        public event ProcessNewValueEventHandler ProcessNewValue;
        public event CloseUpEventHandler CloseUp;

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e)
        {
            if (CloseUp != null) CloseUp(sender, e);
        }

        internal void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (ProcessNewValue != null) ProcessNewValue(sender, e);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public bool ShowToday { get; set; }
        // Where the calendar drops down, from the editor's lower left corner.
        public Point PopupOffset { get; set; }
        public AppearanceObject AppearanceDropDown { get { return Appearance; } }
        public AppearanceObject AppearanceDropDownHeader { get { return Appearance; } }
        public AppearanceObject AppearanceDropDownHeaderHighlight { get { return Appearance; } }
        public AppearanceObject AppearanceDropDownHighlight { get { return Appearance; } }

        public DateTime MinValue
        {
            get { DateTimePicker picker = Owner as DateTimePicker; return picker == null ? DateTimePicker.MinimumDateTime : picker.MinDate; }
            set { DateTimePicker picker = Owner as DateTimePicker; if (picker != null) picker.MinDate = value; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public event ChangingEventHandler EditValueChanging;
        public event SpinEventHandler Spin;

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(sender, e);
        }

        internal void RaiseSpin(object sender, SpinEventArgs e)
        {
            if (Spin != null) Spin(sender, e);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue;
        decimal maxValue;
        decimal increment = 1;
        bool isFloatValue = true;

        public decimal MinValue { get { return minValue; } set { minValue = value; ApplyRange(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; ApplyRange(); } }
        public decimal Increment { get { return increment; } set { increment = value; ApplyRange(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; ApplyRange(); } }

        public event EventHandler ValueChanged;

        internal void RaiseValueChanged(object sender)
        {
            if (ValueChanged != null) ValueChanged(sender, EventArgs.Empty);
        }

        // Both bounds zero means no limit, as in the editor this stands in for. A minimum above the
        // maximum is a range half set (a designer's MinValue before its MaxValue): the value waits for the other bound.
        internal void ApplyRange()
        {
            SpinEdit spin = Owner as SpinEdit;
            if (spin != null && minValue <= maxValue) spin.Value = spin.Clamp(spin.Value);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowColorDialog { get; set; }
        public bool ShowCustomColors { get; set; }
        public bool ShowSystemColors { get; set; }
        public bool ShowPopupShadow { get; set; }
        public event EventHandler ColorChanged;

        internal void RaiseColorChanged(object sender)
        {
            if (ColorChanged != null) ColorChanged(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public CheckStyles CheckStyle { get; set; }
        // -1: no group; check edits of one index from 0 on act as radio buttons.
        public int RadioGroupIndex { get; set; } = -1;
        public string DisplayValueChecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public bool AutoWidth { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; if (Owner != null) Owner.Text = caption; }
        }

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender)
        {
            if (CheckedChanged != null) CheckedChanged(sender, EventArgs.Empty);
        }

        internal override void ApplyReadOnly()
        {
            CheckBox box = Owner as CheckBox;
            if (box != null) box.AutoCheck = !ReadOnly;
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        readonly RadioGroupItemCollection items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup() { items.Changed += delegate { RadioGroup group = Owner as RadioGroup; if (group != null) group.LayoutItems(); }; }

        public RadioGroupItemCollection Items { get { return items; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;

        public bool ShowMenu { get; set; }
        public ContentAlignment PictureAlignment { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                PictureBox box = Owner as PictureBox;
                if (box != null) box.SizeMode = value == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
            }
        }
    }

    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
        public bool ShowMenu { get; set; }
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100;

        public int Step { get; set; }
        public bool PercentView { get; set; }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; ProgressBar bar = Owner as ProgressBar; if (bar != null) bar.Maximum = value; }
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int maximum = 10;
        int minimum;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; TrackBar bar = Owner as TrackBar; if (bar != null) bar.Minimum = value; }
        }

        public Orientation Orientation
        {
            get { TrackBar bar = Owner as TrackBar; return bar == null ? Orientation.Horizontal : bar.Orientation; }
            set { TrackBar bar = Owner as TrackBar; if (bar != null) bar.Orientation = value; }
        }

        public event MouseEventHandler MouseWheel;
        internal void RaiseMouseWheel(object sender, MouseEventArgs e) { if (MouseWheel != null) MouseWheel(sender, e); }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; TrackBar bar = Owner as TrackBar; if (bar != null) bar.Maximum = value; }
        }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }
}
