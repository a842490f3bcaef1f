using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// The channels of a backup file (its ChannelTable.dat, as ExeViewerMaker writes it).
    /// </summary>
    [XmlRoot("ChannelMapTable")]
    public class ChannelMapTable
    {
        public ChannelMapTable()
        {
            ChannelItems = new List<ChannelItem>();
        }

        [XmlArray("ChannelItems"), XmlArrayItem("ChannelItem")]
        public List<ChannelItem> ChannelItems { get; set; }
    }

    public class ChannelItem
    {
        public int Channel { get; set; }

        public string Name { get; set; }
    }
}
