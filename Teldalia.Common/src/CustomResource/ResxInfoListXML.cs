/*
 * Holds one row of resource-file metadata as plain settable properties. Each property is mapped by
 * XmlSerializer to a child element whose name matches the property, so instances can be written to
 * or read back from XML without any custom code.
 */
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Teldalia.Common.CustomResource
{
    /// <summary>
    /// Has no constructor or logic, so fields missing from the XML keep their defaults: null for
    /// strings and 0 for the integers.
    /// </summary>
    public class ResxInfoListXML
    {
        [XmlElement("DefineTableIndex")]
        public int DefineTableIndex { get; set; }
        [XmlElement("TopLevelFolder")]
        public string TopLevelFolder { get; set; }
        [XmlElement("FolderLevel")]
        public int FolderLevel { get; set; }
        [XmlElement("ProjectName")]
        public string ProjectName { get; set; }
        [XmlElement("FileName")]
        public string FileName { get; set; }
        [XmlElement("ClassName")]
        public string ClassName { get; set; }
        [XmlElement("ControlName")]
        public string ControlName { get; set; }
        [XmlElement("Description1")]
        public string Description1 { get; set; }
        [XmlElement("Description2")]
        public string Description2 { get; set; }
        [XmlElement("FullPath")]
        public string FullPath { get; set; }
       
    }

   
}
