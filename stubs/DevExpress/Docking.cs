// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms): dock panels docked to the sides of a form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockTop { get; set; }
        public bool AllowFloating { get; set; }
        public bool ShowAutoHideButton { get; set; }
        public bool ShowCloseButton { get; set; }
    }

    // The client area of a dock panel, holding its controls.
    public class ControlContainer : Panel { }

    // A panel docked to a side of its manager's form, or floating in a window of its own.
    public class DockPanel : Panel
    {
        readonly DockPanelOptions options = new DockPanelOptions();
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility;
        Form floatForm;

        public DockPanel() { }

        public DockManager DockManager { get; internal set; }
        public Guid ID { get; set; }
        public string TabText { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public Size OriginalSize { get; set; }
        public int SavedIndex { get; set; }
        public int ImageIndex { get; set; }
        public bool Tabbed { get; set; }
        public AutoScaleMode AutoScaleMode { get; set; }
        readonly DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject Appearance { get { return appearance; } }
        public DockPanelOptions Options { get { return options; } }
        public DockPanel ParentPanel { get { return Parent as DockPanel; } }

        public ControlContainer ControlContainer
        {
            get
            {
                foreach (Control control in Controls) if (control is ControlContainer) return (ControlContainer)control;
                ControlContainer container = new ControlContainer();
                container.Dock = System.Windows.Forms.DockStyle.Fill;
                Controls.Add(container);
                return container;
            }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = System.Windows.Forms.DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = System.Windows.Forms.DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = System.Windows.Forms.DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = System.Windows.Forms.DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = System.Windows.Forms.DockStyle.Fill; break;
                    default: base.Dock = System.Windows.Forms.DockStyle.None; break;
                }
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                Visible = value != DockVisibility.Hidden;
                if (floatForm != null) floatForm.Visible = Visible;
                if (DockManager != null) DockManager.RaiseVisibilityChanged(this);
            }
        }

        public event DockPanelEventHandler ClosedPanel;

        // A panel in a container also comes to its front, as its tab is activated.
        public new void Show() { Visibility = DockVisibility.Visible; if (ParentPanel != null) BringToFront(); }

        // Closes the panel as its close button does.
        public void Close()
        {
            Visibility = DockVisibility.Hidden;
            DockPanelEventArgs e = new DockPanelEventArgs(this);
            if (ClosedPanel != null) ClosedPanel(this, e);
            if (DockManager != null) DockManager.RaiseClosedPanel(this);
        }

        public void HideImmediately() { Visibility = DockVisibility.Hidden; }

        internal bool HoldsPanels
        {
            get { foreach (Control control in Controls) if (control is DockPanel) return true; return false; }
        }

        // A new panel docked beside this one, as a tab. A panel that holds no panels is first put,
        // with the new one, in a new container docked where it was, as DevExpress does.
        public DockPanel AddPanel()
        {
            DockPanel container = this;
            if (!HoldsPanels)
            {
                container = new DockPanel();
                container.DockManager = DockManager;
                container.Size = Size;
                container.Dock = dock;
                if (Parent != null)
                {
                    Control parent = Parent;
                    parent.Controls.Add(container);
                    parent.Controls.SetChildIndex(container, parent.Controls.GetChildIndex(this));
                }
                container.DockAsTab(this);
            }
            DockPanel panel = new DockPanel();
            container.DockAsTab(panel);
            return panel;
        }

        public void DockAsTab(DockPanel panel)
        {
            panel.DockManager = DockManager;
            panel.Dock = DockingStyle.Fill;
            Tabbed = true;
            Controls.Add(panel);
            panel.BringToFront();
            if (DockManager != null) DockManager.Register(panel);
        }

        public void MakeFloat(Point screenLocation)
        {
            dock = DockingStyle.Float;
            if (floatForm == null)
            {
                floatForm = new Form();
                floatForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                floatForm.StartPosition = FormStartPosition.Manual;
                floatForm.ShowInTaskbar = false;
                floatForm.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = true; Close(); };
            }
            floatForm.Text = Text;
            floatForm.Location = screenLocation;
            floatForm.ClientSize = FloatSize.IsEmpty ? Size : FloatSize;
            base.Dock = System.Windows.Forms.DockStyle.Fill;
            floatForm.Controls.Add(this);
            if (DockManager != null && DockManager.Form != null) floatForm.Owner = DockManager.Form.FindForm();
            floatForm.Show();
        }
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels) { foreach (DockPanel p in panels) if (!Contains(p)) Add(p); }
    }

    // A fixed list of dock panels (empty when made without any).
    public class ReadOnlyPanelCollection : ReadOnlyCollection<DockPanel>
    {
        public ReadOnlyPanelCollection() : base(new List<DockPanel>()) { }
    }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; private set; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel) : base(panel) { Visibility = panel.Visibility; }
        public DockVisibility Visibility { get; private set; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    // Keeps the dock panels of a form; AddPanel docks a new panel to a side of the form.
    public class DockManager : Component, ISupportInitialize
    {
        readonly DockPanelCollection panels = new DockPanelCollection();
        readonly DockPanelCollection rootPanels = new DockPanelCollection();
        readonly DockPanelCollection hiddenPanels = new DockPanelCollection();
        readonly DockingOptions dockingOptions = new DockingOptions();
        readonly List<string> topZIndexControls = new List<string>();

        public DockManager() { }
        public DockManager(IContainer container) : this() { container.Add(this); }

        public ContainerControl Form { get; set; }
        public DockPanelCollection Panels { get { return panels; } }
        public DockPanelCollection RootPanels { get { return rootPanels; } }
        public DockPanelCollection HiddenPanels { get { return hiddenPanels; } }
        public DockingOptions DockingOptions { get { return dockingOptions; } }
        public List<string> TopZIndexControls { get { return topZIndexControls; } }
        public object Images { get; set; }
        public BarManager MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DockPanel ActivePanel { get; set; }
        public int Count { get { return panels.Count; } }
        public DockPanel this[int index] { get { return panels[index]; } }

        public event DockPanelEventHandler ClosedPanel;
        public event DockPanelCancelEventHandler StartDocking;
        public event VisibilityChangedEventHandler VisibilityChanged;

        internal void Register(DockPanel panel)
        {
            panel.DockManager = this;
            if (!panels.Contains(panel)) panels.Add(panel);
        }

        internal void RaiseClosedPanel(DockPanel panel)
        {
            if (ClosedPanel != null) ClosedPanel(this, new DockPanelEventArgs(panel));
        }

        internal void RaiseVisibilityChanged(DockPanel panel)
        {
            if (VisibilityChanged != null) VisibilityChanged(this, new VisibilityChangedEventArgs(panel));
        }

        public DockPanel AddPanel(DockingStyle style)
        {
            DockPanel panel = new DockPanel();
            Register(panel);
            rootPanels.Add(panel);
            if (style == DockingStyle.Float)
                panel.MakeFloat(Form == null ? Point.Empty : Form.PointToScreen(Point.Empty));
            else
            {
                panel.Dock = style;
                // As DevExpress docks it: at the side of the container, outside its other controls
                // (which take the room the panel leaves), within those named in TopZIndexControls.
                if (Form != null)
                {
                    Form.Controls.Add(panel);
                    foreach (Control control in Form.Controls)
                        if (topZIndexControls.Contains(control.GetType().FullName)) { Form.Controls.SetChildIndex(panel, Form.Controls.GetChildIndex(control)); break; }
                }
            }
            return panel;
        }

        public void RemovePanel(DockPanel panel)
        {
            panels.Remove(panel);
            rootPanels.Remove(panel);
            hiddenPanels.Remove(panel);
            DockPanel container = panel.ParentPanel;
            if (panel.Parent != null) panel.Parent.Controls.Remove(panel);
            // A container left without panels goes too.
            if (container != null && !container.HoldsPanels) RemovePanel(container);
        }

        public void BeginUpdate() { if (Form != null) Form.SuspendLayout(); }
        public void EndUpdate() { if (Form != null) Form.ResumeLayout(); }

        // The layout is the dock side, size and visibility of each panel, by its ID.
        public void SaveLayoutToStream(Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream);
            foreach (DockPanel panel in panels)
                writer.WriteLine(string.Join("|", new[] { panel.ID.ToString(), panel.Dock.ToString(), panel.Width.ToString(), panel.Height.ToString(), panel.Visibility.ToString() }));
            writer.Flush();
        }

        public void SaveLayoutToXml(string path)
        {
            using (FileStream stream = File.Create(path)) SaveLayoutToStream(stream);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            StreamReader reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split('|');
                if (parts.Length < 5) continue;
                foreach (DockPanel panel in panels)
                {
                    if (panel.ID.ToString() != parts[0]) continue;
                    panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), parts[1]);
                    panel.Width = int.Parse(parts[2]);
                    panel.Height = int.Parse(parts[3]);
                    panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), parts[4]);
                }
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockPanel panel in rootPanels) Register(panel);
            foreach (DockPanel panel in hiddenPanels) { Register(panel); panel.Visibility = DockVisibility.Hidden; }
        }
    }
}
