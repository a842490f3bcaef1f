using System;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Value of a ShowDockPanel command: which dock panel to show or hide, with an optional detail
    /// for the panel (a tile, a histogram level, a time...).
    /// </summary>
    public class ShowDockPanelEventArgs : EventArgs
    {
        private ClientDockPanelType clientDockPanelType;
        private bool isShow;
        private object detailParam;

        public ShowDockPanelEventArgs(ClientDockPanelType clientDockPanelType, bool isShow)
            : this(clientDockPanelType, isShow, null)
        {
        }

        public ShowDockPanelEventArgs(ClientDockPanelType clientDockPanelType, bool isShow, object detailParam)
        {
            this.clientDockPanelType = clientDockPanelType;
            this.isShow = isShow;
            this.detailParam = detailParam;
        }

        public ClientDockPanelType ClientDockPanelType { get { return clientDockPanelType; } }
        public bool IsShow { get { return isShow; } }
        public object DetailParam { get { return detailParam; } }
    }
}
