/*
 * Backs a client module that fills a list of VesData records from an XML document fetched by path
 * or URL, and exposes ribbon button states, export settings and VES host connection details to its
 * view. The constructor stores the remote client model, builds the title from the module count and
 * then copies web and FTP host settings from the system settings. SetVesData is the data path: it
 * clears the shared list, downloads and parses the XML, and returns that same list. The ribbon and
 * module properties forward to the remote client model on each read instead of caching.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.Ves
{
    /// <summary>
    /// Both the title and the ribbon lookup use ClientModuleType.DeviceOptions together with Count.
    /// </summary>
    public class PmodVES : PmodVESBase, IClientModulePM
    {
        /// <summary>
        /// Holds the record last assigned through SelectedVesItem; SetVesData neither sets nor
        /// clears it.
        /// </summary>
        private VesData _selectedVesItem;

        private PageVideoInformation pageVideoInformation;

        #region IClientModulePM Members
        
        private string title;
        public string Title
        {
            get { return title; }
        }

        private int count;
        public int Count
        {
            get { return count; }
        }

        private IRemoteClientPM remoteClientModel;

        public PmodVES(int moduleCount, IRemoteClientPM model)
            : base(model)
        {
            remoteClientModel = model;
            count = moduleCount;
            // A count of 1 gives only the display name, while a count of 3 appends " - 3", so each
            // instance after the first gets a numbered title.
            title = Global.GetClientModuleTypeDisplayName(ClientModuleType.DeviceOptions) + (count > 1 ? " - " + count : "");
            // Called last, after count and title are set; it reads settings through DataModel from
            // the base class.
            InitControl();
        }

        public event System.EventHandler ClientModuleActivated;

        #endregion


        public VesData SelectedVesItem
        {
            get  { return _selectedVesItem; }
            set  { _selectedVesItem = value; }
        }

        /// <summary>
        /// A single list instance for the life of the module: SelectedVesItems returns it and
        /// SetVesData clears and refills it in place, so any reference a caller holds changes with
        /// each load.
        /// </summary>
        private List<VesData> _vesXmlDatas = new List<VesData>();

        public List<VesData> SelectedVesItems
        {
            get{return _vesXmlDatas;}
        }

        private VESHostInfo _veshostinfo;

        public VESHostInfo Veshostinfo
        {
            get { return _veshostinfo; }
            set { _veshostinfo = value; }
        }

        #region 다운로드

       /// <summary>
       /// ExportFormat and ExportPath read and write through whichever ExportTaskItem is current,
       /// so assigning a new one replaces both values at once, and assigning null makes both throw
       /// NullReferenceException.
       /// </summary>
       private ExportTaskItem _exportTaskItem=new ExportTaskItem();

        public ExportTaskItem ExportTaskItem
        {
            get { return _exportTaskItem; }
            set { _exportTaskItem = value; }
        }


        public ExportFormat ExportFormat
        {
            get { return ExportTaskItem.ExportFormat; }
            set { ExportTaskItem.ExportFormat = value; }
        }

        public string ExportPath
        {
            get { return ExportTaskItem.ExportPath; }
            set { ExportTaskItem.ExportPath = value; }
        }
        #endregion

        #region Properties

        #region Ribbon

        /// <summary>
        /// Looked up from the ribbon manager on every access, keyed by DeviceOptions and this
        /// module's Count. The as-cast yields null when the status has another type, and each
        /// ribbon property below then returns null.
        /// </summary>
        protected RibbonStatus<RibbonItemEnum> RibbonStatus
        {
            get { return remoteClientModel.RibbonManager.GetRibbonStatus(ClientModuleType.DeviceOptions, Count) as RibbonStatus<RibbonItemEnum>; }
        }

        /// <summary>
        /// Each ribbon property evaluates RibbonStatus twice, once for the null check and once to
        /// index Items, so one read costs two lookups.
        /// </summary>
        public SubItemStatus<RibbonItemEnum> RibbonLayout
        {
            get { return (RibbonStatus == null) ? null : RibbonStatus.Items[RibbonItemEnum.SubItem_Layout] as SubItemStatus<RibbonItemEnum>; }
        }       

        public ButtonItemStatus<RibbonItemEnum> RibbonClearAll
        {
            get { return (RibbonStatus == null) ? null : RibbonStatus.Items[RibbonItemEnum.ButtonItem_ClearAll] as ButtonItemStatus<RibbonItemEnum>; }
        }        

        public ButtonItemStatus<RibbonItemEnum> RibbonPrint
        {
            get { return (RibbonStatus == null) ? null : RibbonStatus.Items[RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonExportImage
        {
            get { return (RibbonStatus == null) ? null : RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonExportVideo
        {
            get { return (RibbonStatus == null) ? null : RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportVideo] as ButtonItemStatus<RibbonItemEnum>; }
        }

        #endregion Ribbon

        public SystemSettingsManager SystemSettings
        {
            get { return DataModel.SystemSettings; }
        }

        /// <summary>
        /// Returns null when the connection's video manager is not of this VideoManager type.
        /// </summary>
        public VideoManager VideoManager
        {
            get  { return Connection.VideoManager as VideoManager; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Copies the web address, web manager credentials, FTP host and FTP credentials from the
        /// stored VesSetting into the host info. Because only the constructor calls this, later
        /// changes to the settings are not reflected in Veshostinfo.
        /// </summary>
        private void InitControl()
        {
            VesSetting setting = SystemSettings.CreateSettingInstance<VesSetting>();
            _veshostinfo.VesWebHost = setting.VesWebHost;
            _veshostinfo.VesWebManagerID = setting.VesWebManagerID;
            _veshostinfo.VesWebManagerPW = setting.VesWebManagerPW;
            _veshostinfo.VesFtpHost = setting.VesFtpHost;
            _veshostinfo.VesFtpID = setting.VesFtpID;
            _veshostinfo.VesFtpPW = setting.VesFtpPW;
        }

        /// <summary>
        /// Loads records from xmlPath, which WebRequest.Create accepts as an http, ftp or file URI,
        /// reads the body as text in Encoding.Default, and maps each /root/list element to one
        /// VesData. The list is cleared first and any exception is logged and swallowed, so a
        /// failed download or malformed XML returns an empty list.
        /// </summary>
        public List<VesData> SetVesData(string xmlPath)
        {
            SelectedVesItems.Clear();
            try
            {
                WebRequest request = WebRequest.Create(xmlPath);
                string responseText;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default))
                {
                    responseText = reader.ReadToEnd();
                    reader.Close();
                }

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the downloaded XML
                // are not fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(responseText);

                // Only list elements directly under a root element named root are read; any other
                // document shape yields an empty list without error.
                XmlNodeList xnl = xmlDoc.SelectNodes("/root/list");

                VesData vesData;
                foreach (XmlNode xn in xnl)
                {
                    vesData = new VesData();
                    // Children are matched by exact, case-sensitive element name against
                    // VesDataEnum member names. Unknown elements are ignored, and a repeated
                    // element overwrites the earlier value.
                    for (int i = 0; i < xn.ChildNodes.Count; i++)
                    {
                        XmlNode xmlnode = xn.ChildNodes[i];
                        if (xmlnode.Name == VesData.VesDataEnum.No.ToString())
                        {
                            if (!string.IsNullOrEmpty(xmlnode.InnerText))
                            {
                                int no = 0;
                                // A non-numeric No such as "12a" leaves No at its default, while
                                // "12" sets it to 12.
                                if (int.TryParse(xmlnode.InnerText,out no))
                                    vesData.No = no;
                            }
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.Position.ToString())
                        {
                            vesData.Position = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.Depart.ToString())
                        {
                            vesData.Depart = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.Team.ToString())
                        {
                            vesData.Team = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.ID.ToString())
                        {
                            vesData.ID = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.Name.ToString())
                        {
                            vesData.Name = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.Phone.ToString())
                        {
                            vesData.Phone = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.ReasonCode.ToString())
                        {
                            vesData.ReasonCode = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.RequestDate.ToString())
                        {
                            DateTime datetime;
                            // TryParse only validates; Convert.ToDateTime then parses the same
                            // text again, both with the current culture, so text that fails
                            // validation leaves RequestDate at its default.
                            if (!string.IsNullOrEmpty(xmlnode.InnerText) && DateTime.TryParse(xmlnode.InnerText, out datetime))
                                vesData.RequestDate = Convert.ToDateTime(xmlnode.InnerText);
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.RequestReason.ToString())
                        {
                            vesData.RequestReason = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.DeviceID.ToString())
                        {
                            vesData.DeviceID = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.StartTime.ToString())
                        {
                            // An unparsable StartTime leaves the field at its default.
                            DateTime datetime;
                            if (!string.IsNullOrEmpty(xmlnode.InnerText) && DateTime.TryParse(xmlnode.InnerText, out datetime))
                                vesData.StartTime = Convert.ToDateTime(xmlnode.InnerText);
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.EndTime.ToString())
                        {
                            DateTime datetime;
                            if (!string.IsNullOrEmpty(xmlnode.InnerText) && DateTime.TryParse(xmlnode.InnerText, out datetime))
                                vesData.EndTime = Convert.ToDateTime(xmlnode.InnerText);
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.LimitCount.ToString())
                        {
                            // LimitCount is kept as raw text, unlike No, so no numeric check
                            // happens here.
                            vesData.LimitCount =xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.LimitMode.ToString())
                        {
                            vesData.LimitMode = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.LimitDate.ToString())
                        {
                            DateTime datetime;
                            if (!string.IsNullOrEmpty(xmlnode.InnerText) && DateTime.TryParse(xmlnode.InnerText, out datetime))
                                vesData.LimitDate = Convert.ToDateTime(xmlnode.InnerText);
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.StatusVEI.ToString())
                        {
                            // The StatusVEI element fills the StatusVei property, because matching
                            // follows the enum name, not the property name.
                            vesData.StatusVei = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.StatusDisplay.ToString())
                        {
                            vesData.StatusDisplay = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.FileName.ToString())
                        {
                            vesData.FileName = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.TempFileName.ToString())
                        {
                            vesData.TempFileName = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.LimitDownLoadDate.ToString())
                        {
                            DateTime datetime;
                            if (!string.IsNullOrEmpty(xmlnode.InnerText) && DateTime.TryParse(xmlnode.InnerText, out datetime))
                                vesData.LimitDownLoadDate = Convert.ToDateTime(xmlnode.InnerText);
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.RejectReason.ToString())
                        {
                            vesData.RejectReason = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.EncryptKey.ToString())
                        {
                            vesData.EncryptKey = xmlnode.InnerText;
                        }
                        else if (xmlnode.Name == VesData.VesDataEnum.VideoPositionTimeInfo.ToString())
                        {
                            // The VideoPositionTimeInfo element is stored in VideoPosition.
                            vesData.VideoPosition = xmlnode.InnerText;
                        }
                    }
                    // Added even when no child matched, which gives a record with every field at
                    // its default.
                    SelectedVesItems.Add(vesData);
                }
            }
            catch (Exception ex)
            {
                // Logged without rethrowing, so callers cannot tell a failed load from an empty
                // document.
                LogWriter.WriteLogEntry(ex);
            }
            // This is the same list instance as SelectedVesItems, not a copy.
            return SelectedVesItems;
        }

        #endregion Method

        /// <summary>
        /// Opens a fresh Search module through ClientMainModel, not through this class's own
        /// OpenNewClientModule overloads, which only return this. If the result is null or not a
        /// PmodSearch, nothing further happens.
        /// </summary>
        public void OpenAdvancedSearch(Device device, DateTime searchTime)
        {
            
            PmodSearch searchModel = ClientMainModel.OpenNewClientModule(ClientModuleType.Search, device) as PmodSearch;
            if (searchModel != null)
            {
               searchModel.SearchInLive(device, searchTime);
            }
        }

        #region IClientModulePM Members

        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get { return remoteClientModel.RibbonManager; }
        }

        public IClientModule ActiveModule
        {
            get { return remoteClientModel.ActiveModule; }
        }

        /// <summary>
        /// The body is empty, so calls leave the active module unchanged.
        /// </summary>
        public void ChangeActiveModule(IClientModulePM clientModulePM)
        {
        }

        public bool LockTiles
        {
            get { return remoteClientModel.LockTiles; }
        }

        public bool CanUndock
        {
            get  { return remoteClientModel.CanUndock; }
        }

        public void UndockClientModule()
        {
            if (remoteClientModel != null)
            {
                remoteClientModel.UndockClientModule();
            }
        }

        #endregion

        #region IClientMainPM Members

        /// <summary>
        /// Both overloads ignore their arguments and return this instance, so no new module is
        /// created through them.
        /// </summary>
        public IClientModulePM OpenNewClientModule(ClientModuleType clientType)
        {
            return this;
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam)
        {
            return this;
        }

        #endregion
    }
}
