using System;
using System.Windows.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// Base of the context-menu handlers: it holds the presentation model, the commands and the
    /// data the menu works on, and reports when its menu opens and closes.
    /// </summary>
    public class PopupHandlerBase : UserControl
    {
        private readonly object presentationModel;
        private readonly ICommandsModel commandModel;
        private readonly IDataService dataService;

        public event EventHandler PopupMenuOpened;
        public event EventHandler PopupMenuClosed;

        public PopupHandlerBase()
            : this(null, null, null)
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

        /// <summary>
        /// Runs a command of the menu through the handler's command model, with the handler as sender.
        /// </summary>
        protected object ExecuteCommand(CommandEnum command, object param)
        {
            return CommandModel.ExecuteCommand(this, command, param);
        }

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
