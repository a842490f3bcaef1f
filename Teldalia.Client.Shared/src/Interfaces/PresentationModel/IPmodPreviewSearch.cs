/*
 * Declares a preview search model with a selected camera, a size change entry, a command
 * dispatcher that returns object, and refresh and resize-reset events.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface IPmodPreviewSearch
    {
        event EventHandler PreviewRefresh;
        event EventHandler ResetResizeHandler;

        Camera SelectedCamera { get; set; }
        void ChangedPreviewActualSize(int value);
        object ExecuteCommand(object sender, CommandEnum command, object param);
         
    }
}
