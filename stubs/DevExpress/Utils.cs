// Stand-in for DevExpress.Utils (DevExpress WinForms): appearances, image collections, tool tips, shortcuts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipType { Default, Standard, SuperTip }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }
    public enum ToolTipImageAlignment { Default, Left, Right }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }

        public StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat();
            format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            if (Trimming == Trimming.EllipsisCharacter) format.Trimming = StringTrimming.EllipsisCharacter;
            else if (Trimming == Trimming.EllipsisWord) format.Trimming = StringTrimming.EllipsisWord;
            return format;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    // Colours, font and text layout of an element; draws with them in custom-draw handlers.
    public class AppearanceObject
    {
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();
        Font font;

        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        Color Fore { get { return ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor; } }

        public Brush GetForeBrush(GraphicsCache cache) { return new SolidBrush(Fore); }
        public Pen GetForePen(GraphicsCache cache) { return new Pen(Fore); }
        public StringFormat GetStringFormat() { return textOptions.GetStringFormat(); }

        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            if (BackColor.IsEmpty) return;
            using (Brush brush = new SolidBrush(BackColor)) cache.Graphics.FillRectangle(brush, bounds);
        }

        public void DrawBackground(GraphicsCache cache, Rectangle bounds, bool useZeroOffset)
        {
            FillRectangle(cache, bounds);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (Brush brush = GetForeBrush(cache)) cache.Graphics.DrawString(text, Font, brush, bounds, GetStringFormat());
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, Brush brush, StringFormat format)
        {
            cache.Graphics.DrawString(text, font, brush, bounds, format);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    // The image stream that the designer stores for an ImageCollection. In a resx it is written
    // as the number of images it held; each comes back as a blank placeholder (16x16), so that
    // the indices the designer gave keep their place until the real images are put in.
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal readonly List<Image> Images = new List<Image>();
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            ImageCollectionStreamer streamer = new ImageCollectionStreamer();
            for (int i = int.Parse(text.Trim(), System.Globalization.CultureInfo.InvariantCulture); i > 0; i--)
                streamer.Images.Add(new Bitmap(16, 16));
            return streamer;
        }
    }

    // A list of images indexed like an ImageList.
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList();
        public ImageCollection() { list.ColorDepth = ColorDepth.Depth32Bit; }
        public ImageCollection(IContainer container) : this() { container.Add(this); }
        public ImageList.ImageCollection Images { get { return list.Images; } }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public ImageCollectionStreamer ImageStream
        {
            set { if (value != null) foreach (Image image in value.Images) list.Images.Add(image); }
        }
        internal ImageList List { get { return list; } }
        public void BeginInit() { }
        public void EndInit() { }

        // Where a WinForms ImageList is expected (tree, list), the collection's images serve.
        public static implicit operator ImageList(ImageCollection collection) { return collection == null ? null : collection.list; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ToolTipImageAlignment ImageAlign { get; set; }
        public bool AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : ToolTipItem { }

    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            ToolTipItem item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
    }

    // A rich tool tip: its items' texts are shown one per line.
    public class SuperToolTip
    {
        readonly ToolTipItemCollection items = new ToolTipItemCollection();
        public ToolTipItemCollection Items { get { return items; } }
        public bool AllowHtmlText { get; set; }
        internal string Text
        {
            get
            {
                List<string> lines = new List<string>();
                foreach (ToolTipItem item in items) if (!string.IsNullOrEmpty(item.Text)) lines.Add(item.Text);
                return string.Join(Environment.NewLine, lines.ToArray());
            }
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; private set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public bool AutoHide { get; set; }
        public ToolTipIconType IconType { get; set; }
        public int ImageIndex { get; set; }
        public bool Rounded { get; set; }
        public Control SelectedControl { get; set; }
        public bool Show { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Point ControlMousePosition { get; private set; }
        public Control SelectedControl { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // Tool tips of controls, shown through a WinForms ToolTip.
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        Control shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container.Add(this); }

        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceTitle = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceTitle { get { return appearanceTitle; } }

        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public DefaultBoolean CloseOnClick { get; set; }
        public bool ShowShadow { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs { Show = true, AutoHide = true }; }

        public void SetToolTip(Control control, string text)
        {
            tip.SetToolTip(control, text);
            if (GetActiveObjectInfo != null) control.MouseMove -= OnMouseMove;
            if (GetActiveObjectInfo != null) control.MouseMove += OnMouseMove;
        }
        public void SetTitle(Control control, string title) { tip.ToolTipTitle = title; }
        public void SetSuperTip(Control control, SuperToolTip superTip) { if (superTip != null) tip.SetToolTip(control, superTip.Text); }
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }

        // Asks the handler what lies under the mouse and shows its text.
        void OnMouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo(this, args);
            string text = args.Info == null ? null : args.Info.Text;
            if (tip.GetToolTip(control) != (text ?? "")) tip.SetToolTip(control, text);
        }

        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenPoint)
        {
            if (BeforeShow != null) BeforeShow(this, args);
            if (!args.Show) return;
            Control control = args.SelectedControl ?? Form.ActiveForm;
            string text = args.ToolTip ?? (args.SuperTip == null ? "" : args.SuperTip.Text);
            if (control == null) return;
            tip.ToolTipTitle = args.Title ?? "";
            tip.Show(text, control, control.PointToClient(screenPoint), AutoPopDelay > 0 ? AutoPopDelay : 5000);
            shownOn = control;
        }

        public void ShowHint(string text) { ShowHint(text, Cursor.Position); }

        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            args.SelectedControl = control;
            ShowHint(args, control.PointToScreen(new Point(0, control.Height)));
        }

        public void ShowHint(string text, Point screenPoint)
        {
            Control control = Form.ActiveForm;
            if (control == null) return;
            tip.Show(text, control, control.PointToClient(screenPoint), AutoPopDelay > 0 ? AutoPopDelay : 5000);
            shownOn = control;
        }

        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            Point at = location == ToolTipLocation.RightCenter ? new Point(control.Width, control.Height / 2) : new Point(0, control.Height);
            tip.Show(text, control, at, AutoPopDelay > 0 ? AutoPopDelay : 5000);
            shownOn = control;
        }

        public void ShowHint(string text, string title, Point screenPoint)
        {
            tip.ToolTipTitle = title ?? "";
            ShowHint(text, screenPoint);
        }

        public void HideHint()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    // Holds the Graphics that a custom-draw handler paints on.
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }
}

