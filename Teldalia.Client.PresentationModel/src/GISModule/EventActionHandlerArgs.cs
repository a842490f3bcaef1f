/*
 * Event data for an alarm raised from an event, built in one of two ways: from an action item with
 * an assign-alarm action, or from a mobile request that carries a register key. Derived properties
 * tell which way it was built. In the mobile case they also look up the matching SmartPolice in
 * the global connection's data store. IsStandbyAlarm is the only member that can change after
 * construction.
 */
using System;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Client.Shared;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class EventActionHandlerArgs:EventArgs
    {
        EventInstance _eventInstance;
        ActionItem _actionItem;
        ActionAssignAlarm _actionAssignAlarm;
        IMSPRequestSmartAlarm _imspRequestSmartAlarm;
        /// <summary>
        /// Starts true, so an alarm counts as standby until a handler sets it to false. Neither
        /// constructor changes it.
        /// </summary>
        bool _isStandbyAlarm = true;
        public EventActionHandlerArgs(EventInstance eventInstance,ActionItem actionItem,ActionAssignAlarm actionAssignAlarm)
        {
            _eventInstance = eventInstance;
            _actionItem = actionItem;
            _actionAssignAlarm = actionAssignAlarm;
        }

        /// <summary>
        /// Leaves the action item and the assign-alarm action null, so IsTransAlarm is false for
        /// args built here.
        /// </summary>
        public EventActionHandlerArgs(EventInstance eventInstance, IMSPRequestSmartAlarm imspRequestSmartAlarm)
        {
            _eventInstance = eventInstance;
            _imspRequestSmartAlarm = imspRequestSmartAlarm;
        }

        public EventInstance EventInstance
        {
            get { return _eventInstance; }
        }

        public ActionItem ActionItem
        {
            get { return _actionItem; }
        }
        public ActionAssignAlarm ActionAssignAlarm
        {
            get { return _actionAssignAlarm; }
        }
        public IMSPRequestSmartAlarm IMSPRequestSmartAlarm
        {
            get { return _imspRequestSmartAlarm; }
        }
        public bool IsMobileRequestAlarm
        {
            get 
            {
                if (_imspRequestSmartAlarm != null)
                {
                    return true;
                }
                return false; 
            }
        }
        /// <summary>
        /// True only on the first constructor's path, and only when the assign action's command
        /// type is AssignAlarm. A null action gives false.
        /// </summary>
        public bool IsTransAlarm
        {
            get
            {
                if (_actionAssignAlarm != null &&_actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.AssignAlarm)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Scans every SmartPolice in the global connection's data store on each read and returns
        /// the first whose MobileRegisterKey equals the request's. Returns null when the args are
        /// not a mobile request, when nothing matches, or when any exception is thrown during the
        /// lookup.
        /// </summary>
        public SmartPolice RequestSmartPolice
        {
            get
            {
                try
                {
                    if (IsMobileRequestAlarm)
                    {
                        foreach (var smartpolice in ((IDataStore)Global.BRANELORConnection.Data).GetEntityList<SmartPolice>())
                        {
                            if (smartpolice.MobileRegisterKey == _imspRequestSmartAlarm.MobileRegisterKey)
                            {
                                return smartpolice;
                            }
                        }
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// true 이면 상황실(스텐바이)알람 false 이면 순찰차알람 
        /// </summary>
        public bool IsStandbyAlarm
        {
            get { return _isStandbyAlarm; }
            set { _isStandbyAlarm = value; }
        }
    }
}
