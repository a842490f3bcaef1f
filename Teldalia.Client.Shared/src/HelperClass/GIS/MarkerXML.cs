/*
 * Holds one map marker in a flat, XML-friendly shape and moves marker lists between the
 * application's Marker entities and XML files. SerializeToXML copies a SortedBindingList<Marker>
 * into MarkerXML objects through ConvertToXMLFormat, asks the user for a target path and writes
 * the list with XmlSerializer. DeserializeFromXML reads such a file back into MarkerXML objects
 * and turns them into Marker entities through ConvertToMarkerFormat. Enum-typed marker fields are
 * stored as plain ints in the XML and cast back on load. The methods read no instance fields, so
 * any MarkerXML instance can act as the converter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.Windows.Forms;
using System.IO;

namespace Teldalia.Client.Shared.HelperClass.GIS
{
    /// <summary>
    /// Each instance is one serialized marker, and XmlSerializer writes its public read/write
    /// properties as child elements of the list.
    /// </summary>
    public class MarkerXML
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create an instance for each
        /// element it reads back.
        /// </summary>
        public MarkerXML()
        {
        }

        /// <summary>
        /// ConvertToXMLFormat and ConvertToMarkerFormat never set or read this property.
        /// </summary>
        public TeldaliaBase teldaliabase
        {
            get;
            set;
        }

        public int MarkerID
        {
            get;
            set;
        }

        public int MapID
        {
            get;
            set;
        }
        public int UserIconID
        {
            get;
            set;
        }

        public int DeviceID
        {
            get;
            set;
        }

        public int ServerID
        {
            get;
            set;
        }

        public int TargetMapID
        {
            get;
            set;
        }

        public int MarkerType
        {
            get;
            set;
        }

        public double Latitude
        {
            get;
            set;
        }

        public double Longitude
        {
            get;
            set;
        }

        public double Altitude
        {
            get;
            set;
        }

        public int PointX
        {
            get;
            set;
        }

        public int PointY
        {
            get;
            set;
        }

        public bool IsDisplayEnabled
        {
            get;
            set;
        }

        public int Rotation
        {
            get;
            set;
        }

        public string MapLinkXml
        {
            get;
            set;
        }

        public int FacilityTypeID
        {
            get;
            set;
        }

        public int CoordinateType
        {
            get;
            set;
        }

        public int SiteID
        {
            get; set;
        }

        /// <summary>
        /// Converts first and returns early with a message box when nothing converted, so an empty
        /// list never opens the save dialog or creates an empty file.
        /// </summary>
        public void SerializeToXML(SortedBindingList<Marker> lstMarker)
        {
            List<MarkerXML> lstMarkerXML = ConvertToXMLFormat(lstMarker);

            if (lstMarkerXML.Count == 0)
            {
                MessageBox.Show("데이터가 없습니다.");
                return;
            }

            // The serializer is built for List<MarkerXML>, so the root element is an array of
            // MarkerXML entries, which DeserializeFromXML expects again.
            XmlSerializer SerializerObj = new XmlSerializer(typeof(List<MarkerXML>));
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Directory.GetCurrentDirectory();
            sfd.Title = "Save File in XML format";
            sfd.DefaultExt = "xml";
            sfd.Filter = "xml files|*.xml";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;

            // A cancelled dialog writes nothing and shows no message.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Create a new file     
                try
                {
                    // FileMode.Create overwrites an existing file of the same name, and both using
                    // blocks flush and close the writer before the stream.
                    using (FileStream myFileStream = new FileStream(sfd.FileName, FileMode.Create))
                    using (TextWriter myFileWriter = new StreamWriter(myFileStream))
                    {
                        // Serialize the object, and close the TextWriter 
                        SerializerObj.Serialize(myFileWriter, lstMarkerXML);
                    }

                }
                catch (Exception exc)
                {
                    // Any I/O or serialization error is shown to the user as its message text and
                    // not rethrown, so the caller cannot tell success from failure.
                    MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// Unlike SerializeToXML, this method has no catch, so a missing file (FileMode.Open), a
        /// malformed document or a wrong root element throws to the caller.
        /// </summary>
        public List<Marker> DeserializeFromXML(string filepath)
        {
            XmlSerializer SerializerObj = new XmlSerializer(typeof(List<MarkerXML>));
            List<MarkerXML> lstMarkerXML = new List<MarkerXML>();

            using (FileStream myFileStream = new System.IO.FileStream(filepath, System.IO.FileMode.Open))
            using (TextReader myFileReader = new StreamReader(myFileStream))
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver stops the reader from processing
                // DOCTYPE declarations or fetching external entities while parsing the file.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader myXmlReader = XmlReader.Create(myFileReader, readerSettings);

                // The cast is to the same List<MarkerXML> type the serializer was built for, so it
                // matches whatever Deserialize returns for a well-formed file.
                lstMarkerXML = (List<MarkerXML>)SerializerObj.Deserialize(myXmlReader);

                myXmlReader.Close();
            }

            List<Marker> lstMarker = new List<Marker>();

            lstMarker = ConvertToMarkerFormat(lstMarkerXML);

            return lstMarker;
        }

        /// <summary>
        /// Builds one new MarkerXML per entity in list order, so the output has exactly
        /// lstMarker.Count entries and 0 for an empty list.
        /// </summary>
        public List<MarkerXML> ConvertToXMLFormat(SortedBindingList<Marker> lstMarker)
        {
            int count = lstMarker.Count;

            List<MarkerXML> lstMarkerXML = new List<MarkerXML>();

            for (int i = 0; i < count; i++)
            {
                MarkerXML markerXML = new MarkerXML();

                markerXML.Altitude = lstMarker[i].Altitude;
                // CoordinateType and MarkerType are stored as their numeric enum values, for
                // example an enum member with value 2 is written as 2.
                markerXML.CoordinateType = (int)lstMarker[i].CoordinateType;
                markerXML.DeviceID = lstMarker[i].DeviceID;
                markerXML.FacilityTypeID = lstMarker[i].FacilityTypeID;
                markerXML.IsDisplayEnabled = lstMarker[i].IsDisplayEnabled;
                markerXML.Latitude = lstMarker[i].Latitude;
                markerXML.Longitude = lstMarker[i].Longitude;
                markerXML.MapID = lstMarker[i].MapID;
                markerXML.MapLinkXml = lstMarker[i].MapLinkXml.ToString();
                markerXML.MarkerType = (int)lstMarker[i].MarkerType;
                markerXML.MarkerID = lstMarker[i].MarkerID;
                markerXML.PointX = lstMarker[i].PointX;
                markerXML.PointY = lstMarker[i].PointY;
                markerXML.Rotation = lstMarker[i].Rotation;
                markerXML.ServerID = lstMarker[i].ServerID;
                markerXML.SiteID = lstMarker[i].SiteID;
                markerXML.TargetMapID = lstMarker[i].TargetMapID;
                markerXML.UserIconID = lstMarker[i].UserIconID;

                lstMarkerXML.Add(markerXML);
            }

            return lstMarkerXML;
        }

        /// <summary>
        /// Reverses ConvertToXMLFormat field by field, and the returned list holds new Marker
        /// objects even though the local variable is named lstMarkerXML.
        /// </summary>
        public List<Marker> ConvertToMarkerFormat(List<MarkerXML> lstMarker)
        {
            List<Marker> lstMarkerXML = new List<Marker>();

            int count = lstMarker.Count;

            for (int i = 0; i < count; i++)
            {
                Marker markerXML = new Marker();

                markerXML.Altitude = lstMarker[i].Altitude;
                // Casting an int to an enum in C# never fails, so a number with no matching member
                // is kept as that raw value instead of raising an error.
                markerXML.CoordinateType = (CoordinateType)lstMarker[i].CoordinateType;
                markerXML.DeviceID = lstMarker[i].DeviceID;
                markerXML.FacilityTypeID = lstMarker[i].FacilityTypeID;
                markerXML.IsDisplayEnabled = lstMarker[i].IsDisplayEnabled;
                markerXML.Latitude = lstMarker[i].Latitude;
                markerXML.Longitude = lstMarker[i].Longitude;
                markerXML.MapID = lstMarker[i].MapID;
                markerXML.MapLinkXml = lstMarker[i].MapLinkXml.ToString();
                markerXML.MarkerType = (MarkerType)lstMarker[i].MarkerType;
                markerXML.MarkerID = lstMarker[i].MarkerID;
                markerXML.PointX = lstMarker[i].PointX;
                markerXML.PointY = lstMarker[i].PointY;
                markerXML.Rotation = lstMarker[i].Rotation;
                markerXML.ServerID = lstMarker[i].ServerID;
                markerXML.SiteID = lstMarker[i].SiteID;
                markerXML.TargetMapID = lstMarker[i].TargetMapID;
                markerXML.UserIconID = lstMarker[i].UserIconID;

                lstMarkerXML.Add(markerXML);
            }

            return lstMarkerXML;
        }
    }

}
