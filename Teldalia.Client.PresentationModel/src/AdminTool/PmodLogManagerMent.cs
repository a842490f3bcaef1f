/*
 * Builds the state behind a log viewer from a client connection. The constructor takes the
 * connection's DataModel and reads its device, server, user and site lists. It turns each list
 * into a filter drop-down model for the event manager's filter control. EventTypeList rebuilds, on
 * every read, the set of event types shown in the system log by combining per-type flags with
 * stored SystemSetting overrides, and GetEventTypeID searches that filtered set. GetDeviceID maps
 * a device name, optionally prefixed by a backslash-separated path, to a DeviceID.
 */
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.AdminTool
{

    #region PmodLogManagerMent

    public class PmodLogManagerMent
    {
        private int logCount = 1000; //取得日志条数，默认为1000条
        /// <summary>
        /// The constructor replaces these four lists with whatever the DataModel's Devices,
        /// Servers, Users and Sites properties return, and InitializeFilterItems reads them from
        /// there.
        /// </summary>
        private SortedBindingList <Device> deviceList = new SortedBindingList<Device>();
        private SortedBindingList<Server> serverList = new SortedBindingList<Server>();
        private SortedBindingList<User> userList = new SortedBindingList<User>();
        private SortedBindingList<Site> siteList = new SortedBindingList<Site>();

        #region 构造函数
        /// <summary>
        /// connection.Data must be a DataModel; otherwise the as-cast gives null and the first list
        /// read below throws NullReferenceException.
        /// </summary>
        public PmodLogManagerMent(BRANELORConnection connection)
        {
            Connection = connection;
            DataModel = connection.Data as DataModel;

            deviceList = DataModel.Devices;
            serverList = DataModel.Servers;
            userList = DataModel.Users;
            siteList = DataModel.Sites;

            InitializeFilterItems(); //初始化查询条件数组
        }

        #endregion
        #region 属性
        //当前客户端连接MCS服务器的连接对象
        public BRANELORConnection Connection { get; private set; }

        //客户端的数据层
        public DataModel DataModel { get; private set; }

        /// <summary>
        /// 过滤器列表
        /// </summary>
        public List<FilterControlModel> FilterItems { get; private set; }

        /// <summary>
        /// 设备过滤器model
        /// </summary>
        public FilterControlModel DeviceFilterModel { get; private set; }
        #endregion

        public int LogCount //每次显示日志条数
        {
            get { return logCount; }
            set { logCount = value; }
        }

        public PmodLogList LogListModel { get; set; }

        /// <summary>
        /// Computed on every get: it fetches all EventType entities from the data service and keeps
        /// only those with InSystemLog set. Each read, including every GetEventTypeID call, repeats
        /// the fetch.
        /// </summary>
        public SortedBindingList<EventType> EventTypeList
        {
            get
            {
                SortedBindingList<EventType> eventTypes = Connection.DataService.GetEntityList<EventType>();

                #region 根据应用类型筛选出合适的事件类型
                SortedBindingList<EventType> result = new SortedBindingList<EventType>();
                foreach (EventType eventType in eventTypes)
                {
                    if (!eventType.InSystemLog) continue;
                    // Types with no DataStore are attached to this DataModel; types already
                    // attached keep theirs.
                    if (eventType.DataStore == null) eventType.DataStore = DataModel;

                    // A type that allows custom settings is decided by the SystemSetting whose
                    // Attribute is LogEventType_ plus its ID, so ID 12 looks up LogEventType_12.
                    // If that setting is missing, the type is logged. If it exists, its value goes
                    // through bool.Parse, which throws FormatException for anything but True/False
                    // (case-insensitive). Other types are kept only when LogByDefault is set.
                    if (eventType.AllowCustomLogSetting)
                    {
                        string name = string.Format("LogEventType_{0}", eventType.EventTypeID);
                        SystemSetting setting = Connection.Data.FindEntity<SystemSetting>("Attribute", name);
                        if (setting != null)//有日志设置
                        {
                            if (bool.Parse(setting.Value))//需要记录日志
                                result.Add(eventType);
                        }
                        else//使用默认设置
                            result.Add(eventType);
                    }
                    else if (eventType.LogByDefault)
                        result.Add(eventType);
                }
                #endregion

                return result;
            }
        }

        /// <summary>
        /// 根据设备名称/（设备Url）获取设备ID
        /// </summary>
        /// <param name="deviceName">设备名称/（设备Url）</param>
        /// <returns></returns>
        public int GetDeviceID(string deviceName)
        {
            // Everything up to and including the last backslash is dropped, so "Area\Floor1\Cam3"
            // is compared as "Cam3"; with no backslash, LastIndexOf gives -1 and the whole name is
            // used. Every device is checked, the last one whose DeviceName is equal wins, and 0
            // comes back when none matches.
            int deviceId = 0;

            foreach(Device dev in DataModel.Devices)
            {
                string devName = deviceName.Substring(deviceName.LastIndexOf("\\", System.StringComparison.Ordinal) + 1);
                if(dev.DeviceName == devName)
                    deviceId = dev.DeviceID;
            }
            return deviceId;
        }

        #region 初始化查询条件下拉项数据
        private void InitializeFilterItems()//初始化查询条件下拉项数据（事件管理器中过滤器用）
        {
            FilterItems = new List<FilterControlModel>();

            //添加设备类型
            List<FilterControlItem> deviceItems = new List<FilterControlItem>();
            foreach (Device device in deviceList)
                deviceItems.Add(new FilterControlItem(device, device.DisplayText, device.ID));

            FilterItems.Add(new FilterControlModel(FilterSettingType.Device, "Device", true, deviceItems, DataModel));
            // Uses the Resources.Device caption instead of "Device", but shares the same
            // deviceItems list object with the Device entry in FilterItems.
            DeviceFilterModel = new FilterControlModel(FilterSettingType.Device, Resources.Device, true, deviceItems, DataModel);
            #region 用户过滤器
            //添加用户类型
            List<FilterControlItem> userItems = new List<FilterControlItem>();
            foreach (User user in userList)
                userItems.Add(new FilterControlItem(user, user.DisplayText, user.ID));

            FilterItems.Add(new FilterControlModel(FilterSettingType.User, "User", true, userItems, DataModel));
            #endregion

            #region 服务器过滤器
            //添加服务类型
            List<FilterControlItem> serverItems = new List<FilterControlItem>();
            foreach (Server server in serverList)
                serverItems.Add(new FilterControlItem(server, server.DisplayText, server.ID));
            FilterItems.Add(new FilterControlModel(FilterSettingType.Server, "Server", true, serverItems, DataModel));
            #endregion

            #region 站点名称过滤器
            //添加站点名称类型
            List<FilterControlItem> siteItems = new List<FilterControlItem>();
            foreach (Site site in siteList)
                siteItems.Add(new FilterControlItem(site, site.DisplayText, site.ID));

            FilterItems.Add(new FilterControlModel(FilterSettingType.Site, "Site", true, siteItems, DataModel));
            #endregion

            // Sorting happens before the insert, so the "Select Filter Type" entry
            // (FilterSettingType.Unknown, no items) sits at index 0 whatever order Sort gives the
            // others.
            FilterItems.Sort();
            FilterItems.Insert(0, new FilterControlModel(FilterSettingType.Unknown, "Select Filter Type", false,
                                    new List<FilterControlItem>(), DataModel));

            Connection.SystemSettings.PropertyChanged += SystemSettings_PropertyChanged;
        }
        #endregion

        #region 系统设置修改后的操作
        void SystemSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// 根据事件类型名称获取事件类型id
        /// </summary>
        /// <param name="eventTypeName">事件类型名称</param>
        /// <returns></returns>
        public int GetEventTypeID(string eventTypeName)
        {
            // Only types that pass EventTypeList's logging rule can match. The first exact,
            // case-sensitive name match wins, and 0 means no match.
            foreach (EventType et in EventTypeList)
            {
                if (et.EventTypeName == eventTypeName)
                    return et.EventTypeID;
            }
            return 0;
        }
    }
    #endregion

}
