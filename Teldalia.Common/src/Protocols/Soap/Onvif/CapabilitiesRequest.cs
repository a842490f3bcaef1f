/*
 * Builds the SOAP 1.2 envelope for an ONVIF device GetCapabilities call, ready for XmlSerializer.
 * The constructor pre-fills a body that holds a GetCapabilities element, and SetSecurity attaches
 * credentials to the header inherited from OnvifEnvelope. The header stays null until SetSecurity
 * or a direct assignment sets it.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    public class CapabilitiesRequest : OnvifEnvelope
    {

        private CapabilitiesRequestBody bodyField;

        public CapabilitiesRequest() : base()
        {
            this.bodyField = new CapabilitiesRequestBody();
        }

        public CapabilitiesRequestBody Body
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

        /// <summary>
        /// Creates the header only when none exists, so other header content is kept; a second call
        /// replaces the earlier Security.
        /// </summary>
        public void SetSecurity(string loginName, string password, TimeSpan utcOffset)
        {
            if (this.Header == null)
                this.Header = new OnvifHeader();
            this.Header.Security = new OnvifSecurity(loginName, password, utcOffset);
        }
    }

}
