using System;
using System.Collections.Generic;

using Belikov.GenuineChannels.DotNetRemotingLayer;

using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// Client side of the BRANELOR server connection: identity, data and video services, event
    /// subscriptions and connection state events.
    /// </summary>
    public interface IMCSConnecter
    {
        User User { get;}
        string Host { get; }
        int Port { get; }
        Server BranelorServerRecord { get; }
        IClientDataService Data { get; }
        IVideoManager VideoManager { get; }
        SystemSettingsManager SystemSettings { get; }
        UserSettingsManager UserSettings { get; }
        ClientApplicationType ClientApplicationType { get; }

        /// <summary>
        /// Ghost Connection 사용 유무
        /// BRANELOR Watch-Dog Service가 꺼진 경우 여러 가지 오동작을 할 수 있으므
        /// 로 제작.
        /// Ghost 상태에서는 Client에게 Alarm 또는 GIS Event가 전달되지 않는다.
        /// 또한 Library Sync Service를 차단한다.
        /// </summary>
        bool UseGhostConnection { get; set; }

        
        string ChannelPrefix { get; }
        IBranelorEventService EventService { get; }

        /// <summary>
        /// The session ID is a string here, while display calls take an int sessionID.
        /// </summary>
        string GetSessionID();
        event EventHandler<EventFiredArgs> EventFired;
        event EventHandler<ActionFiredArgs> ActionFired;

        /// <summary>
        /// ConnectionLost and ConnectionEstablished carry GenuineChannels event data;
        /// ConnectionGhost and ConnectionRestored carry none.
        /// </summary>
        event EventHandler<GenuineEventArgs> ConnectionLost;
        event EventHandler ConnectionGhost;
        event EventHandler ConnectionRestored;
        event EventHandler<GenuineEventArgs> ConnectionEstablished;
        /// <summary>
        /// Separate events from ConnectionLost and ConnectionRestored, so subscribers need both
        /// pairs.
        /// </summary>
        event EventHandler DataConnectionLost;
        event EventHandler DataConnectionRestored;

        event EventHandler MainDatabaseMirroringError;
        event EventHandler SubDatabaseMirroringError;


        event EventHandler<NotifyEventArgs> NotifyEventFired;
        event EventHandler<GISActionEventArgs> GISActionEvent;
        event EventHandler<TransferEventInstanceEventArgs> TransferAlarmEvent;
        event EventHandler<RemoteLogOffArgs> RequestRemoteLogOff;

        /// <summary>
        /// The overloads narrow the subscription: the list gives event IDs, and the bools switch
        /// alarm and GIS delivery.
        /// </summary>
        void DefaultSubscribeToEvents(List<int> events, bool listenAlarm, bool listenGIS);
        void DefaultSubscribeToEvents(List<int> events, bool listenGIS);
        void DefaultSubscribeToEvents(bool listenGIS);
        List<int> GetListenEvents();
        List<int> GetListenEvents(List<int> additionals);

        void DefaultSubscribeActionHandler(List<int> actions);
        void DefaultSubscribeToLogSearch();

        /// <summary>
        /// BRANELORWatch-Dog Service와 동기화를 시도한다. MCS에 연결 맺을 수 있는 상태라면 이 메서드를 호출해야 한다.
        /// </summary>
        void ConnectToWatchdogService(bool sync);

        void SetUsagePurpose(int usagePurposeID);
    }
}
