/*
 * Maps the payload of a GetDeviceInformation reply from the ONVIF device service to five string
 * properties. XmlSerializer fills each one from the child element of the same name in the device
 * WSDL namespace. An element missing from the reply leaves its property null. Values are kept
 * exactly as the device sends them, with no parsing or checks.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDeviceInformationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl", IsNullable = false)]
    [Serializable()]
    public class GetDeviceInformationResponse
    {

        private string manufacturerField;

        private string modelField;

        private string firmwareVersionField;

        private string serialNumberField;

        private string hardwareIdField;

        /// <summary>
        /// No XmlElement attribute renames these properties, so each property name is also its
        /// element name, and renaming a property changes the XML it matches.
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        public string Model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so the caller must parse it before comparing versions.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                return this.firmwareVersionField;
            }
            set
            {
                this.firmwareVersionField = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        public string HardwareId
        {
            get
            {
                return this.hardwareIdField;
            }
            set
            {
                this.hardwareIdField = value;
            }
        }
    }
}
