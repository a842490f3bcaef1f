/*
 * Handles the IMSP requests for recorded-video search and playback, camera signal status, record
 * data, relay read and switch, and audio input, together with helpers for camera items,
 * server-channel lookup and SmartPolice records. Each handler follows the same path: it checks
 * that the session is logged in, sometimes checks the System_Search permission, and deserializes
 * the decoded command content as XML. It then turns the client's zero-based channel or relay
 * number into a one-based video ServerChannel for RemoteAdapter.ServerID, and either forwards the
 * work to OpenAPIServiceManager or VideoManager or builds a response body itself. Every outcome is
 * reported through OnDataSend with an IMSPErrorCode. The playback-control handler keeps
 * prevSessionID, prevCommand and isForwarded on the protocol instance between calls, so what it
 * does depends on the requests that came before.
 */
namespace Teldalia.InteropServer.InteropService
{
    using System;
    using System.Net.Sockets;
    using Teldalia.Common.Data;
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Client;
    using Teldalia.Common.VideoSystem;
    using Teldalia.Common.VideoSystem.Types;
    using static Teldalia.Common.VideoSystem.Types.BasicTypes;
    using Teldalia.InteropServer.Interfaces;


    using Teldalia.InteropServer.Services;
    using Teldalia.InteropServer.InteropService.OpenAPI;

