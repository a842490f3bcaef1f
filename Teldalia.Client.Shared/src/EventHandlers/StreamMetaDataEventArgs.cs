using System;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void StreamMetaDataEventHandler(object sender, StreamMetaDataEventArgs e);

    /// <summary>
    /// Metadata of a stream session: its kind and its XML (the analytics results the video
    /// analytics configurator draws over the picture).
    /// </summary>
    public class StreamMetaDataEventArgs : EventArgs
    {
        public StreamMetaDataEventArgs(MetaDataType metadataType, string metaXML)
        {
            MetadataType = metadataType;
            MetaXML = metaXML;
        }

        public MetaDataType MetadataType { get; private set; }
        public string MetaXML { get; private set; }
    }
}
