using System;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.InteropService.RemoteService;
using Teldalia.Servers.Common;
using Teldalia.InteropServer.Util;
using Teldalia.InteropServer.Instance;
using Teldalia.InteropServer.Properties;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.Services {
public class RemoteServiceAdapter : IServerRemoteService, IDisposable {

#region Private Field Members
	/// <summary>
	/// 상위 Context 인스턴스
	/// </summary>
    private ServerContext context;
    /// <summary>
    /// InteropServer 서비스 등록 레퍼런스 인스턴트 카운터
    /// </summary>
    private int interopServerServiceReferenceCount = 0;
    #endregion

    #region Constructors / Destructor
	
    /// <summary>
	/// 생성자
	/// </summary>
	/// <param name="context"></param>
	public RemoteServiceAdapter(ServerContext context) {
        this.context = context;
    }
	#endregion

	#region Private Properties

	/// <summary>
	/// ServerInfo 인스턴스
	/// </summary>
    private ServerInfo Info {
        get {
            return this.context.ServerInfo;            
        }
    }

	/// <summary>
	/// 통신서버 인스턴스
	/// </summary>
	private InteropServer.InteropInstance Instance {
        get {
            return this.context.Instance;
        }
    }
	#endregion

	#region IRemoteService Members

	/// <summary>
	/// Notify Heartbeat Message
	/// </summary>
	/// <param name="e"></param>
    public void Heartbeat(HeartbeatEventArgs e) {
        if(e.HeartbeatType == HeartbeatEventType.ConnStatusChange) {
            //변경된 서비스 상태를 서버 시스템 서비스에 통보
            this.context.NotifyServiceStatus(e.ServiceCode, e.ConnectionStatus);
        }
    }
    #endregion

	#region ILocalPlugin Members

	/// <summary>
	/// 통신서버 식별 문자열을 얻는 속성
	/// </summary>
	public string Filter {
        get {
            // The remote service URI is this server's URI template filled with ServerID.
            return string.Format(InteropServerConstFields.InteropServerRemoteServiceUri, this.ServerID);
        }
    }

	/// <summary>
	/// 발견된 원격 서비스를 좀 더 구체적으로 정의할 필요가 있을 때 사용할 메소드
	/// </summary>
	/// <param name="unfiltered"></param>
	/// <returns></returns>
    public string[] GetConstrainedNames(string[] unfiltered) {
        // null applies no extra constraint to the discovered names.
        return null;
    }

    /// <summary>
    /// 장비(단말기) 연결 또는 연결 끊김을 알리는 이벤트 핸들러
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OperationDevice_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e) {
        // Connection changes are recorded only while this server is active.
        if(this.Info.Active == false) return;
        this.NoticeConnectionStatusChange(e);
    }

    public event EventHandler DataStoreChanged;
    public long ServerID {
        get {
            return this.Info.Server.ID;
        }
    }

    public IDbDataService DbDataService {
        get {
            return this.Info.DbDataService;
        }
    }

    public IMessageDataService MessageDataService {
        get {
            return this.Info.MessageDataService;
        }
    }

    public ServerDataStore DataStore {
        get {
            return this.Info.DataStore;
        }
    }

    /// <summary>
    /// 서버 저장소 변경 이벤트를 핸들링하는 메서드
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void StatusHandler_DataStoreChanged(object sender, EventArgs e) {
        try {
            // Caches are refreshed before subscribers are told, so handlers see the new store's
            // data. Any exception here is swallowed.
            if(this.Info.Active) DataCacheFactory.RefreshAll(this.Info);
            if(DataStoreChanged != null)DataStoreChanged(this.Info, EventArgs.Empty);
        }
        catch {
        }
    }
    #endregion

    /// <summary>
    /// 장비(단말기) 연결 또는 연결 끊김을 알리는 메서드
    /// </summary>
    private void NoticeConnectionStatusChange(ConnectionStatusChangedEventArgs e) {
        try {
            Device device = this.DataStore.FindEntityByID<Device>(e.DeviceID);
            if(device == null || e.DeviceStatus == null) return;
            // Custom fields are initialized before the properties below are set and written back.
            device.InitCustomFields();
            switch(e.DeviceStatus.Type) {
                case DeviceStatusType.Connected:
                    device.LastConnected = e.DeviceStatus.Time;
                    // The IP is taken as the trimmed text after the first "IP:" in the status
                    // message.
                    device.IPAddress = e.DeviceStatus.Message.Substring(e.DeviceStatus.Message.IndexOf("IP:") + 3).Trim();
                    DataStore.UpdateCustomField(device, DeviceCustomField.IPAddress, DeviceCustomField.LastConnected);
                    break;

                case DeviceStatusType.Disconnected:
                // A failed connection is recorded the same way as a disconnect.
                case DeviceStatusType.ConnectionFailed:
                    device.LastDisconnected = e.DeviceStatus.Time;
                    DataStore.UpdateCustomField(device, DeviceCustomField.LastDisconnected);
                    break;
            }
            // The status is registered for every type, including ones not handled in the switch
            // above.
            this.DataStore.RegistDeviceStatus(e.DeviceStatus);
        }
        catch {
        }
    }
}
}
