// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms): links draw their content into BrickGraphics,
// which records it; the printing system prints and previews the record through a WinForms PrintDocument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { None, Print, PrintDirect, PageSetup, Watermark, EditWatermark, ExportFile, SendFile, ClosePreview }

    [Flags]
    public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }

    public class Watermark
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }

        public void CopyFrom(Watermark other)
        {
            if (other == null) return;
            Text = other.Text; Image = other.Image; ForeColor = other.ForeColor; Font = other.Font;
        }
    }

    public interface IPrintControl
    {
        PrintingSystem PrintingSystem { get; }
    }

    public interface ICommandHandler
    {
        void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled);
        bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl);
    }

    // Records what a link draws; coordinates are within the page's client area.
    public class BrickGraphics
    {
        readonly List<Action<Graphics, PointF>> bricks = new List<Action<Graphics, PointF>>();
        static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        public BrickGraphics() { Font = System.Windows.Forms.Control.DefaultFont; BorderColor = Color.Black; ClientPageSize = new SizeF(750, 1000); }

        public Font Font { get; set; }
        public Color BorderColor { get; set; }
        public SizeF ClientPageSize { get; internal set; }
        internal float Height { get; private set; }

        public SizeF MeasureString(string text) { return measure.MeasureString(text ?? "", Font); }

        public void DrawRect(RectangleF rect, BorderSide sides, Color backColor, Color borderColor)
        {
            Grow(rect);
            bricks.Add((g, o) =>
            {
                RectangleF r = new RectangleF(rect.X + o.X, rect.Y + o.Y, rect.Width, rect.Height);
                using (Brush b = new SolidBrush(backColor)) g.FillRectangle(b, r);
                DrawBorder(g, r, sides, borderColor);
            });
        }

        public void DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
        {
            Font font = Font;
            Color border = BorderColor;
            Grow(rect);
            bricks.Add((g, o) =>
            {
                RectangleF r = new RectangleF(rect.X + o.X, rect.Y + o.Y, rect.Width, rect.Height);
                using (Brush b = new SolidBrush(foreColor)) g.DrawString(text ?? "", font, b, r);
                DrawBorder(g, r, sides, border);
            });
        }

        public void DrawImage(Image image, RectangleF rect) { DrawImage(image, rect, BorderSide.None, Color.Transparent); }

        public void DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor)
        {
            Color border = BorderColor;
            Grow(rect);
            bricks.Add((g, o) =>
            {
                RectangleF r = new RectangleF(rect.X + o.X, rect.Y + o.Y, rect.Width, rect.Height);
                using (Brush b = new SolidBrush(backColor)) g.FillRectangle(b, r);
                if (image != null) g.DrawImage(image, r);
                DrawBorder(g, r, sides, border);
            });
        }

        static void DrawBorder(Graphics g, RectangleF r, BorderSide sides, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                if ((sides & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if ((sides & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if ((sides & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if ((sides & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }

        void Grow(RectangleF rect) { Height = Math.Max(Height, rect.Bottom); }

        internal void Render(Graphics g, PointF origin) { foreach (Action<Graphics, PointF> brick in bricks) brick(g, origin); }

        internal void Clear() { bricks.Clear(); Height = 0; }
    }

    // Prints the areas that a link drew: header, inner page header, detail and footer, one below the other.
    public class PrintingSystem : Component
    {
        readonly Watermark watermark = new Watermark();
        readonly BrickGraphics graph = new BrickGraphics();
        readonly XtraPageSettings pageSettings = new XtraPageSettings();
        internal readonly List<BrickGraphics> Areas = new List<BrickGraphics>();

        public BrickGraphics Graph { get { return graph; } }
        public XtraPageSettings PageSettings { get { return pageSettings; } }
        public Watermark Watermark { get { return watermark; } }

        internal PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            document.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                foreach (BrickGraphics area in Areas)
                {
                    area.Render(e.Graphics, new PointF(e.MarginBounds.Left, y));
                    y += area.Height;
                }
                if (!string.IsNullOrEmpty(watermark.Text))
                    using (Brush b = new SolidBrush(Color.FromArgb(60, watermark.ForeColor.IsEmpty ? Color.Gray : watermark.ForeColor)))
                        e.Graphics.DrawString(watermark.Text, watermark.Font ?? new Font(FontFamily.GenericSansSerif, 48), b, e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height / 2);
                e.HasMorePages = false;
            };
            return document;
        }

    }

    // The page settings of a printing system (the paper it prints on).
    public class XtraPageSettings
    {
        public PaperKind PaperKind { get; set; }
    }

    // A printable document: CreateDocument has the link draw each area into the printing system.
    // The left, center and right texts of a page header or footer.
    public class PageHeaderArea
    {
        public System.Collections.Specialized.StringCollection Content { get; } = new System.Collections.Specialized.StringCollection();
    }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageHeaderArea Footer { get; } = new PageHeaderArea();
    }

    public class Link : Component
    {
        public Link() { }
        public Link(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; set; }

        // The texts of the page header and footer (a PageHeaderFooter).
        public object PageHeaderFooter { get; set; } = new PageHeaderFooter();

        // Hands the link's page settings to its printing system; the stand-in's link has none.
        protected void UpdatePageSettings() { }

        public void CreateDocument() { CreateDocument(PrintingSystem ?? (PrintingSystem = new PrintingSystem())); }

        public virtual void CreateDocument(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            printingSystem.Areas.Clear();
            Draw(printingSystem, CreateMarginalHeader);
            Draw(printingSystem, CreateInnerPageHeader);
            Draw(printingSystem, CreateDetail);
            Draw(printingSystem, CreateMarginalFooter);
        }

        void Draw(PrintingSystem printingSystem, Action<BrickGraphics> area)
        {
            BrickGraphics graph = new BrickGraphics();
            graph.ClientPageSize = printingSystem.Graph.ClientPageSize;
            area(graph);
            printingSystem.Areas.Add(graph);
        }

        protected virtual void CreateMarginalHeader(BrickGraphics graph) { }
        protected virtual void CreateInnerPageHeader(BrickGraphics graph) { }
        protected virtual void CreateDetail(BrickGraphics graph) { }
        protected virtual void CreateMarginalFooter(BrickGraphics graph) { }

        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl) { return false; }
        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled) { }
    }

    // Prints a control's content: the lines of a tree or list, the rows of a grid.
    public class PrintableComponentLink : Link
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem printingSystem) : base(printingSystem) { }

        public object Component { get; set; }

        protected override void CreateDetail(BrickGraphics graph)
        {
            float y = 0;
            foreach (string line in Lines())
            {
                SizeF size = graph.MeasureString(line);
                graph.DrawString(line, Color.Black, new RectangleF(0, y, graph.ClientPageSize.Width, size.Height), BorderSide.None);
                y += size.Height;
            }
        }

        IEnumerable<string> Lines()
        {
            TreeView tree = Component as TreeView;
            if (tree != null) { foreach (string line in TreeLines(tree.Nodes, "")) yield return line; yield break; }
            DataGridView grid = Component as DataGridView;
            if (grid != null)
            {
                List<string> header = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns) if (column.Visible) header.Add(column.HeaderText);
                yield return string.Join("\t", header.ToArray());
                foreach (DataGridViewRow row in grid.Rows)
                {
                    List<string> cells = new List<string>();
                    foreach (DataGridViewCell cell in row.Cells) if (cell.OwningColumn.Visible) cells.Add(Convert.ToString(cell.FormattedValue));
                    yield return string.Join("\t", cells.ToArray());
                }
                yield break;
            }
            ListBox list = Component as ListBox;
            if (list != null) { foreach (object item in list.Items) yield return list.GetItemText(item); yield break; }
            System.Windows.Forms.Control control = Component as System.Windows.Forms.Control;
            if (control != null) yield return control.Text;
        }

        static IEnumerable<string> TreeLines(TreeNodeCollection nodes, string indent)
        {
            foreach (TreeNode node in nodes)
            {
                yield return indent + node.Text;
                foreach (string line in TreeLines(node.Nodes, indent + "    ")) yield return line;
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    // Shows a printing system's pages.
    public class PrintControl : PrintPreviewControl, DevExpress.XtraPrinting.IPrintControl
    {
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        DevExpress.XtraPrinting.PrintingSystem printingSystem;

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public DevExpress.XtraPrinting.PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set { printingSystem = value; UpdatePageView(); }
        }

        public void UpdatePageView()
        {
            Document = printingSystem == null ? null : printingSystem.CreatePrintDocument();
            InvalidatePreview();
        }
    }

    // Edits the text of a watermark.
    public class WatermarkEditorForm : DevExpress.XtraEditors.XtraForm
    {
        readonly DevExpress.XtraPrinting.Watermark watermark = new DevExpress.XtraPrinting.Watermark();
        readonly TextBox text = new TextBox();

        public WatermarkEditorForm()
        {
            Text = "Watermark";
            ClientSize = new Size(300, 80);
            text.SetBounds(10, 10, 280, 20);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 45, 75, 25);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 45, 75, 25);
            Controls.AddRange(new System.Windows.Forms.Control[] { text, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += delegate { if (DialogResult == DialogResult.OK) watermark.Text = text.Text; };
        }

        public DevExpress.XtraPrinting.Watermark Watermark { get { return watermark; } }

        public void Assign(DevExpress.XtraPrinting.Watermark source)
        {
            watermark.CopyFrom(source);
            text.Text = watermark.Text;
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { None }

    // The strings of the print preview; Active replaces them.
    public class PreviewLocalizer
    {
        static PreviewLocalizer active = new PreviewLocalizer();
        public static PreviewLocalizer Active { get { return active; } set { active = value ?? new PreviewLocalizer(); } }
        public virtual string GetLocalizedString(PreviewStringId id) { return id.ToString(); }
    }
}
