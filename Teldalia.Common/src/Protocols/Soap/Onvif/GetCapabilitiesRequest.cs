/*
 * Models the GetCapabilities request payload, a single Category element of type
 * Device.CapabilityCategory in the ONVIF device WSDL namespace.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetCapabilties", Namespace = "http://www.onvif.org/ver10/device/wsdl", IsNullable = false)]
    [Serializable()]
    public class GetCapabilitiesRequest
    {
        /// <summary>
        /// Holds its type's default value unless a caller sets it; nothing in this type chooses a
        /// category.
        /// </summary>
        private Device.CapabilityCategory categoryField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false, Namespace = "http://www.onvif.org/ver10/device/wsdl")]
        public Device.CapabilityCategory Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }
    }
}
