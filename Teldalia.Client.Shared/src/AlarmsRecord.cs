/*
 * Holds one alarm's values for grid and tree display, and answers the tree-node interface from
 * them. Each of the three constructors fills a different set of fields: a full alarm row, a
 * camera-based row, or a number-only row with blank strings. The camera-based row finds its Camera
 * and site name through the given connection's data store. The node ID is the alarm number, the
 * Guid is created on first read and then kept, and DeviceName prefers an assigned name over the
 * Device's own.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Alarm row for tree and grid controls; columns bind through the NodeColumn names. Every
    /// instance reports node type Undefined.
    /// </summary>
    public class AlarmsRecord : ITeldaliaTreeNode
    {
        /// <summary>
        /// Also serves as the node ID, so changing AlarmNumber changes ID too.
        /// </summary>
        private int fAlarmNumber;
        private DateTime fDateTime;
        private string fPriority;
        /// <summary>
        /// Checked before fDevice in DeviceName, so any non-null value here, even "", hides the
        /// Device's name.
        /// </summary>
        private string fDeviceName;
        private Device fDevice;
        private string fAlarm;
        private string fEvent;
        private string fCustomGroup;
        private string fSite;
        private string fStatus;
        /// <summary>
        /// No constructor sets this, so it starts false.
        /// </summary>
        private bool isAllow;

        //New fields for BRANELORAlarm
        private int fCameraID;
        private int fUserID;
        private int fServerID;
        private int fScheduleID;
        private string fLogXml;
        /// <summary>
        /// Resolved from fCameraID in the camera-based constructor.
        /// </summary>
        private Camera fCamera;
        private BRANELORConnection fconnection;


        #region "For Common InterFace"

        /// <summary>
        /// Stored by both SetTeldaliaTreeControl overloads.
        /// </summary>
        private ITeldaliaTreeNode _TreeNode;
        private SortedBindingList<ITeldaliaTreeNode> _childNodes;
        /// <summary>
        /// Guid.Empty means "not generated yet"; the Guid getter replaces it on first read.
        /// </summary>
        private Guid _Guid = Guid.Empty;

        #endregion "For Common InterFace"

        #region constructors

        /// <summary>
        /// initialize new instance.
        /// </summary>
        public AlarmsRecord(int alarmNumber, DateTime dateTime, string priority, Device device, string alarm, string eventType, string customGroup, string site, string status)
        {
            // fDeviceName stays null here, so DeviceName follows the given Device; the camera
            // fields stay 0 or null.
            fAlarmNumber = alarmNumber;
            fDateTime = dateTime;
            fPriority = priority;
            fDevice = device;
            fAlarm = alarm;
            fEvent = eventType;
            fCustomGroup = customGroup;
            fSite = site;
            fStatus = status;
        }

        public AlarmsRecord(int alarmNumber, DateTime dateTime, int cameraID, int userID, int serverID, int scheduleID,
                            string logXml, BRANELORConnection branelorConnection)
        {
            // Priority, Device, alarm text, event, group and status stay null for this kind of
            // row.
            fAlarmNumber = alarmNumber;
            fDateTime = dateTime;
            fCameraID = cameraID;
            fUserID = userID;
            fServerID = serverID;
            fScheduleID = scheduleID;
            fLogXml = logXml;

            fconnection = branelorConnection;
            // The camera's device's parent device is where the site name is taken from.
            fCamera = fconnection.Data.FindEntityByID<Camera>(fCameraID);

            //Get Site.
            if (fCamera.Device.ParentDevice.Site != null)
            {
                fSite = fCamera.Device.ParentDevice.Site.Name;
            }

        }

        /// <summary>
        /// initialize new instance.
        /// </summary>
        public AlarmsRecord(int alarmNumber)
        {
            fAlarmNumber = alarmNumber;
            // Local time at construction. Every string is set to "", so DeviceName returns ""
            // rather than falling back to a Device.
            fDateTime = DateTime.Now;
            fPriority = "";
            fDeviceName = "";
            fAlarm = "";
            fEvent = "";
            fCustomGroup = "";
            fSite = "";
            fStatus = "";
        }

        #endregion constructors

        #region TreeControl

        /// <summary>
        /// Chosen when the argument's static type is ITeldaliaTreeNode; other static types go to
        /// the object overload.
        /// </summary>
        public void SetTeldaliaTreeControl(ITeldaliaTreeNode treeNode)
        {
            _TreeNode = treeNode;
        }

        /// <summary>
        /// Any object that is not an ITeldaliaTreeNode sets the stored node to null.
        /// </summary>
        public void SetTeldaliaTreeControl(object objEntity)
        {
            _TreeNode = objEntity as ITeldaliaTreeNode;
        }

        #endregion TreeControl

        #region public properities

        /// <summary>
        /// get/set no item
        /// </summary>
        [NodeColumn("AlarmNumber")]
        public int AlarmNumber
        {
            get { return fAlarmNumber; }
            set { fAlarmNumber = value; }
        }

        public DateTime DateTime
        {
            get    { return fDateTime; }
            set { fDateTime = value; }
        }

        [NodeColumn("priority")]
        public string Priority
        {
            get { return fPriority; }
            set { fPriority = value; }
        }

        [NodeColumn("Device")]
        public Device Device
        {
            get { return fDevice; }
            set { fDevice = value; }
        }

        [NodeColumn("DeviceName")]
        public string DeviceName
        {
            // An assigned name is returned; otherwise the value comes from Device, if any.
            get { return fDeviceName ?? (fDevice != null ? fDevice.DeviceName : null); }
            // Setting null makes the getter fall back to Device's name again.
            set { fDeviceName = value; }
        }

        [NodeColumn("Alarm")]
        public string Alarm
        {
            get { return fAlarm; }
            set { fAlarm = value; }
        }

        [NodeColumn("EventType")]
        public string EventType
        {
            get { return fEvent; }
            set { fEvent = value; }
        }

        [NodeColumn("CustomGroup")]
        public string CustomGroup
        {
            get { return fCustomGroup; }
            set { fCustomGroup = value; }
        }

        [NodeColumn("Site")]
        public string Site
        {
            get { return fSite; }
            set { fSite = value; }
        }

        [NodeColumn("Status")]
        public string Status
        {
            get { return fStatus; }
            set { fStatus = value; }
        }
        
        public bool IsAllow
        {
            get
            {
                return isAllow;
            }
            set 
            {
                isAllow = value;
            }
        }
        #endregion public properities

        #region ITeldaliaTreeNode Members


        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        /// <summary>
        /// Same value as the node type, so Undefined as well.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return this.GetNodeType();
        }

        public Guid Guid
        {
            get
            {
                // The first read creates the Guid; every later read returns that same value.
                if (_Guid == Guid.Empty)
                {
                    _Guid = Guid.NewGuid();
                }
                return _Guid;
            }
        }

        public int ID
        {
            get { return fAlarmNumber; }
        }

        public string DisplayText
        {
            // Reads the Device's name directly and ignores any name assigned through DeviceName.
            get
            { return fDevice.DeviceName; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return _childNodes;
            }
            set
            {
                _childNodes = value;
            }

        }

        public ITeldaliaTreeNode ParentNode { get; set; }


        #endregion ITeldaliaTreeNode Members

    }

}
