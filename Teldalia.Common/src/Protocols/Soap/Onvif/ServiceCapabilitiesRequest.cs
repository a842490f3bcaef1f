/*
 * Builds the SOAP 1.2 envelope for a DeviceIO GetServiceCapabilities call, following the same
 * pattern as the device capabilities request. The constructor creates the body, and SetSecurity
 * adds credentials to the header inherited from OnvifEnvelope. The header is null until
 * SetSecurity or a direct assignment sets it.
 */
using System;
using System.Xml.Serialization;
using Teldalia.Common.Protocols.Soap.Onvif;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope", IsNullable = false)]
    public class ServiceCapabilitiesRequest : OnvifEnvelope
    {
        private ServiceCapabilitiesRequestBody bodyField;

        public ServiceCapabilitiesRequest()
            : base()
        {
            this.bodyField = new ServiceCapabilitiesRequestBody();
        }

        public ServiceCapabilitiesRequestBody Body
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
        /// Reuses any existing header and overwrites only its Security, so after two calls the last
        /// credentials are the ones used.
        /// </summary>
        public void SetSecurity(string loginName, string password, TimeSpan utcOffset)
        {
            if (this.Header == null)
                this.Header = new OnvifHeader();
            this.Header.Security = new OnvifSecurity(loginName, password, utcOffset);
        }
    }

}
