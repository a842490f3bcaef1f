/*
 * Tracks streaming sessions opened by remote clients and how each one maps onto sessions, tasks
 * and started devices on individual storage servers. The outer class keeps SessionInfoForRemote
 * objects keyed by remote session ID. Each remote session keeps its per-storage-server stream
 * sessions, its tasks, and the video and audio devices it started; each task holds its own
 * per-storage-server task entries. Every dictionary is guarded by locking on the dictionary
 * itself, and the enumeration helpers copy values under the lock and call the callback afterwards.
 * Removing a storage server walks all remote sessions and drops their entry for it.
 */
using System;
using System.Collections.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Types
{
    /// <summary>
    /// Registry of remote stream sessions; one instance's methods all share the single dictionary
    /// declared at the end of the class.
    /// </summary>
    class BranelorVSRemoteSessions
    {
        #region Memebers

        /// <summary>
        /// Links a remote session to the session ID that one storage server assigned; it is
        /// immutable once built, and its creation time comes from the local clock.
        /// </summary>
        public class SessionInfoForSS
        {
            public readonly int StorageServerID;
            public readonly int StorageServerSessionID;
            public readonly DateTime TimeToCreated;

            public SessionInfoForSS(int storageServerID, int storageServerSessionID)
            {
                StorageServerID = storageServerID;
                StorageServerSessionID = storageServerSessionID;
                TimeToCreated = DateTime.Now;
            }
        }

        /// <summary>
        /// Pairs a storage server ID with the task ID that server uses for one remote task; it is
        /// immutable once built.
        /// </summary>
        public class SessionTaskInfoForSS
        {
            public readonly int StorageServerID;
            public readonly int StorageServerTaskID;

            public SessionTaskInfoForSS(int storageServerID, int storageServerTaskID)
            {
                StorageServerID = storageServerID;
                StorageServerTaskID = storageServerTaskID;
            }
        }

        /// <summary>
        /// One remote task and, for each storage server, the task ID it maps to there, with at most
        /// one entry per storage server ID.
        /// </summary>
        public class SessionTaskInfo
        {
            /// <summary>
            /// Return true to continue to the next entry, or false to stop.
            /// </summary>
            public delegate bool EnumStorageServerTaskCallback(SessionTaskInfoForSS ssTask, object callbackParam);

            public int TaskID
            {
                get;
                set;
            }

            private Dictionary<int, SessionTaskInfoForSS> _storageTaskInfos = new Dictionary<int, SessionTaskInfoForSS>();

            public SessionTaskInfo(int taskID)
            {
                TaskID = taskID;
            }

            /// <summary>
            /// Keeps the first registration for a storage server: Add(3, 10) followed by Add(3, 11)
            /// returns the entry with task ID 10 both times, so changing the ID needs
            /// DeleteStorageServerTask first.
            /// </summary>
            public SessionTaskInfoForSS AddStorageServerTask(int storageServerID, int storageServerTaskID)
            {
                lock (_storageTaskInfos)
                {
                    if (!_storageTaskInfos.ContainsKey(storageServerID))
                    {
                        SessionTaskInfoForSS ssTaskInfo = new SessionTaskInfoForSS(storageServerID, storageServerTaskID);
                        _storageTaskInfos.Add(storageServerID, ssTaskInfo);
                        return ssTaskInfo;
                    }
                    else return _storageTaskInfos[storageServerID];
                }
            }

            /// <summary>
            /// Removing an ID that is not present does nothing.
            /// </summary>
            public void DeleteStorageServerTask(int storageServerID)
            {
                lock(_storageTaskInfos)
                {
                    if(_storageTaskInfos.ContainsKey(storageServerID))
                    {
                        _storageTaskInfos.Remove(storageServerID);
                    }
                }
            }

            /// <summary>
            /// Like the other lookups, this one reads the dictionary under its lock.
            /// </summary>
            public SessionTaskInfoForSS FindStorageServerTask(int storageServerID)
            {
                lock(_storageTaskInfos)
                {
                    if(_storageTaskInfos.ContainsKey(storageServerID))
                        return _storageTaskInfos[storageServerID];
                }

                return null;
            }

            /// <summary>
            /// Copies the entries under the lock and runs the callback outside it, so the callback
            /// may add or delete tasks without deadlocking or changing the dictionary during
            /// enumeration; a false return stops the walk.
            /// </summary>
            public void EnumStorageServerTask(EnumStorageServerTaskCallback callback, object callbackParam)
            {
                List<SessionTaskInfoForSS> ssTaskInfos = new List<SessionTaskInfoForSS>();

                lock(_storageTaskInfos)
                {
                    foreach (SessionTaskInfoForSS ssTaskInfo in _storageTaskInfos.Values)
                    {
                        ssTaskInfos.Add(ssTaskInfo);
                    }
                }

                foreach (SessionTaskInfoForSS ssTaskInfo in ssTaskInfos)
                {
                    if (!callback(ssTaskInfo, callbackParam)) return; 
                }
            }
        }

        /// <summary>
        /// State for one session opened by a remote client: identity fields fixed at construction,
        /// a new GUID for each instance, and separately locked maps for storage server sessions,
        /// tasks, and started video and audio devices.
        /// </summary>
        public class SessionInfoForRemote
        {
            public readonly SessionType SessionType;
            public readonly bool LoadFrameWithStartVideo;
            public readonly int RemoteSessionID;
            public readonly Guid SessionGUID;
            public readonly DateTime TimeToCreated;

            public int CurrentStorageServerID;

            /// <summary>
            /// Keyed by storage server ID, with at most one stream session per server.
            /// </summary>
            private Dictionary<int, SessionInfoForSS> _streamSessionOnSS = new Dictionary<int, SessionInfoForSS>();
            /// <summary>
            /// Keyed by remote task ID; each task holds its own per-storage-server map under its
            /// own lock.
            /// </summary>
            private Dictionary<int, SessionTaskInfo> _remoteTasks = new Dictionary<int, SessionTaskInfo>();

            public class StartedDevice
            {
                public int TargetStorageServerID;
            }

            /// <summary>
            /// Keyed by device ID; a device has an entry here only between a start call and a stop
            /// call, and the entry records the storage server it was started on.
            /// </summary>
            private Dictionary<int, StartedDevice> StartedVideos = new Dictionary<int, StartedDevice>();
            private Dictionary<int, StartedDevice> StartedAudios = new Dictionary<int, StartedDevice>();

            public SessionInfoForRemote(int sessionID, SessionType sessionType, bool loadFrameWithStartVideo)
            {
                SessionType = sessionType;
                LoadFrameWithStartVideo = loadFrameWithStartVideo;
                RemoteSessionID = sessionID;
                SessionGUID = Guid.NewGuid();
                TimeToCreated = DateTime.Now;
            }

            /// <summary>
            /// Uses the same first-wins rule as AddStorageServerTask: a second call for a
            /// registered storage server returns the existing entry and leaves its session ID
            /// unchanged.
            /// </summary>
            public SessionInfoForSS AddStreamSession(int storageServerID, int storageSessionID)
            {
                lock(_streamSessionOnSS)
                {
                    if (!_streamSessionOnSS.ContainsKey(storageServerID))
                    {
                        SessionInfoForSS ssSessionInfo = new SessionInfoForSS(storageServerID, storageSessionID);
                        _streamSessionOnSS.Add(storageServerID, ssSessionInfo);
                        return ssSessionInfo;
                    }
                    else
                    {
                        return _streamSessionOnSS[storageServerID];
                    }
                }
            }

            /// <summary>
            /// Returns true only when an entry for the storage server was present and has been
            /// removed.
            /// </summary>
            public bool DeleteStreamSession(int storageServerID)
            {
                lock (_streamSessionOnSS)
                {
                    if (_streamSessionOnSS.ContainsKey(storageServerID))
                    {
                        _streamSessionOnSS.Remove(storageServerID);
                        return true;
                    }
                }
                return false;
            }

            public bool IsExistsStreamSession(int storageServerID)
            {
                lock (_streamSessionOnSS)
                {
                    if (_streamSessionOnSS.ContainsKey(storageServerID))
                        return true;
                    else
                        return false;
                }
            }

            /// <summary>
            /// True when no storage server stream session is registered for this remote session,
            /// such as before the first add or after every server's entry is deleted.
            /// </summary>
            public bool IsNoServerConnection
            {
                get
                {
                    lock (_streamSessionOnSS)
                    {
                        return _streamSessionOnSS.Count == 0;
                    }
                }
            }

            public SessionInfoForSS FindStreamSession(int storageServerID)
            {
                lock(_streamSessionOnSS)
                {
                    if (_streamSessionOnSS.ContainsKey(storageServerID))
                        return _streamSessionOnSS[storageServerID];
                }
                return null;
            }

            /// <summary>
            /// Works like EnumStorageServerTask: it takes a snapshot under the lock, calls the
            /// callback outside it, and ends the walk on a false return.
            /// </summary>
            public void EnumStreamSessions(EnumStreamSessionCallback callback, object param)
            {
                List<SessionInfoForSS> streamSessions = new List<SessionInfoForSS>();

                lock (_streamSessionOnSS)
                {
                    foreach (SessionInfoForSS ssInfo in _streamSessionOnSS.Values)
                    {
                        streamSessions.Add(ssInfo);
                    }
                }

                foreach (SessionInfoForSS ssInfo in streamSessions)
                {
                    if (!callback(ssInfo, param)) break;
                }
            }

            public delegate bool EnumStreamSessionCallback(SessionInfoForSS sessionOnSS, object param);

            /// <summary>
            /// Adds a new task entry only when taskID is not yet registered; an existing entry is
            /// left untouched, and FindTask returns the registered instance.
            /// </summary>
            public SessionTaskInfo CreateTask(int taskID)
            {
                lock(_remoteTasks)
                {
                    if(!_remoteTasks.ContainsKey(taskID))
                    {
                        SessionTaskInfo taskInfo = new SessionTaskInfo(taskID);
                        
                        _remoteTasks.Add(taskID,taskInfo);
                    }
                }
                return null;
            }

            public void DeleteTask(int taskID)
            {
                lock(_remoteTasks)
                {
                    if(_remoteTasks.ContainsKey(taskID))
                    {
                        _remoteTasks.Remove(taskID);
                    }
                }
            }

            public SessionTaskInfo FindTask(int taskID)
            {
                lock(_remoteTasks)
                {
                    if (_remoteTasks.ContainsKey(taskID))
                        return _remoteTasks[taskID];
                }
                return null;
            }

            /// <summary>
            /// Adds the device or retargets it: StartVideo(5, 2) followed by StartVideo(5, 4)
            /// leaves one entry for device 5, with target 4.
            /// </summary>
            public void StartVideo(int deviceID, int targetStorageServerID)
            {
                StartedDevice dev;

                lock (StartedVideos)
                {
                    if (!StartedVideos.ContainsKey(deviceID))
                    {
                        dev = new StartedDevice();
                        StartedVideos.Add(deviceID, dev);
                    }
                    else
                    {
                        dev = StartedVideos[deviceID];
                    }
                    dev.TargetStorageServerID = targetStorageServerID;
                }
            }

            public void StopVideo(int deviceID)
            {
                lock(StartedVideos)
                {
                    if(StartedVideos.ContainsKey(deviceID))
                    {
                        StartedVideos.Remove(deviceID);
                    }
                }
            }

            /// <summary>
            /// Same add-or-retarget behavior as StartVideo, applied to the audio map.
            /// </summary>
            public void StartAudio(int deviceID, int targetStorageServerID)
            {
                StartedDevice dev;

                lock (StartedAudios)
                {
                    if (!StartedAudios.ContainsKey(deviceID))
                    {
                        dev = new StartedDevice();
                        StartedAudios.Add(deviceID, dev);
                    }
                    else
                    {
                        dev = StartedAudios[deviceID];
                    }
                    dev.TargetStorageServerID = targetStorageServerID;
                }
            }

            /// <summary>
            /// Stopping a device that is not started does nothing.
            /// </summary>
            public void StopAudio(int deviceID)
            {
                lock (StartedAudios)
                {
                    if (StartedAudios.ContainsKey(deviceID))
                    {
                        StartedAudios.Remove(deviceID);
                    }
                }
            }

            public bool IsStartVideo(int deviceID)
            {
                lock (StartedVideos)
                {
                    return StartedVideos.ContainsKey(deviceID);
                }
            }

            public bool IsStartAudio(int deviceID)
            {
                lock (StartedAudios)
                {
                    return StartedAudios.ContainsKey(deviceID);
                }
            }

            /// <summary>
            /// Returns 0 when the device is not started, so a result of 0 cannot be told apart from
            /// a device targeted at storage server 0.
            /// </summary>
            public int GetTargetStorageServerIDForVideo(int deviceID)
            {
                lock (StartedVideos)
                {
                    if (StartedVideos.ContainsKey(deviceID))
                        return StartedVideos[deviceID].TargetStorageServerID;
                    else
                        return 0;
                }
            }

            public int GetTargetStorageServerIDForAudio(int deviceID)
            {
                lock (StartedAudios)
                {
                    if (StartedAudios.ContainsKey(deviceID))
                        return StartedAudios[deviceID].TargetStorageServerID;
                    else
                        return 0;
                }
            }

            /// <summary>
            /// Collects distinct target storage server IDs from the started video devices: devices
            /// 1→2, 2→2 and 3→4 give 2 and 4, each listed once.
            /// </summary>
            public List<int> GetStartedStorageServerIDs()
            {
                List<int> storageServerIDs = new List<int>();

                lock(StartedVideos)
                {
                    foreach(StartedDevice dev in StartedVideos.Values)
                    {
                        if(!storageServerIDs.Contains(dev.TargetStorageServerID))
                        {
                            storageServerIDs.Add(dev.TargetStorageServerID);
                        }
                    }
                }
          
                return storageServerIDs;
            }

            /// <summary>
            /// Clears the map in one step, so IsStartVideo then returns false for every device.
            /// </summary>
            public void StopAllVideo()
            {
                lock (StartedVideos)
                {
                    StartedVideos.Clear();
                }
            }

            public void StopAllAudio()
            {
                lock (StartedAudios)
                {
                    StartedAudios.Clear();
                }
            }
        }
        #endregion

        #region Methods

            /// <summary>
            /// Returns the new session, or null when remoteSessionID is already registered; an
            /// existing session can only be reached through FindStreamSession.
            /// </summary>
            public SessionInfoForRemote CreateStreamSession(int remoteSessionID, SessionType sessionType,bool loadFrameWithStartVideo)
            {
                // The lookup and the add take the lock separately, so the ID is checked again
                // under the lock before the add.
                SessionInfoForRemote remoteSession = FindStreamSession(remoteSessionID);
                if(remoteSession == null)
                {
                    lock(_streamSessions)
                    {
                        if (_streamSessions.ContainsKey(remoteSessionID))
                            return null;
                        remoteSession = new SessionInfoForRemote(remoteSessionID, sessionType, loadFrameWithStartVideo);
                        _streamSessions.Add(remoteSessionID, remoteSession);
                        return remoteSession;
                    }
                }

                return null;
            }

            /// <summary>
            /// ID 0 is ignored. The lookup and the removal take the lock separately; if the session
            /// disappears between them, Dictionary.Remove on the missing key just returns false.
            /// </summary>
            public void DeleteStreamSession(int remoteSessionID)
            {
                if(remoteSessionID != 0)
                {
                    SessionInfoForRemote remoteSession = FindStreamSession(remoteSessionID);
                    if(remoteSession != null)
                    {
                        lock(_streamSessions)
                        {
                            _streamSessions.Remove(remoteSessionID);
                        }
                    }
                }
            }

            /// <summary>
            /// Holds the outer lock while each remote session takes its own stream-session lock, so
            /// the lock order is the outer map first, then the per-session map; code taking them in
            /// the opposite order could deadlock.
            /// </summary>
            public void DeleteStreamSessionsByStorageServer(int storageServerID)
            {
                lock(_streamSessions)
                {
                    foreach(SessionInfoForRemote remoteSession in _streamSessions.Values)
                    {
                        remoteSession.DeleteStreamSession(storageServerID);
                    }
                }
            }

            /// <summary>
            /// Reads under the same lock that guards adds and removes, and returns null for unknown
            /// IDs.
            /// </summary>
            public SessionInfoForRemote FindStreamSession(int remoteSessionID)
            {
                lock (_streamSessions)
                {
                    if (_streamSessions.ContainsKey(remoteSessionID))
                        return _streamSessions[remoteSessionID];
                    else
                        return null;
                }
            }
        #endregion

        #region Member Collection
            /// <summary>
            /// All remote sessions keyed by the client's session ID; every access in this class
            /// locks on this instance.
            /// </summary>
            private readonly Dictionary<int, SessionInfoForRemote> _streamSessions = new Dictionary<int, SessionInfoForRemote>();
        #endregion
    }
}
