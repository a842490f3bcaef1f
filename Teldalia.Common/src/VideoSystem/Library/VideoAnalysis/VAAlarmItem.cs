/*
 * Region item of a motion alarm, serialized as VAItem with only VAItemBase members.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    [XmlRoot("VAItem")]
    public class VAAlarmItem : VAItemBase
    {
        public VAAlarmItem() : base() { }
    }
}
