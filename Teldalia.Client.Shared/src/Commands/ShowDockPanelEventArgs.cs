using System;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Shows or hides a docked tool panel; DetailParam is handed to the panel it shows.
    /// </summary>
    public class ShowDockPanelEventArgs : EventArgs
    {
        public ShowDockPanelEventArgs(ClientDockPanelType clientDockPanelType, bool isShow)
            : this(clientDockPanelType, isShow, null)
        {
        }

        public ShowDockPanelEventArgs(ClientDockPanelType clientDockPanelType, bool isShow, object detailParam)
        {
            this.ClientDockPanelType = clientDockPanelType;
            this.IsShow = isShow;
            this.DetailParam = detailParam;
        }

        public ClientDockPanelType ClientDockPanelType { get; private set; }

        public bool IsShow { get; private set; }

        public object DetailParam { get; private set; }

        /// <summary>
        /// True when the panel only takes the new DetailParam without being shown.
        /// </summary>
        public bool IsOnlyChangeObjectData { get; set; }
    }
}
