/*
 * Supplies the SOAP Body for a capabilities request. Its one child is the GetCapabilities element
 * in the ONVIF device WSDL namespace, and the constructor creates that element so a new body
 * carries it by default.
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
    public class CapabilitiesRequestBody : Body
    {

        private GetCapabilitiesRequest requestField;

        public CapabilitiesRequestBody()
            : base()
        {
            this.requestField = new GetCapabilitiesRequest();
        }

        /// <summary>
        /// IsNullable = false makes XmlSerializer leave a null value out of the XML instead of
        /// writing xsi:nil, so assigning null drops the GetCapabilities element entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false, Namespace = "http://www.onvif.org/ver10/device/wsdl")]
        public GetCapabilitiesRequest GetCapabilities
        {
            get
            {
                return this.requestField;
            }
            set
            {
                this.requestField = value;
            }
        }
    }
}
