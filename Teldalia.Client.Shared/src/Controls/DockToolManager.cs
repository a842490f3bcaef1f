using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Keeps one dock panel per ClientDockPanelType on a DockManager. Showing a tool the first time
    /// adds its panel and raises DockPanelAdded, whose handler puts the page on it; hiding it, or
    /// closing its panel, removes the panel after DockPanelRemoved.
    /// </summary>
    public class DockToolManager : Component
    {
        private readonly Dictionary<ClientDockPanelType, DockToolEventArgs> tools = new Dictionary<ClientDockPanelType, DockToolEventArgs>();
        private DockManager dockManager;

        public event DockToolEventHandler DockPanelAdded;
        public event DockToolEventHandler DockPanelRemoved;

        public DockToolManager()
        {
        }

        public DockToolManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public DockManager DockManager
        {
            get { return this.dockManager; }
            set
            {
                if (this.dockManager != null)
                    this.dockManager.ClosedPanel -= new DockPanelEventHandler(this.dockManager_ClosedPanel);
                this.dockManager = value;
                if (this.dockManager != null)
                    this.dockManager.ClosedPanel += new DockPanelEventHandler(this.dockManager_ClosedPanel);
            }
        }

        public void ShowDockingTool(ClientDockPanelType type, DockingStyle dockingStyle)
        {
            DockToolEventArgs tool;
            if (!this.tools.TryGetValue(type, out tool))
            {
                DockPanel panel = this.dockManager.AddPanel(dockingStyle);
                panel.Tag = type;
                tool = new DockToolEventArgs(panel);
                this.tools.Add(type, tool);
                if (this.DockPanelAdded != null)
                    this.DockPanelAdded(this, tool);
            }
            tool.Panel.Show();
            this.dockManager.ActivePanel = tool.Panel;
        }

        public void HideDockingTool(ClientDockPanelType type)
        {
            DockToolEventArgs tool;
            if (this.tools.TryGetValue(type, out tool))
                this.RemoveTool(type, tool);
        }

        public Control GetDockPage(ClientDockPanelType type)
        {
            DockToolEventArgs tool;
            return this.tools.TryGetValue(type, out tool) ? tool.Page : null;
        }

        public bool HaveDockPanel(ClientDockPanelType type)
        {
            return this.tools.ContainsKey(type);
        }

        private void RemoveTool(ClientDockPanelType type, DockToolEventArgs tool)
        {
            this.tools.Remove(type);
            if (this.DockPanelRemoved != null)
                this.DockPanelRemoved(this, tool);
            this.dockManager.RemovePanel(tool.Panel);
            tool.Panel.Dispose();
        }

        private void dockManager_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            foreach (KeyValuePair<ClientDockPanelType, DockToolEventArgs> tool in this.tools)
            {
                if (tool.Value.Panel == e.Panel)
                {
                    this.RemoveTool(tool.Key, tool.Value);
                    break;
                }
            }
        }
    }
}
