using System;
using System.Collections.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Entities;

namespace Teldalia.Servers.StorageServer.Interfaces {
    /// <summary>
    /// 원격 클라이언트 정보를 관리하는 객체
    /// </summary>
    public class SSRemoteHost {
        /// <summary>
        /// 원격 클라이언트에 연결된 유저 정보
        /// </summary>
        private User _user;
        /// <summary>
        /// 원격 클라이언트을 구분가는 HostID
        /// </summary>
        public readonly string HostID;
        /// <summary>
        /// 원격 클라이언트의 RemoteID
        /// </summary>
        public readonly int RemoteID;
        /// <summary>
        /// 원격 클라이언트의 IP Address
        /// </summary>
        public readonly string PeerIP;
        /// <summary>
        /// 원격 클라이언트의 네트워크 연결이 끊겼는지여부
        /// </summary>
        private bool isGhost;

        public bool IsGhost {
            get { return isGhost; }
            // Setting true restamps GhostTime on every assignment; setting false leaves the last
            // stamp in place.
            set { isGhost = value; 
                  if (isGhost) {
                      GhostTime = DateTime.Now;
                  }
            }
        }

        /// <summary>
        /// Stays at MinValue until the host is first marked as a ghost; it is never reset
        /// afterwards.
        /// </summary>
        public DateTime GhostTime = DateTime.MinValue;

        /// <summary>
        /// 원격 클라이언트에서 할당 받은 방송 세션 리스트
        /// </summary>
        private Dictionary<int, SSRemoteSession> sessionList = new Dictionary<int, SSRemoteSession>();

        #region Public Functions

        /// <summary>
        /// SSRemoteHost의 생성자
        /// </summary>
        /// <param name="user">원격 클라이언트에 연결된 유저 정보</param>
        /// <param name="remoteID">원격 클라이언트의 RemoteID</param>
        /// <param name="hostID">원격 클라이언트을 구분가는 HostID</param>
        /// <param name="peerIP">원격 클라이언트의 IP Address</param>
        public SSRemoteHost(User user, int remoteID, string hostID, string peerIP) {
            // A null user is accepted; the user members below then fall back to 0, an empty name,
            // no permission and level -1.
            _user = user;

            HostID = hostID;
            PeerIP = peerIP;
            RemoteID = remoteID;
        }

        /// <summary>
        /// SSRemoteHost의 소멸자
        /// </summary>
        ~SSRemoteHost() {
        }

        /// <summary>
        /// 원격 클라이언트에서 관리하는 방송 세션을 생성
        /// (이미 같은 세션 ID의 방송 세션이 있는 경우 기존의 방송 세션을 리턴
        /// </summary>
        /// <param name="sessionID">방송 세션 ID</param>
        /// <param name="sessionType">방송 세션 Type</param>
        /// <param name="remoteHostID">방송 세션을 소유한 원격 클라이언트</param>
        /// <returns>만들어진 방송 세션</returns>
        public SSRemoteSession CreateSession(int sessionID, SessionType sessionType, string remoteHostID) {
            // Find and add run under one lock so two callers with the same session ID get the same
            // instance and Add never sees a duplicate key.
            lock (sessionList) {
                SSRemoteSession remoteSession = FindSession(sessionID);

                // An existing session is returned as is; the sessionType and remoteHostID passed
                // in are then ignored.
                if (remoteSession == null) {
                    remoteSession = new SSRemoteSession(sessionID, sessionType, remoteHostID);

                    sessionList.Add(sessionID, remoteSession);

                    return remoteSession;
                }

                return remoteSession;
            }
        }

        /// <summary>
        /// 원격 클라이언트에서 관리하는 방송 세션을 삭제
        /// (이미 같은 세션 ID가 있는 경우만 삭제)
        /// </summary>
        /// <param name="sessionID">방송 세션 ID</param>
        public void DeleteSession(int sessionID) {
            // A missing session ID is a no-op, so deleting twice is harmless.
            lock (sessionList) {
                SSRemoteSession remoteSession = FindSession(sessionID);

                if (remoteSession != null) {
                    sessionList.Remove(sessionID);
                }
            }
        }

