/*
 * Supplies the Body for a GetServiceCapabilities request, which takes no parameters. The operation
 * element comes from a string property, which places it in the DeviceIO WSDL namespace.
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
    public class ServiceCapabilitiesRequestBody : Body
    {

        /// <summary>
        /// Starts non-null because, with IsNullable = false, a null string makes XmlSerializer omit
        /// the element, and the request would then name no operation.
        /// </summary>
        private string noneField = string.Empty;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false, Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
        public string GetServiceCapabilities
        {
            get
            {
                return this.noneField;
            }
            set
            {
                this.noneField = value;
            }
        }
    }
}
