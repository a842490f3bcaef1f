/*
 * Contract for a page that shows one navigation group inside a host container, exposes the object
 * currently selected there, and raises an event when that selection changes.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager {
    public interface IConfigGroupPage {
        object SelectedObject { get; }
        bool IsInitialized { get; }
        /// <summary>
        /// Takes the model, the host control to fill and the navigation group to show.
        /// </summary>
        void LoadData(PmodConfigManager pmodConfMng, Control container, ConfigManagerNavGroup group);
        Control GetControlType();
        
        event EventHandler SelectedObjectChanged;

        void Show();
    }
}