        /// <summary>
        /// 원격 클라이언트에서 관리하는 방송 세션을 SessionID로 찾기
        /// </summary>
        /// <param name="sessionID">방송 세션 ID</param>
        /// <returns>방송 세션</returns>
        public SSRemoteSession FindSession(int sessionID) {
            // The lock is re-entrant, so CreateSession and DeleteSession can call this while
            // already holding it.
            lock (sessionList) {
                if (sessionList.ContainsKey(sessionID)) {
                    return sessionList[sessionID];
                }

                return null;
            }
        }

        /// <summary>
        /// 원격 클라이언트가 소유한 세션중 RemoteSessionID가 맞는 방송 세션 찾기
        /// </summary>
        /// <param name="sessionID">Remote 방송 세션 ID</param>
        /// <returns>방송 세션</returns>
        public SSRemoteSession FindServerSession(int sessionID) {
            // Linear scan over all sessions; the first session whose ServerSessionID matches wins,
            // and this is not the dictionary key.
            lock (sessionList) {
                foreach (SSRemoteSession remoteSession in sessionList.Values) {
                    if (remoteSession.ServerSessionID == sessionID) {
                        return remoteSession;
                    }
                }
            }

            return null;
        }

        public delegate bool EnumRemoteStreamSessionsCallback(SSRemoteSession remoteStreamSession, Object param);

        public void EnumRemoteStreamSessions(EnumRemoteStreamSessionsCallback callback, Object param) {
            // The sessions are copied under the lock and the callback runs outside it, so a
            // callback may create or delete sessions on this host without deadlock or a
            // modified-collection error.
            List<SSRemoteSession> list = new List<SSRemoteSession>();

            lock (sessionList) {
                foreach (SSRemoteSession remoteSession in sessionList.Values) {
                    list.Add(remoteSession);
                }
            }

            foreach (SSRemoteSession remoteSession in list) {
                // A callback returning false stops the enumeration early.
                if (!callback(remoteSession, param)) break;
            }
        }

        #endregion Public Function

        #region User Function

        /// <summary>
        /// 원격 클라이언트와 연결된 유저 ID
        /// </summary>
        public int UserID {
            get {
                // With no user attached the ID reads as 0.
                if (_user == null) {
                    return 0;
                }

                return _user.UserID;
            }
        }

        /// <summary>
        /// 원격 클라이언트와 연결된 유저 이름
        /// </summary>
        public string UserName {
            get {
                if (_user == null) {
                    return "";
                }

                return _user.UserName;
            }
        }

        /// <summary>
        /// 원격 클라이언트가 특정 장치에 대해 권한이 있는지 체크
        /// </summary>
        /// <param name="devicePermission">권한 종류</param>
        /// <param name="deviceID">장치ID</param>
        /// <returns>권한이 있는지 여부</returns>
        public bool HasDevicePermission(PermissionsEnum devicePermission, int deviceID) {
            // No user means no device permission.
            if (_user == null) {
                return false;
            }

            return _user.HasDevicePermission(devicePermission, deviceID);
        }

        /// <summary>
        /// 원격 클라이언트가 특정 장치에 대해 PTZ 명령의 우선순위 권한 레벨
        /// </summary>
        /// <param name="deviceID">장치ID</param>
        /// <returns>우선순위 권한 레벨</returns>
        public int GetPtzAccessLevel(int deviceID) {
            // -1 is returned when no user is attached, below any level the user could hold.
            if (_user == null) {
                return -1;
            }

            return _user.GetPtzAccessLevel(deviceID);
        }

        /// <summary>
        /// 원격 클라이언트가 특정 장치에 대해 즉시 녹화 명령의 우선순위 권한 레벨
        /// </summary>
        /// <param name="deviceID">장치ID</param>
        /// <returns>우선순위 권한 레벨</returns>
        public int GetInstantRecordAccessLevel(int deviceID) {
            // Same -1 fallback as the PTZ level when no user is attached.
            if (_user == null) {
                return -1;
            }

            return _user.GetInstantRecordAccessLevel(deviceID);
        }

        #endregion User Function

    }
}
