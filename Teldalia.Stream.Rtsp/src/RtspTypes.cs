namespace Teldalia.Stream.Rtsp
{
    /// <summary>
    /// What an RTSP URL asks for: /live/&lt;device&gt;, /record/&lt;device&gt;?seektime=...,
    /// an announced stream, or /channel/&lt;channel number&gt;.
    /// </summary>
    public enum RTSPType
    {
        RTSP_LiveType,
        RTSP_PlaybackType,
        RTSP_AnnounceType,
        RTSP_ChannelType
    }

    /// <summary>
    /// Authentication an RTSP client must pass to play a stream.
    /// </summary>
    public enum AuthenticationType
    {
        None
    }
}
