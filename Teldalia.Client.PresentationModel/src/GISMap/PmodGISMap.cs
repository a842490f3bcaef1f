/*
 * Holds the client context, exposes the connection's video manager and data model, forwards exit
 * and log-off requests to the context, and exports device data as XML files for the map.
 * CreateXmlDeviceList walks the data model's devices and writes one server entry per qualifying
 * DTU to a list file in the xml subfolder of the given path. For each entry it calls
 * CreateXmlCamera, which writes that server's channel list file beside it. Both files use the same
 * padded server code, which links a server entry to its channel file.
 */
using System;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Teldalia.Common.Generic;
using DevExpress.XtraTreeList;
using TreeList = DevExpress.XtraTreeList.TreeList;


namespace Teldalia.Client.PresentationModel.GISMap
{
    public class PmodGISMap : IDisposable
    {
        private IGISMapContext context;
        /// <summary>
        /// Null unless the context's connection is a BRANELORConnection; VideoManager and DataModel
        /// read through it, so they need it set.
        /// </summary>
        private BRANELORConnection branelor;
        public Device activeDevice;
        public Form activeForm;

        public PmodGISMap(IGISMapContext clientContext)
        {
            this.context = clientContext;
            // branelor is always null at this point. It is set only when the context connection is an
            // BRANELORConnection, and stays null otherwise.
            if (this.branelor == null)
            {
                branelor = this.context.Connection as BRANELORConnection;
            }
        }

        public IGISMapContext Context
        {
            get { return this.context; }
        }

        public BRANELORConnection Connection
        {
            get { return branelor; }
        }

        /// <summary>
        /// The as cast gives callers null rather than an exception when the connection's video
        /// manager is not a VideoManager.
        /// </summary>
        public VideoManager VideoManager
        {
            get { return branelor.VideoManager as VideoManager; }
        }

        public DataModel DataModel
        {
            get { return branelor.Data as DataModel; }
        }

        /// <summary>
        /// Writes a channellist file named after serverCode, with one channel per camera indexed
        /// from 0 in list order; an empty camera list yields a single channel 0 named after
        /// currentDevice, so the file never has zero channels.
        /// </summary>
        private void CreateXmlCamera(string serverCode, SortedBindingList<Camera> cameraList, Device currentDevice, string gisFilesPath)
        {
            XmlDocument XmlCameraDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = XmlCameraDoc.CreateXmlDeclaration("1.0", null, null);
            XmlCameraDoc.AppendChild(xmldecl);

            XmlElement cameraroot = XmlCameraDoc.CreateElement("channellist");
            XmlCameraDoc.AppendChild(cameraroot);
            int ctr = 0;

            XmlElement XmlCamera;
            foreach (Camera cam in cameraList)
            {
                XmlCamera = XmlCameraDoc.CreateElement("channel");
                XmlCamera.SetAttribute("index", ctr.ToString());
                XmlCamera.SetAttribute("name", cam.Device.DisplayText);
                cameraroot.AppendChild(XmlCamera);

                ctr++;
            }
            if (cameraList.Count == 0)
            {
                XmlCamera = XmlCameraDoc.CreateElement("channel");
                XmlCamera.SetAttribute("index", "0");
                XmlCamera.SetAttribute("name", currentDevice.DisplayText);
                cameraroot.AppendChild(XmlCamera);
            }

            // With gisFilesPath D:\map and code 0000000042 this gives D:\map\xml\0000000042.xml;
            // Save fails if the folder is missing, hence the check below, and replaces an existing
            // file.
            string cameralistfilename = gisFilesPath + @"\xml\" + serverCode + ".xml";

            if (!Directory.Exists(gisFilesPath + @"\xml"))
            {
                Directory.CreateDirectory(gisFilesPath + @"\xml");
            }
            XmlCameraDoc.Save(cameralistfilename);
        }

        public void Initialize()
        {
            
        }

        public void Dispose()
        {
        }

        public void ExitApplication()
        {
            this.Context.ExitApplication();
        }

        public void LogOff()
        {
            this.Context.LogOff();
        }

        public void CreateXmlDeviceList(string deviceFileName, string gisFilesPath)
        {
            XmlDocument XmlServerDoc = new XmlDocument();
            
            XmlDeclaration xmldecl;
            xmldecl = XmlServerDoc.CreateXmlDeclaration("1.0", null, null);
            XmlServerDoc.AppendChild(xmldecl);

            XmlElement serverroot = XmlServerDoc.CreateElement("serverlist");
            XmlServerDoc.AppendChild(serverroot);

            // Each device is handled inside its own try, so a failure is logged and the loop moves
            // on to the next device.
            foreach(Device dev in DataModel.Devices)
            {
                try
                {
                    // Only bring the stand-alone DTU.
                    if (dev.ChildCameras.Count > 9)
                        continue;
                    // Together with the test above, only devices with no child cameras pass, so
                    // cameracount below is always 1 and CreateXmlCamera takes its empty-list
                    // branch.
                    if (dev.ChildCameras.Count != 0)
                        continue;
                    if (dev.DeviceModel.DeviceTypeEnum != DeviceTypeEnum.DTU)
                        continue;


                    string deviceContext = Convert.ToString(dev.DeviceID);
                    // Left-pads the ID to ten characters: ID 42 gives eight zeros and 0000000042.
                    // An ID longer than ten digits makes the count negative, the string
                    // constructor throws, and that device is logged and skipped.
                    int deviceOffset = 10 - deviceContext.Length;
                    XmlElement XmlServer = XmlServerDoc.CreateElement("server");
                    XmlServer.SetAttribute("servercode", new string('0',deviceOffset) + dev.DeviceID.ToString());
                    XmlServer.SetAttribute("servername", dev.DisplayText);
                    // An empty IP falls back to the parent device's IP; with no parent the empty
                    // IP is written as is.
                    if (dev.IP == "")
                    {
                        if (dev.ParentDevice != null)
                        {
                            XmlServer.SetAttribute("serverip", dev.ParentDevice.IP.ToString());
                        }
                        else
                        {
                            XmlServer.SetAttribute("serverip", dev.IP.ToString());
                        }
                    }
                    else
                    {
                        XmlServer.SetAttribute("serverip", dev.IP.ToString());
                    }
                    XmlServer.SetAttribute("cameracount", dev.ChildCameras.Count == 0 ? "1" : dev.ChildCameras.Count.ToString());
                    XmlServer.SetAttribute("sensorcount", dev.ChildSensors.Count.ToString());
                    XmlServer.SetAttribute("relaycount", dev.ChildRelays.Count.ToString());
                    
                    // The entry is appended before the channel file is written, so if
                    // CreateXmlCamera throws, the server stays in the list without its channel
                    // file.
                    serverroot.AppendChild(XmlServer);

                    CreateXmlCamera(new string('0', deviceOffset) + dev.DeviceID.ToString(), dev.ChildCameras, dev, gisFilesPath);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }

            // The list file is saved even when no device qualified, leaving an empty serverlist
            // root.
            string deviceFile = gisFilesPath + @"\xml\" + deviceFileName;
            
            if (!Directory.Exists(gisFilesPath + @"\xml"))
            {
                Directory.CreateDirectory(gisFilesPath + @"\xml");
            }
            XmlServerDoc.Save(deviceFile);
        }
    }
}
