/*
 * Holds two client-side helpers. RemoteDesktopServerInfo is a serializable bag of strings for one
 * remote desktop target. TeldaliaNodeTypeInfo pairs a TeldaliaNodeType with a display name. Its
 * static tables turn a node type or a view type into related data: a name from the resource
 * manager, the entity class behind a node, and per-view lists of node types for drag and drop, for
 * selection and for display. Every list or dictionary is built new on each call, so a caller may
 * change it without affecting later calls. A type that no case lists yields an empty collection or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Common.Client
{
    /// <summary>
    /// Marked [Serializable] so the runtime's formatter-based serialization accepts it. All five
    /// values are strings and stay null until set, since the constructor assigns nothing.
    /// </summary>
    [Serializable]
    public class RemoteDesktopServerInfo
    {
        private String _serverAddress;
        private String _loginName;
        private String _loginPassword;
        private String _resolution; //分辨率
        private String _alias; //外部别名

        public RemoteDesktopServerInfo()
        {

        }

        public String ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; }
        }

        public String LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }

        public String LoginPassword
        {
            get { return _loginPassword; }
            set { _loginPassword = value; }
        }

        public String Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }

        public String Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
    }

    /// <summary>
    /// Both values are set only in the constructors and are exposed read-only, so an instance does
    /// not change after construction.
    /// </summary>
    public class TeldaliaNodeTypeInfo
    {
        private TeldaliaNodeType nodeType = TeldaliaNodeType.Undefined;
        private string nodeName = "";

        /// <summary>
        /// Chains to the two-argument constructor with an empty name, so the display name always
        /// comes from GetStringForNodeType.
        /// </summary>
        public TeldaliaNodeTypeInfo(TeldaliaNodeType type)
            : this(type, "")
        {
        }

        /// <summary>
        /// name must not be null, since its Length is read. An empty name is replaced by
        /// GetStringForNodeType(type): for TeldaliaNodeType.Site that is the resource text for the
        /// key "Site", or "Site" itself if there is none.
        /// </summary>
        public TeldaliaNodeTypeInfo(TeldaliaNodeType type, string name)
        {
            nodeType = type;
            if (name.Length > 0)
            { nodeName = name; }
            else
            {
                nodeName = TeldaliaNodeTypeInfo.GetStringForNodeType(type);
            }
        }

        public TeldaliaNodeType NodeType
        {
            get { return nodeType; }
        }

        public string Name
        {
            get { return nodeName; }
        }

        public static string GetStringForNodeType(TeldaliaNodeType nodeType)
        {
            // The resource key is the enum member name, e.g. IPCamera gives the key "IPCamera".
            // With no culture argument, GetString uses the current UI culture.
            string retValue = Resources.ResourceManager.GetString(nodeType.ToString());

            // A missing or empty resource entry falls back to the raw enum name, so the result is
            // never null or empty.
            if (string.IsNullOrEmpty(retValue))
                return nodeType.ToString();
            return retValue;
        }

        /// <summary>
        /// Eight device kinds map to Device and five server kinds map to Server. User, Role,
        /// CustomGroup, Site, Schedule, Macro and Alarm each map to the class of the same name. Any
        /// other value, such as AVR, SiteGroup, TrackingGroup or Unassigned, reaches the final
        /// return null, so callers must check the result before using it.
        /// </summary>
        public static Type GetRelatedEntityType(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            {
                case TeldaliaNodeType.Relay:
                case TeldaliaNodeType.Sensor:
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.DVR:
                case TeldaliaNodeType.VideoServer:
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                    return typeof(Device);
                case TeldaliaNodeType.MediaControlServer:
                case TeldaliaNodeType.StorageServer:
                case TeldaliaNodeType.InteropServer:
                case TeldaliaNodeType.LPRServer:
                case TeldaliaNodeType.RemoteGateway:
                    return typeof(Server);
                case TeldaliaNodeType.User:
                    return typeof(User);
                case TeldaliaNodeType.Role:
                    return typeof(Role);
                case TeldaliaNodeType.CustomGroup:
                    return typeof(CustomGroup);
                case TeldaliaNodeType.Site:
                    return typeof(Site);
                case TeldaliaNodeType.Schedule:
                    return typeof(Schedule);
                case TeldaliaNodeType.Macro:
                    return typeof(Macro);
                case TeldaliaNodeType.Alarm:
                    return typeof(Alarm);
                default:
                    break;
            }

            return null;
        }

        #region Drag and Drop

        /// <summary>
        /// Returns DVR, IPCamera and VideoServer, the same three types that are keys in every
        /// non-empty table built by GetViewDragDropTypes.
        /// </summary>
        public static List<TeldaliaNodeType> GetIPDeviceNodes()
        {
            return new List<TeldaliaNodeType>() { TeldaliaNodeType.DVR, TeldaliaNodeType.IPCamera, TeldaliaNodeType.VideoServer };
        }

        /// <summary>
        /// Keys of the dictionary are node types, and each value lists the node types that key is
        /// paired with for drag and drop in the given view. View types without a case get an empty
        /// dictionary.
        /// </summary>
        public static Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>> GetViewDragDropTypes(TeldaliaViewType type)
        {
            Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>> retValue = new Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>>();

            switch (type)
            {
                // SystemView, DeviceView and InteropServerView share one table: each of the three
                // IP device kinds pairs with StorageServer, InteropServer and Unassigned.
                case TeldaliaViewType.SystemView:
                case TeldaliaViewType.DeviceView: //System Site View & Device Site View
                case TeldaliaViewType.InteropServerView:
                    retValue.Add(TeldaliaNodeType.IPCamera, new List<TeldaliaNodeType>() { TeldaliaNodeType.StorageServer, TeldaliaNodeType.InteropServer, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.DVR, new List<TeldaliaNodeType>() { TeldaliaNodeType.StorageServer, TeldaliaNodeType.InteropServer, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.VideoServer, new List<TeldaliaNodeType>() { TeldaliaNodeType.StorageServer, TeldaliaNodeType.InteropServer, TeldaliaNodeType.Unassigned });
                    break;
                // All eight device kinds pair with CustomGroup, TopCustomGroup and Unassigned. A
                // CustomGroup pairs only with CustomGroup and TopCustomGroup, without Unassigned.
                case TeldaliaViewType.SystemCustomGroupView:
                    retValue.Add(TeldaliaNodeType.IPCamera, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.DVR, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.VideoServer, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.AnalogCamera, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.Sensor, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.Relay, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.AudioIn, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.AudioOut, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.CustomGroup, new List<TeldaliaNodeType>() { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.TopCustomGroup });
                    break;
                // The three IP device kinds pair with Site or Unassigned, a Site pairs with
                // SiteGroup, and a SiteGroup pairs with SiteGroup.
                case TeldaliaViewType.SystemSiteView:
                    //camera
                    retValue.Add(TeldaliaNodeType.IPCamera, new List<TeldaliaNodeType>() { TeldaliaNodeType.Site, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.DVR, new List<TeldaliaNodeType>() { TeldaliaNodeType.Site, TeldaliaNodeType.Unassigned });
                    retValue.Add(TeldaliaNodeType.VideoServer, new List<TeldaliaNodeType>() { TeldaliaNodeType.Site, TeldaliaNodeType.Unassigned });
                    //Site
                    retValue.Add(TeldaliaNodeType.Site, new List<TeldaliaNodeType>() { TeldaliaNodeType.SiteGroup });
                    //SiteGroup
                    retValue.Add(TeldaliaNodeType.SiteGroup, new List<TeldaliaNodeType>() { TeldaliaNodeType.SiteGroup });
                    break;
                default:
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// 各种树可选择的节点类型
        /// </summary>
        /// <param name="type">树的类型</param>
        /// <returns></returns>
        public static List<TeldaliaNodeType> GetViewSelectionTypes(TeldaliaViewType type)
        {
            // SystemView, DeviceView and DeviceNameView give the same ten types. These include AVR
            // and TrackingGroup, which appear in no other table of this class. The custom group
            // view, the site view and every other view type give an empty list.
            List<TeldaliaNodeType> retValue = new List<TeldaliaNodeType>();

            switch (type)
            {
                case TeldaliaViewType.SystemView:
                case TeldaliaViewType.DeviceView:
                    retValue.Add(TeldaliaNodeType.IPCamera);
                    retValue.Add(TeldaliaNodeType.VideoServer);
                    retValue.Add(TeldaliaNodeType.AVR);
                    retValue.Add(TeldaliaNodeType.DVR);
                    retValue.Add(TeldaliaNodeType.AnalogCamera);
                    retValue.Add(TeldaliaNodeType.Sensor);
                    retValue.Add(TeldaliaNodeType.Relay);
                    retValue.Add(TeldaliaNodeType.AudioIn);
                    retValue.Add(TeldaliaNodeType.AudioOut);

                    retValue.Add(TeldaliaNodeType.TrackingGroup);
                    break;
                // Holds the same contents as the SystemView/DeviceView case but as a separate
                // copy, so a change to one list does not reach the other.
                case TeldaliaViewType.DeviceNameView:
                    retValue.Add(TeldaliaNodeType.IPCamera);
                    retValue.Add(TeldaliaNodeType.VideoServer);
                    retValue.Add(TeldaliaNodeType.AVR);
                    retValue.Add(TeldaliaNodeType.DVR);
                    retValue.Add(TeldaliaNodeType.AnalogCamera);
                    retValue.Add(TeldaliaNodeType.Sensor);
                    retValue.Add(TeldaliaNodeType.Relay);
                    retValue.Add(TeldaliaNodeType.AudioIn);
                    retValue.Add(TeldaliaNodeType.AudioOut);

                    retValue.Add(TeldaliaNodeType.TrackingGroup);
                    break;
                // These views get an empty list, the same result as the default branch.
                case TeldaliaViewType.SystemCustomGroupView:
                    break;
                case TeldaliaViewType.SystemSiteView:
                    break;
                default:
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// 各种树可显示的节点
        /// </summary>
        /// <param name="type">树的类型</param>
        /// <returns></returns>
        public static List<TeldaliaNodeType> GetViewDisplayTypes(SystemSettingsManager settingManager, TeldaliaViewType type)
        {
            // settingManager is read only in the SystemCustomGroupView case, so other view types
            // never touch it.
            List<TeldaliaNodeType> retValue = new List<TeldaliaNodeType>();

            switch (type)
            {
                case TeldaliaViewType.SystemCustomGroupView:
                    {
                        //设备管理器节点集中展示资源集控的不同设置配置逻辑。
                        switch (settingManager.General_CustomGroupUsage)
                        {
                            // OnlyCamera gives the two camera kinds, OnlyIPDevice gives the three
                            // IP device kinds, and any other setting gives all four (VideoServer,
                            // DVR, IPCamera, AnalogCamera). CustomGroup and Unassigned are
                            // appended in every branch.
                            case CustomGroupUsageType.OnlyCamera:
                                retValue.Add(TeldaliaNodeType.IPCamera);
                                retValue.Add(TeldaliaNodeType.AnalogCamera);
                                retValue.Add(TeldaliaNodeType.CustomGroup);
                                retValue.Add(TeldaliaNodeType.Unassigned);
                                break;
                            case CustomGroupUsageType.OnlyIPDevice:
                                retValue.Add(TeldaliaNodeType.VideoServer);
                                retValue.Add(TeldaliaNodeType.DVR);
                                retValue.Add(TeldaliaNodeType.IPCamera);
                                retValue.Add(TeldaliaNodeType.CustomGroup);
                                retValue.Add(TeldaliaNodeType.Unassigned);
                                break;
                            default:
                                retValue.Add(TeldaliaNodeType.VideoServer);
                                retValue.Add(TeldaliaNodeType.DVR);
                                retValue.Add(TeldaliaNodeType.IPCamera);
                                retValue.Add(TeldaliaNodeType.AnalogCamera);
                                retValue.Add(TeldaliaNodeType.CustomGroup);
                                retValue.Add(TeldaliaNodeType.Unassigned);
                                break;
                        }
                    }
                    break;
                // Lists both grouping levels, SiteGroup and Site, then the device kinds and
                // Unassigned. Unlike the custom group view, this list does not depend on settings.
                case TeldaliaViewType.SystemSiteView:
                    retValue.Add(TeldaliaNodeType.SiteGroup);
                    retValue.Add(TeldaliaNodeType.Site);
                    retValue.Add(TeldaliaNodeType.AnalogCamera);
                    retValue.Add(TeldaliaNodeType.IPCamera);
                    retValue.Add(TeldaliaNodeType.Relay);
                    retValue.Add(TeldaliaNodeType.Sensor);
                    retValue.Add(TeldaliaNodeType.VideoServer);
                    retValue.Add(TeldaliaNodeType.DVR);
                    retValue.Add(TeldaliaNodeType.AudioIn);
                    retValue.Add(TeldaliaNodeType.AudioOut);
                    retValue.Add(TeldaliaNodeType.Unassigned);
                    break;
                // SystemView, like any view type without a case, returns an empty list.
                case TeldaliaViewType.SystemView:
                    break;
                default:
                    break;
            }
            return retValue;
        }
        #endregion
    }
}
