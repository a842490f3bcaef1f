/*
 * Turns signal-loss and signal-restored events from cameras flagged for traffic flow analysis into
 * traffic events sent through the server proxy. On signal loss the camera is remembered in
 * _trafficCameraList and asked to update its flow count, and when that returns true its
 * CurrentTrafficFlow is mapped to one of four traffic events. On signal restored a
 * TrafficNoneInformation event is sent. The class also holds a background thread that, once
 * started, sleeps in one-second steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    class SSTrafficFlowAnalyzer
    {
        private ISSServerProxy _serverProxy;
        private ISSDataStore _dataStore;
        private Thread _trafficCheckThread;
        /// <summary>
        /// Keyed by DeviceID, entries are only added, and all access goes through a lock on the
        /// dictionary itself.
        /// </summary>
        private Dictionary<int, Camera> _trafficCameraList = new Dictionary<int, Camera>();

        public SSTrafficFlowAnalyzer(ISSServerProxy serverProxy, ISSDataStore dataStore)
        {
            _serverProxy = serverProxy;
            _dataStore = dataStore;
        }

        public void UpdateTrafficFlow(int deviceID, EventTypeEnum eventType)
        {
            // Unknown device IDs, cameras without IsTrafficFlowAnalysis and event types other than
            // the two handled cases produce no event.
            Camera camera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, deviceID);
            if (camera != null && camera.IsTrafficFlowAnalysis)
            {
                switch (eventType)
                {
                    case EventTypeEnum.DeviceSignalLoss:
                        lock (_trafficCameraList)
                        {
                            // A repeated signal loss keeps the first Camera object stored for that
                            // device ID.
                            if (!_trafficCameraList.ContainsKey(camera.DeviceID))
                                _trafficCameraList.Add(camera.DeviceID, camera);
                        }
                        // An event is sent only when this returns true, and a flow value outside
                        // the four listed cases sends nothing.
                        if (camera.UpdateTrafficFlowCount(true))
                        {
                            //Add Traffic Flow
                            switch (camera.CurrentTrafficFlow)
                            {
                                case TracfficFlow.Smooth:
                                    _serverProxy.ProcessEvent(EventTypeEnum.TrafficFlowSmooth, EventSourceType.Device, camera.DeviceID, "");
                                    break;
                                case TracfficFlow.Slow:
                                    _serverProxy.ProcessEvent(EventTypeEnum.TrafficSlow, EventSourceType.Device, camera.DeviceID, "");
                                    break;
                                case TracfficFlow.Delays:
                                    _serverProxy.ProcessEvent(EventTypeEnum.TrafficDelays, EventSourceType.Device, camera.DeviceID, "");
                                    break;
                                case TracfficFlow.Congest:
                                    _serverProxy.ProcessEvent(EventTypeEnum.TrafficFlowCongest, EventSourceType.Device, camera.DeviceID, "");
                                    break;
                            }
                        }
                        break;
                    case EventTypeEnum.DeviceSignalOK:
                        //change pause to receivin
                        _serverProxy.ProcessEvent(EventTypeEnum.TrafficNoneInformation, EventSourceType.Device, camera.DeviceID, "");
                        break;
                }
            }
        }

        private void StartTrafficCheckThread()
        {
            // Created once and never reset, so the thread is not restarted after it exits;
            // IsBackground keeps it from holding the process open.
            if (_trafficCheckThread == null)
            {
                _trafficCheckThread = new Thread(TrafficCheckThread);
                _trafficCheckThread.IsBackground = true;
                _trafficCheckThread.Start();
            }
        }

        private void TrafficCheckThread()
        {
            // The thread checks its own IsAlive, which is true while it runs, so the loop ends
            // only when the thread is terminated.
            while (_trafficCheckThread.IsAlive)
            {
                Thread.Sleep(TimeSpan.FromSeconds(1));
                Thread.Sleep(0);
            }
        }
    }
}
