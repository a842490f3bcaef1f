using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// Base of the context-menu handlers: an invisible control that holds the presentation model,
    /// the command model and the data service its menus work on, and tells when its menu opens
    /// and closes.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupHandlerBase : UserControl
    {
        readonly object presentationModel;
        readonly ICommandsModel commandModel;
        readonly IDataService dataService;

        public event EventHandler PopupMenuOpened;
        public event EventHandler PopupMenuClosed;

        public PopupHandlerBase() : this(null, null, null)
        {
        }

        public PopupHandlerBase(object pmod, ICommandsModel command, IDataService data)
        {
            presentationModel = pmod;
            commandModel = command;
            dataService = data;
        }

        protected object PresentationModel { get { return presentationModel; } }

        protected ICommandsModel CommandModel { get { return commandModel; } }

        protected IDataService DataService { get { return dataService; } }

        protected virtual void OnPopupMenuOpened()
        {
            if (PopupMenuOpened != null) PopupMenuOpened(this, EventArgs.Empty);
        }

        protected virtual void OnPopupMenuClosed()
        {
            if (PopupMenuClosed != null) PopupMenuClosed(this, EventArgs.Empty);
        }
    }
}
