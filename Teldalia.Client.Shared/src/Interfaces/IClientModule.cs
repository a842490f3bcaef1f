/*
 * A disposable client module that builds its controls when CreateControl is called. It exposes the
 * Control-style sizing, docking, scrolling, active control and drag-and-drop members a host needs
 * to place it, and is identified by its module type and presentation model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientModule : IDisposable
    {
        ClientModuleType ClientModuleType { get; }
        IClientModulePM ModulePresentationModel { get; }

        // Control Creation method
        void CreateControl();
      
        // Docking method
        bool AutoScroll { get; set; }
        Size AutoScrollMinSize { get; set; }
        Size Size { get; set; }
        DockStyle Dock { get; set; }
        Control ActiveControl { get; set; }

        event DragEventHandler DragOver;
        event EventHandler DragLeave;
        event DragEventHandler DragDrop;
    }
}
