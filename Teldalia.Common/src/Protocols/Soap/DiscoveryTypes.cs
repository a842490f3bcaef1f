using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap
{
    /// <summary>
    /// A SOAP envelope of WS-Discovery, holding its addressing header.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class DisocveryEnvelope
    {
        protected DiscoveryHeader headerField;

        public DiscoveryHeader Header
        {
            get { return this.headerField; }
            set { this.headerField = value; }
        }
    }

    /// <summary>
    /// Base of the SOAP header types.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Header
    {
    }

    /// <summary>
    /// Base of the SOAP body types.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Body
    {
    }

    /// <summary>
    /// WS-Addressing URI element (MessageID, To, Action).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class AttributedURI
    {
        private string valueField;

        public AttributedURI()
        {
        }

        public AttributedURI(string value)
        {
            this.valueField = value;
        }

        [XmlText(DataType = "anyURI")]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    /// <summary>
    /// WS-Discovery Probe element; an empty probe asks every device to answer.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2005/04/discovery")]
    public class ProbeType
    {
    }
}