    public partial class IMSPProtocol : IServerProtocol
    {
        /// <summary>
        /// Returns true only after OK has been sent, and false whenever an error code was sent
        /// instead. Client channel numbers that have no matching video ServerChannel are skipped
        /// without comment, so a request whose channels all miss still gets OK.
        /// </summary>
        protected bool OnNStartSearch(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNStartSearch message = null;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // The permission check runs only when loginUser is set, so a logged-in session
                // with no loginUser gets past it.
                if(loginUser != null)
                {
                    if(loginUser.HasSystemPermission(PermissionsEnum.System_Search) == false)
                    {
                        OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                        return false;
                    }
                }
                
                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                // An empty channel list is rejected here, before any lookup, so the loop below
                // always has at least one entry.
                if (message == null || message.Channels.Count <= 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                // ServerChannels is checked separately because GetServerChannelByChannelNo reads
                // the DataStore entity list, not this collection.
                if (ServerChannels.Count <= 0)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                int dbServerChNo;
                ServerChannel dbServerCh;
                foreach (int serverChNo in message.Channels)
                {
                    // Client numbers are zero-based and stored channel numbers are one-based, so a
                    // request for channel 2 looks up ServerChannel number 3.
                    dbServerChNo = serverChNo + 1;
                    dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);
                    // The matched channel's own ChannelNo is passed, and it equals dbServerChNo
                    // because the lookup matched on that number.
                    if(dbServerCh != null)
                        OpenAPIServiceManager.Instance.StartSearch(this.SessionID, IMSPChildSessionType.PlayBackSession, message.StreamSessionID, dbServerCh.DeviceID, 0, dbServerCh.ChannelNo, SeekOption.ForwardNearstTime );
                }

                OnDataSend(command, IMSPErrorCode.OK);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raise, When executes OnNStartSearch.  Exception : " + ex.ToString());
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same checks and channel mapping as OnNStartSearch, but calls StopSearch with
        /// 1 and dbServerChNo where the start call passes 0, the channel's ChannelNo and a seek
        /// option.
        /// </summary>
        protected bool OnNStopSearch(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNStopSearch message = null;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                if (loginUser != null)
                {
                    if (loginUser.HasSystemPermission(PermissionsEnum.System_Search) == false)
                    {
                        OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                        return false;
                    }
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (message == null || message.Channels.Count <= 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (ServerChannels.Count <= 0)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                int dbServerChNo;
                ServerChannel dbServerCh;
                foreach (int serverChNo in message.Channels)
                {
                    dbServerChNo = serverChNo + 1;
                    dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);
                    if (dbServerCh != null)
                        OpenAPIServiceManager.Instance.StopSearch(this.SessionID, IMSPChildSessionType.PlayBackSession, message.StreamSessionID, dbServerCh.DeviceID, 1, dbServerChNo);
                }

                OnDataSend(command, IMSPErrorCode.OK);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raise, When executes OnNStopSearch.  Exception : " + ex.ToString());
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches a single playback control to OpenAPIServiceManager based on message.Command.
        /// OK is sent whenever no exception occurs: for a command that the switch does not list,
        /// and for a SeekTime or PlayFWD that is suppressed as a repeat.
        /// </summary>
        protected bool OnNSearchCommand(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNSearchCommand message = null;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                if (loginUser != null)
                {
                    if (loginUser.HasSystemPermission(PermissionsEnum.System_Search) == false)
                    {
                        OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                        return false;
                    }
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (ServerChannels.Count <= 0)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                switch (message.Command)
                {
                    case NSearchCommand.SeekTime:
                        // SeekTime is forwarded only when the stream session differs from the last
                        // SeekTime's session, or when the raw decoded content differs from the
                        // last one. For example, sending the same SeekTime XML twice for session 5
                        // seeks once, and the second call replies OK without seeking.
                        if (prevSessionID != message.StreamSessionID || string.Compare(prevCommand, command.DecodingContent()) != 0)
                        {
                            // Both values are recorded before the call, so a seek that then throws
                            // is still treated as sent, and an identical retry is suppressed.
                            prevSessionID = message.StreamSessionID;
                            prevCommand = command.DecodingContent();

                            OpenAPIServiceManager.Instance.SeekTime(this.SessionID, IMSPChildSessionType.PlayBackSession, message.StreamSessionID, message.Speed, message.SeekTime, message.Option);
                        }

                        break;
                    case NSearchCommand.PlayFWD:
                        // prevSessionID is updated only by SeekTime, so this compares against the
                        // session of the last seek. A repeated PlayFWD on that session is sent
                        // once, until Stop clears isForwarded.
                        if (prevSessionID != message.StreamSessionID || this.isForwarded == false)
                        {
                            OpenAPIServiceManager.Instance.PlayForward(this.SessionID, message.StreamSessionID, 0, message.Speed);
                            this.isForwarded = true;
                        }

                        break;
                    case NSearchCommand.PlayBWD:
                        // Backward play, speed changes and steps are forwarded on every request,
                        // with no duplicate check.
                        OpenAPIServiceManager.Instance.PlayBackWard(message.StreamSessionID, 0);

                        break;
                    case NSearchCommand.SetSpeed:
                        OpenAPIServiceManager.Instance.SetSpeed(this.SessionID, message.StreamSessionID, message.Speed);

                        break;
                    case NSearchCommand.StepFWD:
                        OpenAPIServiceManager.Instance.StepFWD(message.StreamSessionID, message.skip);

                        break;
                    case NSearchCommand.StepBWD:
                        OpenAPIServiceManager.Instance.StepBWD(message.StreamSessionID, message.skip);

                        break;
                    case NSearchCommand.Stop:
                        // Stop clears only isForwarded; prevSessionID and prevCommand stay as they
                        // were, so after Stop an identical SeekTime is still suppressed.
                        OpenAPIServiceManager.Instance.Stop(message.StreamSessionID);
                        this.isForwarded = false;

                        break;
                }
                OnDataSend(command, IMSPErrorCode.OK);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raise, When executes OnNSearchCommand.  Exception : " + ex.ToString());
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether a channel has a camera and the camera's connection state. This handler
        /// has no System_Search check, and a missing channel produces a normal response rather than
        /// an error code.
        /// </summary>
        protected bool OnNCameraStatus(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNCameraStatusRequest request = new IMSPNCameraStatusRequest();
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out request) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                IMSPNCameraStatusResponse response = new IMSPNCameraStatusResponse();

                // The lookup runs before the ServerChannels check because it reads the DataStore
                // directly; the combined condition below handles both cases.
                int dbServerChNo = request.ChannelNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);
                
                // An empty ServerChannels collection and an unknown channel number both answer
                // Assigned false with Signal "NoSignal", and neither returns ChannelNotFound.
                if (ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    response.Assigned = false;
                    response.Signal = "NoSignal";
                }
                else 
                {
                    // dbServerCh.Device is dereferenced without a null check, so a channel without
                    // a device throws and ends in InternalServerError.
                    Camera camera = dbServerCh.Device.Camera;
                    if (camera == null)
                    {
                        response.Assigned = false;
                        response.Signal = "NoSignal";
                    }
                    else
                    {
                        response.Assigned = true;
                        ConnectionStatus status = camera.CameraStatus;
                        // ToString on the ConnectionStatus enum gives the member's name, which is
                        // sent as the signal text.
                        response.Signal = status.ToString();
                    }
                }

                string body = string.Empty;

                // make response
                body = MakeContents<IMSPNCameraStatusResponse>(response, command.ContentEncodingTypeEnum);
                if (String.IsNullOrEmpty(body))
                {
                    OnDataSend(command, IMSPErrorCode.ResponseContentError, false);
                    return false;
                }

                OnDataSend(command, IMSPErrorCode.OK, body);
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks access, maps ChannelNo to a video ServerChannel and starts GetRecordDetailData
        /// for the given time range and resolution. On success it returns true without calling
        /// OnDataSend, unlike the other handlers here.
        /// </summary>
        protected bool OnNGetRecordData(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNGetRecordData message = new IMSPNGetRecordData();
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                if(loginUser != null)
                {
                    if(loginUser.HasSystemPermission(PermissionsEnum.System_Search) == false)
                    {
                        OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                        return false;
                    }
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                int dbServerChNo = message.ChannelNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);
                // Unlike OnNCameraStatus, a missing channel here is an error reply,
                // ChannelNotFound.
                if (ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                // This passes dbServerCh.Device.ID, where the search handlers pass
                // dbServerCh.DeviceID.
                OpenAPIServiceManager.Instance.GetRecordDetailData(this.SessionID, message.StreamSessionID, dbServerCh.Device.ID, message.StartTime, message.EndTime, message.TimeResolution);
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads relay state for the device behind the video ServerChannel whose one-based number
        /// is RelayNo + 1. A negative RelayNo is rejected as InvalidContent before any lookup, so
        /// relay 0 maps to channel 1.
        /// </summary>
        public bool OnNRelayStatus(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNGetRelayStatusRequest message = new IMSPNGetRelayStatusRequest();
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (message.RelayNo < 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                int dbServerChNo = message.RelayNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);
                
                if (ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                IMSPNGetRelayStatusResponse response = new IMSPNGetRelayStatusResponse();
                response.RelayNo = message.RelayNo;
                // OFF is the default, and it stays when the device has no child relays or none
                // with ChannelNo 1.
                response.Status = "OFF";

                // The loop does not break and only ever sets ON. If any relay with ChannelNo 1 is
                // on, remotely or locally, the result is ON, whatever order the relays come in.
                foreach (Relay relay in dbServerCh.Device.GetNetworkDevice().ChildRelays)
                {
                    if (relay.ChannelNo == 1)
                    {
                        if (relay.IsRelayOn || relay.IsLocalRelayOn)
                        {
                            response.Status = "ON";
                        }
                    }
                }

                string body = string.Empty;

                // make response
                body = MakeContents<IMSPNGetRelayStatusResponse>(response, command.ContentEncodingTypeEnum);
                if (String.IsNullOrEmpty(body))
                {
                    OnDataSend(command, IMSPErrorCode.ResponseContentError, false);
                    return false;
                }

                OnDataSend(command, IMSPErrorCode.OK, body);
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Switches every child relay with ChannelNo 1 on the channel's network device. It returns
        /// true whether or not such a relay was found, so the caller learns the outcome only from
        /// the error code sent.
        /// </summary>
        public bool OnNSetRelay(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNSetRelay message = new IMSPNSetRelay();
            // found records whether at least one relay matched, so the reply can tell "nothing to
            // switch" apart from success.
            bool found = false;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (message.RelayNo < 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                int dbServerChNo = message.RelayNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);

                if (ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                foreach (Relay relay in dbServerCh.Device.GetNetworkDevice().ChildRelays)
                {
                    if (relay.ChannelNo == 1)
                    {
                        found = true;
                        // The compare ignores case, so "on", "On" and "ON" all switch on, and any
                        // other text switches off. A null Status throws on ToLower and is answered
                        // with InternalServerError.
                        if (string.Compare(message.Status.ToLower(), "on", StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            RemoteAdapter.VideoManager.ControlOutput(relay.DeviceID, true);
                        }
                        else
                        {
                            RemoteAdapter.VideoManager.ControlOutput(relay.DeviceID, false);
                        }
                    }
                }

                // When no relay matched, RequestedCommandExecutionFailed is sent, yet the method
                // still returns true.
                if (!found)
                {
                    OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
                }
                else
                {
                    // make response
                    OnDataSend(command, IMSPErrorCode.OK, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
        }
         
        /// <summary>
        /// Starts live audio input for the device that GetAudioDevice finds for the channel's
        /// device. If no audio device is found, the reply is RequestedCommandExecutionFailed and no
        /// start call is made.
        /// </summary>
        protected bool OnNStartAudioIn(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNStartAudioIn message = null;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (message.ChannelNo < 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                int dbServerChNo = message.ChannelNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);

                if (ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
                    return false;
                }

                Device audioDevice = OpenAPIServiceManager.Instance.GetAudioDevice(dbServerCh.Device);

                if (audioDevice == null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
                    return false;
                }

                // The one-based channel number is passed here, not the client's zero-based
                // ChannelNo.
                OpenAPIServiceManager.Instance.StartAudioIn(this.SessionID, IMSPChildSessionType.LiveSession, 0, audioDevice, dbServerChNo);

                OnDataSend(command, IMSPErrorCode.OK, false);
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors OnNStartAudioIn, except that a missing channel answers RequestDataNotFound
        /// instead of ChannelNotFound.
        /// </summary>
        protected bool OnNStopAudioIn(IDataStore dataStore, IMSPCommand command)
        {
            IMSPNStopAudioIn message = null;
            try
            {
                if (IsLoggedIn == false)
                {
                    OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                    return false;
                }

                // parse info
                if (Utilities.DeserializeXml(command.DecodingContent(), out message) == false)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                if (message.ChannelNo < 0)
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                    return false;
                }

                int dbServerChNo = message.ChannelNo + 1;
                ServerChannel dbServerCh = this.GetServerChannelByChannelNo(RemoteAdapter.ServerID, dbServerChNo);

                if (this.ServerChannels.Count <= 0 || dbServerCh == null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound, false);
                    return false;
                }

                Device audioDevice = OpenAPIServiceManager.Instance.GetAudioDevice(dbServerCh.Device);

                if (audioDevice == null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
                    return false;
                }

                OpenAPIServiceManager.Instance.StopAudioIn(this.SessionID, IMSPChildSessionType.LiveSession, 0, audioDevice, dbServerChNo);

                OnDataSend(command, IMSPErrorCode.OK, false);
            }
            catch (Exception ex)
            {
                OnDataSend(command, IMSPErrorCode.InternalServerError, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true without reading the request or sending any reply.
        /// </summary>
        protected bool OnNStartAudioOut(IDataStore dataStore, IMSPCommand command)
        {
            return true;
        }

        /// <summary>
        /// Like OnNStartAudioOut, it sends nothing and always returns true.
        /// </summary>
        protected bool OnNStopAudioOut(IDataStore dataStore, IMSPCommand command)
        {
            return true;
        }

        /// <summary>
        /// Filters the camera's items by type and then looks one up by number. Any type other than
        /// Preset or Auxiliary returns false. device.Camera must not be null, or the filter call
        /// throws.
        /// </summary>
        private bool IsSetNumber(Device device, int number, CameraItemType type)
        {
            switch (type)
            {
                case CameraItemType.Preset:
                    SortedBindingList<CameraItem> presets = device.Camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Preset);
                    CameraItem preset = presets.Find(EntityField.CameraItem_Number, number);
                    if (preset != null)
                        return true;
                    break;

                case CameraItemType.Auxiliary:
                    SortedBindingList<CameraItem> auxiliaries = device.Camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Auxiliary);
                    CameraItem auxiliary = auxiliaries.Find(EntityField.CameraItem_Number, number);
                    if (auxiliary != null)
                        return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Uses the same filter and lookup as IsSetNumber but returns the matched CameraItem, or
        /// null when there is no match or the type is not Preset or Auxiliary.
        /// </summary>
        private CameraItem GetCameraItem(Device device, int number, CameraItemType type)
        {
            switch (type)
            {
                case CameraItemType.Preset:
                    SortedBindingList<CameraItem> presets = device.Camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Preset);
                    CameraItem preset = presets.Find(EntityField.CameraItem_Number, number);
                    if (preset != null)
                        return preset;
                    break;

                case CameraItemType.Auxiliary:
                    SortedBindingList<CameraItem> auxiliaries = device.Camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Auxiliary);
                    CameraItem auxiliary = auxiliaries.Find(EntityField.CameraItem_Number, number);
                    if (auxiliary != null)
                        return auxiliary;
                    break;
            }
            return null;
        }


        /// <summary>
        /// Adds one CameraItem for the camera in its own transaction on RemoteAdapter.DataStore. It
        /// does not check for an existing item with the same type and number. Any exception,
        /// including one from Commit, is logged and returns false.
        /// </summary>
        private bool SaveCameraItem(int cameraID, CameraItemType type, int number)
        {
            CameraItem cameraItem = new CameraItem();
            cameraItem.CameraID = cameraID;
            cameraItem.ItemType = type;
            cameraItem.Number = number;
            
            try
            {
                using (TransactionTask task = new TransactionTask(RemoteAdapter.DataStore))
                {
                    task.AddEntity<CameraItem>(cameraItem);
                    task.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false both when no matching item exists and when the delete fails, so callers
        /// cannot tell these cases apart. The item is deleted by its ID inside a new transaction.
        /// </summary>
        private bool RemoveCameraItem(Device device, CameraItemType type, int number)
        {
            CameraItem camItem;
             

            camItem = this.GetCameraItem(device, number, type);
            if (camItem == null)
                return false;

            try
            {
                using (TransactionTask task = new TransactionTask(RemoteAdapter.DataStore))
                {
                    task.DeleteEntity<CameraItem>(camItem.ID);
                    task.Commit();
                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
        }

        /// <summary>
        /// Scans the whole ServerChannel entity list on each call and returns the first Video
        /// channel with the given server ID and one-based channel number. Non-video channels with
        /// the same number are never returned, and a null or empty list gives null.
        /// </summary>
        private ServerChannel GetServerChannelByChannelNo(int serverID, int channelNum)
        {
            SortedBindingList<ServerChannel> serverChannels = RemoteAdapter.DataStore.GetEntityList<ServerChannel>();
            if (serverChannels == null || serverChannels.Count <= 0)
                return null;

            foreach (ServerChannel serverCh in serverChannels)
            {
                if (serverCh.ServerID == serverID && serverCh.ChannelNo == channelNum && serverCh.ChannelType == ServerChannelTypeEnum.Video)
                    return serverCh;
            }

            return null;
        }

        /// <summary>
        /// Matches on the device's ID instead of the channel number. The short-circuit order reads
        /// serverCh.Device only for channels that already match serverID.
        /// </summary>
        private ServerChannel GetServerChannelByDeviceID(int serverID, int deviceID)
        {
            SortedBindingList<ServerChannel> serverChannels = RemoteAdapter.DataStore.GetEntityList<ServerChannel>();
            if (serverChannels == null || serverChannels.Count <= 0)
                return null;

            foreach (ServerChannel serverCh in serverChannels)
            {
                if (serverCh.ServerID == serverID && serverCh.Device.ID == deviceID  && serverCh.ChannelType == ServerChannelTypeEnum.Video)
                    return serverCh;
            }

            return null;
        }

        /// <summary>
        /// Marks the SmartPolice login as ended only when the adapter exists, the system setting
        /// General_UseSmartPolice is on, and the connected host's type name equals the SmartPolice
        /// enum name. The null check on RemoteAdapter has to come before the DataStore access,
        /// which relies on short-circuit evaluation.
        /// </summary>
        private void StopSmartPolice()
        {
            if (this.RemoteAdapter != null && this.RemoteAdapter.DataStore.SystemSettings.General_UseSmartPolice)
                if (this.CurrentHost != null && this.CurrentHost.HostTypeName == ClientApplicationType.SmartPolice.ToString())
                    MobileServiceManager.SetLoginStatusChange(this.SessionID, this.loginUser, false);
        }


        /// <summary>
        /// Returns the first SmartPolice record for userID, but only when that ID is also the
        /// logged-in user's. For any other ID it returns null. loginUser is read only after a
        /// record's UserID matches, and it must not be null at that point.
        /// </summary>
        private SmartPolice FindSmartPolice(int userID)
        {
            foreach (SmartPolice _SmartPolice in this.DataStore.GetEntityList<SmartPolice>())
                if (_SmartPolice.UserID == userID && loginUser.UserID == userID)
                    return _SmartPolice;

            return null;
        }

        /// <summary>
        /// Returns the first SmartPolice record whose register key equals the argument. The ==
        /// operator on strings compares ordinally and is case-sensitive; null is returned when
        /// nothing matches.
        /// </summary>
        private SmartPolice FindSmartPolice(string MobileRegisterKey)
        {
            foreach (SmartPolice _SmartPolice in this.DataStore.GetEntityList<SmartPolice>())
                if (_SmartPolice.MobileRegisterKey == MobileRegisterKey)
                    return _SmartPolice;

            return null;
        }

        /// <summary>
        /// Scans all users and returns the first whose UserID equals the given number, or null when
        /// none does.
        /// </summary>
        private User FindSmartPoliceUser(int SmartPoliceID)
        {
            foreach (User _user in this.DataStore.GetEntityList<User>())
               if (_user.UserID == SmartPoliceID)
                    return _user;

            return null;
        }
    }
}