namespace DevExpress.Utils
{
    // How a value is formatted for display: {0:FormatString} by FormatType.
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        internal string Format(object value)
        {
            if (value == null) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            return string.Format("{0:" + FormatString + "}", value);
        }
    }
}

namespace DevExpress.Utils
{
    // The named appearances of a view (rows, headers, groups, pages): held only.
    public class AppearanceCollection
    {
        readonly System.Collections.Generic.Dictionary<string, AppearanceObject> items = new System.Collections.Generic.Dictionary<string, AppearanceObject>();

        AppearanceObject Get(string name)
        {
            AppearanceObject a;
            if (!items.TryGetValue(name, out a)) items[name] = a = new AppearanceObject();
            return a;
        }

        public AppearanceObject Background { get { return Get("Background"); } }
        public AppearanceObject Button { get { return Get("Button"); } }
        public AppearanceObject ButtonDisabled { get { return Get("ButtonDisabled"); } }
        public AppearanceObject ButtonHotTracked { get { return Get("ButtonHotTracked"); } }
        public AppearanceObject ButtonPressed { get { return Get("ButtonPressed"); } }
        public AppearanceObject CardCaption { get { return Get("CardCaption"); } }
        public AppearanceObject ColumnFilterButton { get { return Get("ColumnFilterButton"); } }
        public AppearanceObject ColumnFilterButtonActive { get { return Get("ColumnFilterButtonActive"); } }
        public AppearanceObject Empty { get { return Get("Empty"); } }
        public AppearanceObject EmptySpace { get { return Get("EmptySpace"); } }
        public AppearanceObject EvenRow { get { return Get("EvenRow"); } }
        public AppearanceObject FieldCaption { get { return Get("FieldCaption"); } }
        public AppearanceObject FieldValue { get { return Get("FieldValue"); } }
        public AppearanceObject FilterCloseButton { get { return Get("FilterCloseButton"); } }
        public AppearanceObject FilterPanel { get { return Get("FilterPanel"); } }
        public AppearanceObject FixedLine { get { return Get("FixedLine"); } }
        public AppearanceObject FocusedCardCaption { get { return Get("FocusedCardCaption"); } }
        public AppearanceObject FocusedCell { get { return Get("FocusedCell"); } }
        public AppearanceObject FocusedRow { get { return Get("FocusedRow"); } }
        public AppearanceObject FooterPanel { get { return Get("FooterPanel"); } }
        public AppearanceObject GroupBackground { get { return Get("GroupBackground"); } }
        public AppearanceObject GroupButton { get { return Get("GroupButton"); } }
        public AppearanceObject GroupFooter { get { return Get("GroupFooter"); } }
        public AppearanceObject GroupHeader { get { return Get("GroupHeader"); } }
        public AppearanceObject GroupHeaderActive { get { return Get("GroupHeaderActive"); } }
        public AppearanceObject GroupHeaderHotTracked { get { return Get("GroupHeaderHotTracked"); } }
        public AppearanceObject GroupHeaderPressed { get { return Get("GroupHeaderPressed"); } }
        public AppearanceObject GroupPanel { get { return Get("GroupPanel"); } }
        public AppearanceObject GroupRow { get { return Get("GroupRow"); } }
        public AppearanceObject Header { get { return Get("Header"); } }
        public AppearanceObject HeaderActive { get { return Get("HeaderActive"); } }
        public AppearanceObject HeaderDisabled { get { return Get("HeaderDisabled"); } }
        public AppearanceObject HeaderHotTracked { get { return Get("HeaderHotTracked"); } }
        public AppearanceObject HeaderPanel { get { return Get("HeaderPanel"); } }
        public AppearanceObject HideSelectionCardCaption { get { return Get("HideSelectionCardCaption"); } }
        public AppearanceObject HideSelectionRow { get { return Get("HideSelectionRow"); } }
        public AppearanceObject Hint { get { return Get("Hint"); } }
        public AppearanceObject HorzLine { get { return Get("HorzLine"); } }
        public AppearanceObject Item { get { return Get("Item"); } }
        public AppearanceObject ItemActive { get { return Get("ItemActive"); } }
        public AppearanceObject ItemDisabled { get { return Get("ItemDisabled"); } }
        public AppearanceObject ItemHotTracked { get { return Get("ItemHotTracked"); } }
        public AppearanceObject ItemPressed { get { return Get("ItemPressed"); } }
        public AppearanceObject LinkDropTarget { get { return Get("LinkDropTarget"); } }
        public AppearanceObject NavPaneContentButton { get { return Get("NavPaneContentButton"); } }
        public AppearanceObject NavPaneContentButtonHotTracked { get { return Get("NavPaneContentButtonHotTracked"); } }
        public AppearanceObject NavPaneContentButtonPressed { get { return Get("NavPaneContentButtonPressed"); } }
        public AppearanceObject NavPaneContentButtonReleased { get { return Get("NavPaneContentButtonReleased"); } }
        public AppearanceObject NavigationPaneHeader { get { return Get("NavigationPaneHeader"); } }
        public AppearanceObject OddRow { get { return Get("OddRow"); } }
        public AppearanceObject PageClient { get { return Get("PageClient"); } }
        public AppearanceObject Preview { get { return Get("Preview"); } }
        public AppearanceObject Row { get { return Get("Row"); } }
        public AppearanceObject RowSeparator { get { return Get("RowSeparator"); } }
        public AppearanceObject SelectedCardCaption { get { return Get("SelectedCardCaption"); } }
        public AppearanceObject SelectedRow { get { return Get("SelectedRow"); } }
        public AppearanceObject SeparatorLine { get { return Get("SeparatorLine"); } }
        public AppearanceObject TopNewRow { get { return Get("TopNewRow"); } }
        public AppearanceObject TreeLine { get { return Get("TreeLine"); } }
        public AppearanceObject VertLine { get { return Get("VertLine"); } }
    }
}

namespace DevExpress.Utils
{
    // Names the property that holds the images an image index picks from (for the designer).
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageListAttribute : Attribute
    {
        public ImageListAttribute(string imageListPropertyName) { ImageListPropertyName = imageListPropertyName; }
        public string ImageListPropertyName { get; private set; }
    }
}

namespace DevExpress.Utils.Design
{
    // The designer's editor of an image index: an integer entered as such.
    public class ImageIndexesEditor : System.Drawing.Design.UITypeEditor { }
}
