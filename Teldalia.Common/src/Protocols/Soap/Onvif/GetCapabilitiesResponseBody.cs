/*
 * Describes the shape that XmlSerializer reads a GetCapabilities reply into. The SOAP Body holds a
 * GetCapabilitiesResponse element in the device namespace, and that element holds a Capabilities
 * element of type Device.Capabilities. Unlike the request body, nothing is created up front, so
 * each property stays null until deserialization fills it.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Body", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    [Serializable()]
    public class GetCapabilitiesResponseBody : Body
    {

        private GetCapabilitiesResponse responseField;

        /// <summary>
        /// A reply whose Body lacks this element leaves the property null, so callers must check it
        /// before they read Capabilities.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
        public GetCapabilitiesResponse GetCapabilitiesResponse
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl", IsNullable = false)]
    [Serializable()]
    public class GetCapabilitiesResponse
    {

        private Device.Capabilities capabilitiesField;

        /// <summary>
        /// Has no namespace override, so XmlSerializer looks for the element in the declaring
        /// type's namespace, the device WSDL namespace.
        /// </summary>
        public Device.Capabilities Capabilities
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
