/*
 * Maps a FileResource XML document for XmlSerializer. The root holds a Directories element and a
 * Files element, and each of these holds entries that pair a SrcPath with a DstPath. The lists use
 * XmlElement rather than XmlArray, so the repeated Directory or File elements sit directly inside
 * their wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.Client.ExportMonitor
{
    public class BackupViewerPathXML
    {
        [XmlElement(ElementName = "SrcPath")]
        public string SrcPath { get; set; }

        [XmlElement(ElementName = "DstPath")]
        public string DstPath { get; set; }
    }

    public class BackupViewerFilesXML
    {
        public BackupViewerFilesXML()
        {
            // The list starts empty so that entries can be added to a newly built object without a
            // null check.
            File = new List<BackupViewerPathXML>();
        }

        [XmlElement(ElementName = "File")]
        public List<BackupViewerPathXML> File { get; set; }
    }

    public class BackupViewerDirectoriesXML
    {
        public BackupViewerDirectoriesXML()
        {
            Directory = new List<BackupViewerPathXML>();
        }

        [XmlElement(ElementName = "Directory")]
        public List<BackupViewerPathXML> Directory { get; set; }
    }

    [XmlRoot(ElementName = "FileResource")]
    public class BackupViewerFileResourceXML
    {
        /// <summary>
        /// Neither wrapper is created by the root class, so a root built in code leaves Directories
        /// and Files null until they are assigned.
        /// </summary>
        [XmlElement(ElementName="Directories")]
        public BackupViewerDirectoriesXML Directories { get; set; }

        [XmlElement(ElementName = "Files")]
        public BackupViewerFilesXML Files { get; set; }
    }
}
