/*
 * Holds the shared envelope base and the DeviceIO service-capabilities reply types. OnvifEnvelope
 * supplies the Header and a catch-all for envelope attributes, and request envelopes derive from
 * it to add their own Body. A reply is read as Body, then GetServiceCapabilitiesResponse, then a
 * DeviceIO.Capabilities value. XmlSerializer fills each level, and a level stays null when the
 * reply lacks its element.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    [Serializable()]
    public class OnvifEnvelope
    {
        /// <summary>
        /// Protected so that derived envelopes can reach it directly. As a base-class member it is
        /// written before a derived Body, which matches SOAP's header-before-body order.
        /// </summary>
        protected OnvifHeader headerField;

        protected System.Xml.XmlAttribute[] anyAttrField;

        public OnvifHeader Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        /// <summary>
        /// Collects any attributes on Envelope that no property maps, so they are kept across a
        /// read and a later write.
        /// </summary>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Body", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    [Serializable()]
    public class ServiceCapabilitiesResponseBody : Body
    {

        private GetServiceCapabilitiesResponse responseField;

        /// <summary>
        /// Read from the DeviceIO namespace, not the device namespace that GetCapabilitiesResponse
        /// uses, so each of the two replies needs its own body type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
        public GetServiceCapabilitiesResponse GetServiceCapabilitiesResponse
        {
            get
            {
                return this.responseField;
            }
            set
            {
                this.responseField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl", IsNullable = false)]
    [Serializable()]
    public class GetServiceCapabilitiesResponse
    {

        private DeviceIO.Capabilities capabilitiesField;

        public DeviceIO.Capabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }
    }

}
