/*
 * Event data describing a request to show or hide a toolbar, built from dock panel event args. The
 * panel type is copied at construction, while IsShow is read from the wrapped args on each access.
 */
using System;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.PresentationModel
{
    public class ShowToolbarEventArgs : EventArgs
    {
        private ClientDockPanelType toolbarType;
        private ShowDockPanelEventArgs eventArgs;

        public ShowToolbarEventArgs(ShowDockPanelEventArgs eventArgs)
        {
            // eventArgs must not be null, since it is dereferenced here.
            toolbarType = eventArgs.ClientDockPanelType;
            this.eventArgs = eventArgs;
        }

        public ClientDockPanelType ToolbarType
        {
            get { return toolbarType; }
        }

        public bool IsShow
        {
            // Read live from the wrapped args, so later changes to them show through.
            get { return eventArgs.IsShow; }
        }
    }
}
