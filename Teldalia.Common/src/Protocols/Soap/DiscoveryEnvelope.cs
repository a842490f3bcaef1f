/*
 * Describes a WS-Discovery Probe message as a SOAP 1.2 envelope whose shape is set by
 * XmlSerializer attributes. ProbeRequest fills the header that it inherits and owns a body, and
 * the body wraps a single ProbeType. The Guid constructor runs the parameterless one first, so
 * header and body exist before the three WS-Addressing values are written into the header.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace Teldalia.Common.Protocols.Soap
{
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [XmlRoot("Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable=false)]
    [DebuggerStepThrough]
    public class ProbeRequest:DisocveryEnvelope
    {

        private ProbeRequstBody bodyField;
        public ProbeRequest():base()
        {
            // headerField is inherited, and it is assigned here so the Guid overload can set its
            // members without a null check; after this constructor alone MessageID, To and Action
            // stay null.
            headerField = new DiscoveryHeader();
            this.bodyField = new ProbeRequstBody();
        }

        public ProbeRequest(Guid messageID)
            : this() 
        {
            // Guid formats with its default hyphenated form, so the result reads "uuid:" followed
            // by 36 characters of hex digits and dashes.
            headerField.MessageID = new AttributedURI(string.Format("uuid:{0}", messageID));
            // To and Action are fixed, so every probe built this way targets the same discovery
            // URN and action whatever Guid is passed.
            headerField.To = new AttributedURI("urn:schemas-xmlsoap-org:ws:2005:04:discovery");
            headerField.Action = new AttributedURI("http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe");
        }

        public ProbeRequstBody Body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
            }
        }
    }

    [Serializable]
    [XmlRoot("Body", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class ProbeRequstBody:Body
    {
        private ProbeType probeField;

        public ProbeRequstBody()
        {
            // Creating Probe up front means a freshly built body already carries a Probe element
            // when it is serialized.
            this.probeField = new ProbeType();
        }

        /// <summary>
        /// This namespace override puts Probe in the discovery namespace, while the Body element
        /// around it stays in the soap-envelope namespace.
        /// </summary>
        [XmlElement(Namespace = "http://schemas.xmlsoap.org/ws/2005/04/discovery")]
        public ProbeType Probe
        {
            get
            {
                return this.probeField;
            }
            set
            {
                this.probeField = value;
            }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class DiscoveryHeader : Header
    {

        private AttributedURI messageIDField;

        private AttributedURI toField;

        private AttributedURI actionField;

        /// <summary>
        /// All three header elements use the 2004/08 addressing namespace, not the envelope
        /// namespace declared on the class.
        /// </summary>
        [XmlElement("MessageID", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public AttributedURI MessageID
        {
            get
            {
                return this.messageIDField;
            }
            set
            {
                this.messageIDField = value;
            }
        }

        [XmlElement("To", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public AttributedURI To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }

        [XmlElement("Action", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public AttributedURI Action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
            }
        }
    }
}
