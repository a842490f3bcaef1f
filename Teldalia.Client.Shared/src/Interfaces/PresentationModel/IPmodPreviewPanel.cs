/*
 * Declares the disposable presentation model of a preview panel that keeps one image per channel
 * for a selected device and search time. LoadData binds a connection and session ID. Channels are
 * added to or removed from play, and SearchCaptureImage runs the capture, reported through
 * CapturedStart and CapturedImage.
 */
using System;
using System.Drawing;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls;


namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    /// <summary>
    /// Both capture delegates identify the channel by an int; the start delegate also carries a
    /// start time.
    /// </summary>
    public delegate void CapturedStartHandler(int channel, DateTime startTime);
    public delegate void CapturedImageHandler(int channel);

    public interface IPmodPreviewPanel : IDisposable
    {
        Device SelectedDevice { get; set; }        
        DateTime SearchDatetime { get; set; }        
        PreviewEnum CurrentLevel { get; set; }
        int SelectedChannel { get; set; }
        bool IsLevelUp { get; set; }

        void LoadData(BRANELORConnection connect, int sessionID);


        Image GetChannelImage(int channel);
        void SetViewListCount(int viewListCount);        
        void AddPlayChannel(int channel);
        void RemovePlayChannel(int channel);        
        void SearchCaptureImage();
        /// <summary>
        /// Pairs with GetChannelImage and returns the time for the same channel number.
        /// </summary>
        DateTime GetChannelImageTime(int channel);

        event CapturedStartHandler CapturedStart;
        event CapturedImageHandler CapturedImage;
    }
}
