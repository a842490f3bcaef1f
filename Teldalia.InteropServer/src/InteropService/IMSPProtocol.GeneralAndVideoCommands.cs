/*
 * Handles the general and live-video commands of the protocol. Each handler checks the login where
 * it needs to, deserializes the command's XML content, validates it, acts on the data store, the
 * stream manager or this object's session state, and answers through OnDataSend with an error code
 * and, where there is one, encoded content. OnLoginSession ties this connection to a master
 * session: it opens streams for live, playback and task sessions and attaches to
 * RemoteAdapter.EventFired for event and task sessions. OnRequestEvent stores the event filter and
 * encoding settings. RemoteAdapter_EventFired checks incoming events against RequestEvents and
 * passes matches to EventFired, which either sends a NotifyEvent or queues event packets,
 * depending on currentSessionType. The video commands add one to each client channel number to get
 * the server channel number before starting or stopping video.
 */
using System;
using System.Runtime.InteropServices;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Properties;
using Teldalia.InteropServer.Services;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Streams;
using Teldalia.InteropServer.Streams.Data;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.InteropService.OpenAPI;
using Teldalia.Common.EventSystem;
using System.Security.Authentication;

namespace Teldalia.InteropServer.InteropService
{
	public partial class IMSPProtocol : IServerProtocol
	{
		#region # Implement IServerProtocol

		/// <summary>
		/// Makes this connection a child of an existing master session; no login check is made
		/// here. The master id must parse as a Guid and the session type must name an
		/// IMSPChildSessionType member, or the reply is InvalidContent. LiveSession and
		/// PlayBackSession open a stream and reply with session info. Event attaches the event
		/// handler, and Task does both. Any other defined type skips both branches and reaches
		/// OnSessionChange with streamSessionID unchanged.
		/// </summary>
		protected bool OnLoginSession(IDataStore dataStore, IMSPCommand command)
		{
			IMSPChildSessionInfo info = null;
			// When deserialization fails, info is left unusable and the client gets
			// InvalidContent.
			if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
			{
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}

			//Check master session id is correct.
			Guid masterSessionGuid;
			try
			{
				// A malformed or missing id makes the Guid constructor throw, which the bare catch
				// below turns into InvalidContent.
				masterSessionGuid = new Guid(info.MasterSessionID);
			}
			catch
			{
				this.ErrorWrite(command, "Master session id is incorrect. ({0})", info.MasterSessionID);
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}

			//Check session type
			if (!Enum.IsDefined(typeof(IMSPChildSessionType), info.SessionType))
			{
				this.ErrorWrite(command, "The '{0}' session type is invalid.", info.SessionType);
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}
			// Enum.IsDefined with a string matches member names exactly, so this Parse cannot
			// fail; "LiveSession" passes, while "livesession" or a numeric string such as "1" was
			// already rejected above.
			this.currentSessionType = (IMSPChildSessionType)Enum.Parse(typeof(IMSPChildSessionType), info.SessionType);

			// Event sessions never fill contents, so they get the plain OK reply at the end.
			string contents = string.Empty;

			try
			{
				if (this.currentSessionType == IMSPChildSessionType.LiveSession
					|| this.currentSessionType == IMSPChildSessionType.PlayBackSession)
				{
					// Open new session, and create session authority.
					SourceStream stream;
					// A null stream means the session could not be opened; an
					// AuthenticationException thrown here is answered with AuthorizeFail by the
					// catch below.
					stream = OpenAPIServiceManager.Instance.CoreOpenSession(masterSessionGuid, this.sessionID,this.currentSessionType );
					if ( stream!= null)
					{
						// Routes the stream's packets, stop and pause notifications to this
						// protocol object.
						stream.StreamPacketQueue +=new StreamPacketHandler(OnStreamPacketQueue);
						stream.StreamStopped += new EventHandler(OnStreamStopped);
						stream.PlayPause += new EventHandler(OnPlayPause);
					}
					else
					{
						this.ErrorWrite(command, "Can't open the stream session. (Session Type = {0}",this.currentSessionType.ToString());
						this.OnDataSend(command, IMSPErrorCode.InternalServerError, true);
						return false;
					}

					this.streamSessionID = stream.StreamSessionID;
					// The reply carries the caller's master id and the id of the new stream
					// session, which is also kept in streamSessionID.
					IMSPSessionInfo contentInfo = new IMSPSessionInfo(info.MasterSessionID, false, "/", stream.StreamSessionID);
					// An empty result means the session info could not be encoded in the requested
					// encoding, so the reply is ResponseContentError.
					contents = this.MakeContents(contentInfo, command.ContentEncodingTypeEnum);
					if (string.IsNullOrEmpty(contents))
					{
						this.OnDataSend(command, IMSPErrorCode.ResponseContentError);
						return false;
					}
				}
				else if (this.currentSessionType == IMSPChildSessionType.Event
					|| this.currentSessionType == IMSPChildSessionType.Task)
				{
					// Subscribe configured events.
					this.RemoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(this.RemoteAdapter_EventFired);
					// Removing before adding leaves exactly one subscription of this handler, even
					// if a second login runs on the same object.
					this.RemoteAdapter.EventFired += new EventHandler<EventFiredArgs>(this.RemoteAdapter_EventFired);

					// Task sessions also open a stream so that record and event data can flow to
					// this object.
					if(this.currentSessionType == IMSPChildSessionType.Task)
					{
						SourceStream stream;
						stream = OpenAPIServiceManager.Instance.CoreOpenSession(masterSessionGuid, this.sessionID,this.currentSessionType);
						if ( stream!= null)
						{
							// The same remove-then-add pattern keeps a single handler on each
							// stream queue.
							stream.RecordDataQueue -= new RecordDataPacketHandler(this.OnRecordDataQueue);
							stream.RecordDataQueue += new RecordDataPacketHandler(this.OnRecordDataQueue);
							stream.EventDataQueue -= new EventDataPacketHandler(this.OnEventDataQueue);
							stream.EventDataQueue += new EventDataPacketHandler(this.OnEventDataQueue);
						}
						else
						{
							this.ErrorWrite(command, "Can't open the stream session. (Session Type = {0}",this.currentSessionType.ToString());
							this.OnDataSend(command, IMSPErrorCode.InternalServerError, true);
							return false;
						}

						// The reply has the same shape as the live and playback reply.
						this.streamSessionID = stream.StreamSessionID;
						IMSPSessionInfo contentInfo = new IMSPSessionInfo(info.MasterSessionID, false, "/", stream.StreamSessionID);
						contents = this.MakeContents(contentInfo, command.ContentEncodingTypeEnum);
						if (string.IsNullOrEmpty(contents))
						{
							this.OnDataSend(command, IMSPErrorCode.ResponseContentError);
							return false;
						}
					}
				}

				// Runs only after the branch above succeeded; an exception here is handled by the
				// same catch blocks as the stream opening.
				this.OnSessionChange(info.MasterSessionID, info.SessionType, this.streamSessionID);
			}
			catch (AuthenticationException)
			{
				// Authentication failures from opening the session or registering the change are
				// answered with AuthorizeFail, not InternalServerError.
				this.ErrorWrite(command, "Can't register session information.");
				this.OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
				return false;
			}
			catch (Exception)
			{
				this.ErrorWrite(command, "Exception raised when register session information.");
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, true);
				return false;
			}
			
			// Contents is empty for Event sessions and for types outside both branches, so they
			// get an OK without a body.
			if (string.IsNullOrEmpty(contents))
			{
				this.OnDataSend(command, IMSPErrorCode.OK);
			}
			else
			{
				this.OnDataSend(command, IMSPErrorCode.OK, contents);
			}
			
			return true;
		}

		/// <summary>
		/// Takes an event reported by the client and passes it to ReportEvent. The event type must
		/// be known. The device is optional. A positive DeviceID must exist in the store. Failing
		/// that, a DeviceAddress is resolved to the first matching device that is an IP device, is
		/// bound to an interop server and is permitted to the login user. With neither, DeviceID
		/// goes through unchanged.
		/// </summary>
		protected bool OnReportEvent(IDataStore dataStore, IMSPCommand command)
		{
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}

			IMSPEventInfo info = null;
			if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
			{
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}
			if (info.EventTypeEnum == EventTypeEnum.Unknown)
			{
				this.ErrorWrite(command, "'{0}' event type is unknown", info.EventType);
				this.OnDataSend(command, IMSPErrorCode.InvalidContent);
				return false;
			}

			if (info.DeviceID > 0 || !string.IsNullOrEmpty(info.DeviceAddress))
			{
				//Check device by ID or address.
				if (info.DeviceID > 0)
				{
					if (dataStore.FindEntityByID<Device>(info.DeviceID) == null)
					{
						this.ErrorWrite(command, "Can't find device ({0})", info.DeviceID);
						this.OnDataSend(command, IMSPErrorCode.InvalidContent);
						return false;
					}
				}
				else if (!string.IsNullOrEmpty(info.DeviceAddress))
				{
					// Permission is judged for the logged-in user against this data store.
					UserPermissionManager permissionManager = new UserPermissionManager(this.loginUser, dataStore);
					
					foreach (Device device in dataStore.GetEntityList<Device>().Filter(EntityField.Device_NetAddress , info.DeviceAddress))
					{
						// Example: two devices share the address; the first is not permitted and
						// is skipped, the second has InteropServerID 3 and is permitted, so its ID
						// is written back into info.
						if (device.InteropServerID > 0 && device.IsIPDevice
							&& permissionManager.IsDevicePermitted(device, true))
						{
							info.DeviceID = device.ID;
							break;
						}
					}
					// If no device matched, DeviceID keeps its original non-positive value, so the
					// report is rejected.
					if (info.DeviceID <= 0)
					{
						this.ErrorWrite(command, "Can't find device ({0})", info.DeviceAddress);
						this.OnDataSend(command, IMSPErrorCode.InvalidContent);
						return false;
					}
				}
			}
			
			// Any code other than OK from ReportEvent is sent back to the client unchanged.
			IMSPErrorCode code = this.ReportEvent(info.EventTypeEnum, info.DeviceID, info.EventDateTime, info.Description);
			if ( code != IMSPErrorCode.OK)
			{
				this.OnDataSend(command, code , this.dependOnServerSession);
				return false;
			}

			this.OnDataSend(command, IMSPErrorCode.OK);
			return true;

		}

		/// <summary>
		/// With content, stores the requested event filter, plus the command's field type and
		/// encoding type, which EventFired later uses for notifications. The handler is attached
		/// directly only when UseChildSession is false; otherwise attaching happens through an
		/// Event or Task login in OnLoginSession. An empty body clears the filter and detaches the
		/// handler. Every path after the login check replies OK.
		/// </summary>
		protected bool OnRequestEvent(IDataStore dataStore, IMSPCommand command)
		{
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}
			else
				if (command.ContentLength > 0)
				{
					IMSPRequestEvents info = null;
					if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
					{
						this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
						return false;
					}

					// These two values decide how later NotifyEvent messages are framed and
					// encoded.
					this.eventFieldType = command.FieldTypeEnum;
					this.eventEncodingType = command.ContentEncodingTypeEnum;
					this.requestEvents = info;

					//Store the request events when the child session type is event.
					if (!info.UseChildSession)
					{
						// Remove-then-add keeps a single subscription when the filter is sent more
						// than once.
						this.RemoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(this.RemoteAdapter_EventFired);
						this.RemoteAdapter.EventFired += new EventHandler<EventFiredArgs>(this.RemoteAdapter_EventFired);
					}
				}
				else
				{
					// RemoteAdapter_EventFired also returns early while RequestEvents is null, so
					// clearing the filter stops forwarding even where a handler stays attached.
					this.requestEvents = null;
					this.RemoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(this.RemoteAdapter_EventFired);
				}

				this.OnDataSend(command, IMSPErrorCode.OK);
			return true;
		}

		/// <summary>
		/// Checks the new password against the system's password rule and rejects it if its MD5
		/// hash equals the stored one. It then writes a clone of the login user with the new hash
		/// and a UTC change time in one transaction. Rule failures and storage errors are both
		/// answered without the true flag used for decoding errors.
		/// </summary>
		protected bool OnChangePassword(IDataStore dataStore, IMSPCommand command)
		{
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}
			IMSPPasswordInfo passwordInfo = null;
			if (command.ContentLength <= 0 || !Utilities.DeserializeXml(command.DecodingContent(), out passwordInfo))
			{
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}

			// Surrounding spaces are dropped before validation and hashing, so " abc " and "abc"
			// count as the same password; a null Password throws here, outside this method's try
			// block.
			string newPassword = passwordInfo.Password.Trim();
			using (SystemSettingsManager manager = new SystemSettingsManager(dataStore as TeldaliaDataStore))
			{
				if (!User.IsValidPassword(manager.General_PasswordRuleKind, newPassword))
				{
					this.ErrorWrite(command, "New password of '{0}' is invalid.", this.loginUser.Name);
					this.OnDataSend(command, IMSPErrorCode.InvalidPassword, false);
					return false;
				}

				// The stored password is compared as a hash, so the new password goes through the
				// same GetMd5Hash before the comparison.
				if (this.loginUser.Password == TeldaliaEncryption.GetMd5Hash(newPassword))
				{
					this.ErrorWrite(command, "New password of '{0}' is equal to current password.", this.loginUser.Name);
					this.OnDataSend(command, IMSPErrorCode.InvalidPassword, false);
					return false;
				}
			}

			try
			{
				// If UpdateEntity throws, Commit is never reached and the catch reports
				// InternalServerError.
				using (TransactionTask task = new TransactionTask(this.DataStore as ITransactionalDataStore))
				{
					// The clone receives the new hash and the change time, and the clone is what
					// gets saved.
					User user = this.loginUser.Clone();
					user.Password = TeldaliaEncryption.GetMd5Hash(newPassword);
					user.PasswordChangedTime = DateTime.UtcNow;
					task.UpdateEntity(user);
					task.Commit();
				}
			}
			catch (Exception ex)
			{
				this.ErrorWrite(command, "Error raised when update user password. the error is {0}.", ex);
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}

			this.OnDataSend(command, IMSPErrorCode.OK);
			return true;
		}

		/// <summary>
		/// Returns the current options, encoded as the command asks; an encoding failure gives
		/// ResponseContentError.
		/// </summary>
		protected bool OnGetOption(IDataStore dataStore, IMSPCommand command)
		{
			string contents = string.Empty;
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}

			contents = this.MakeContents(this.options, command.ContentEncodingTypeEnum);

			if (string.IsNullOrEmpty(contents))
			{
				this.OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			this.OnDataSend(command, IMSPErrorCode.OK, contents);
			return true;

		}

		/// <summary>
		/// An empty body is allowed: options stay as they are and the reply is still OK. Otherwise
		/// the whole Options collection is replaced by the one received, not merged with it.
		/// </summary>
		protected bool OnSetOption(IDataStore dataStore, IMSPCommand command)
		{
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}

			IMSPOptionInfos optionInfos = null;
			if (command.ContentLength > 0 && !Utilities.DeserializeXml(command.DecodingContent(), out optionInfos))
			{
				this.OnDataSend(command, IMSPErrorCode.InvalidContent, true);
				return false;
			}
			if (optionInfos != null)
			{
				this.options.Options = optionInfos.Options;
			}
			this.OnDataSend(command, IMSPErrorCode.OK);
			return true;

		}

		/// <summary>
		/// Delivers one event in two ways, depending on currentSessionType. Event sessions get a
		/// single NotifyEvent built from the event's device, or else its server, or else its user.
		/// Task sessions get one EventDataPacket per instance in EventList, pushed to
		/// streamPacketQueue. Any other session type sends nothing.
		/// </summary>
		protected void EventFired(EventFiredArgs e)
		{
			if (this.currentSessionType == IMSPChildSessionType.Event)
			{
				string contents = string.Empty;

				IMSPEvents events = new IMSPEvents();
				if (e.EventInstance.Device != null)
				{
					// The device takes precedence; an event that has both a device and a user
					// reports the device id and name.
					events.Events.Add(new IMSPEvent(e.EventInstance.EventType, e.EventInstance.DeviceID, e.EventInstance.DeviceName, e.EventInstance.EventDateTime));
				}
				else if (e.EventInstance.Server != null)
				{
					events.Events.Add(new IMSPEvent(e.EventInstance.EventType, e.EventInstance.Server.ServerID, e.EventInstance.Server.Address, e.EventInstance.EventDateTime));
				}
				else if (e.EventInstance.User != null)
				{
					events.Events.Add(new IMSPEvent(e.EventInstance.EventType, e.EventInstance.UserID, e.EventInstance.UserName, e.EventInstance.EventDateTime));
				}
				
				// An event with no device, server or user produces nothing to send.
				if (events.Events.Count <= 0)
				{
					return;
				}
				contents = this.MakeContents(events, this.EventEncodingType);
				OnDataSend(this.EventFieldType, IMSPCommandType.NotifyEvent, contents, this.EventEncodingType);
			}
			else if (this.currentSessionType == IMSPChildSessionType.Task)
			{
				LogWriter.WriteLogEntry("Start to Sending event");
				// Task delivery reads the whole EventList, not just EventInstance.
				foreach (EventInstance eventInstance in e.EventList)
				{
					EventDataPacket eventDataPacket = new EventDataPacket();
					eventDataPacket.DeviceID = eventInstance.DeviceID;

					// Instances without a device cannot be mapped to a channel and are skipped.
					if (eventInstance.DeviceID <= 0)
					{
						continue;
					}

					ServerChannel serverChannel = new ServerChannel();
					// Relays and sensors use their parent device's channel when they have a
					// parent; for example, a relay under device 12 looks up the ServerChannel
					// whose DeviceID is 12. All other devices use their own ID.
					if (eventInstance.Device.IsRelay 
						|| eventInstance.Device.IsSensor)
					{
						if (eventInstance.Device.ParentDevice == null)
						{
							serverChannel = this.DataStore.FindEntity<ServerChannel>("DeviceID", eventInstance.DeviceID);
						}
						else if (eventInstance.Device.ParentDevice != null)
						{
							serverChannel = this.DataStore.FindEntity<ServerChannel>("DeviceID", eventInstance.Device.ParentDevice.DeviceID);
						}
					}
					else
					{
						serverChannel = this.DataStore.FindEntity<ServerChannel>("DeviceID", eventInstance.DeviceID);
					}

					// Devices with no mapped server channel are skipped, so no packet is queued
					// for them.
					if (serverChannel == null)
					{
						continue;
					}


					// The server channel number is one-based and the packet's is zero-based:
					// ChannelNo 1 becomes 0. The byte cast keeps only the low 8 bits, so ChannelNo
					// 0 gives 255.
					eventDataPacket.EventAlarmInfo.channel = (System.Byte)(Convert.ToInt32(serverChannel.ChannelNo - 1));
					eventDataPacket.EventAlarmInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(eventInstance.EventDateTime);

					// Motion and sensor acknowledgement map to their own types with onoff true.
					// RelayOn and RelayOff share the relay type and differ only in onoff. Every
					// other event type is sent as video loss.
					if (eventInstance.EventType == EventTypeEnum.MotionDetected)
					{
						eventDataPacket.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_MOTION;
						eventDataPacket.EventAlarmInfo.onoff = true;
					}
					else if (eventInstance.EventType == EventTypeEnum.SensorAck)
					{
						eventDataPacket.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_SENSOR;
						eventDataPacket.EventAlarmInfo.onoff = true;
					}
					else if (eventInstance.EventType == EventTypeEnum.RelayOn)
					{
						eventDataPacket.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_RELAY;
						eventDataPacket.EventAlarmInfo.onoff = true;
					}
					else if (eventInstance.EventType == EventTypeEnum.RelayOff)
					{
						eventDataPacket.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_RELAY;
						eventDataPacket.EventAlarmInfo.onoff = false;
					}
					else
					{
						eventDataPacket.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_VIDEO_LOSS;
						eventDataPacket.EventAlarmInfo.onoff = true;
					}

					this.streamPacketQueue(eventDataPacket);
					// Written once per packet queued, inside the loop.
					LogWriter.WriteLogEntry("End to Sending event");
				}
				
			}
		}

		#endregion

		#region # Event Subscriber

		/// <summary>
		/// Forwards an event only if it passes every filter. There must be a stored filter, and the
		/// user needs the OpenAPI permission. A device event is kept only if the device, or for
		/// non-IP devices its parent, is bound to an interop server, and only if the user may see
		/// the device. The event type must exist in the store and match a filter entry. Exceptions
		/// are logged and not rethrown, so the raiser never sees them.
		/// </summary>
		private void RemoteAdapter_EventFired(object sender, EventFiredArgs e)
		{
			try
			{
				// Reading the filter once into a local means the rest of this call works on one
				// filter object, even if OnRequestEvent replaces or clears it meanwhile.
				IMSPRequestEvents requestEvents = this.RequestEvents;
				if (requestEvents == null || !this.LoginUser.HasSystemPermission(PermissionsEnum.General_UseOpenAPI))
				{
					return;
				}

				// Server and user events carry no device, so they skip the device checks.
				if (e.EventInstance.Device != null)
				{
					if (e.EventInstance.Device.IsIPDevice)
					{
						if (e.EventInstance.Device.InteropServerID <= 0)
						{
							return;
						}
					}
					else
					{
						// A non-IP device without a parent has no route to an interop server and
						// is dropped.
						if (e.EventInstance.Device.ParentDevice == null)
						{
							return;
						}
						else if(e.EventInstance.Device.ParentDevice.InteropServerID <= 0)
						{
							return;
						}
					}

					if (!this.DataStore.PermissionManager.IsDevicePermitted(this.LoginUser, e.EventInstance.DeviceID))
					{
						return;
					}
				}

				// The enum value is used directly as the EventType entity ID.
				EventType eventType = this.DataStore.FindEntityByID<EventType>((int)e.EventInstance.EventType);
				if (eventType == null)
				{
					return;
				}

				bool isFilterEvent = false;
				// One matching entry is enough. An entry matches on its group or on its type: a
				// group entry equal to eventType.EventGroupID passes whatever the type. An empty
				// Events list lets nothing through.
				foreach (IMSPRequestEvent requestEvent in requestEvents.Events)
				{
					if (requestEvent.EventGroupEnum != null)
					{
						if ((int)requestEvent.EventGroupEnum.Value == eventType.EventGroupID)
						{
							isFilterEvent = true;
							break;
						}
					}
					if (requestEvent.EventTypeEnum != null)
					{
						if ((int)requestEvent.EventTypeEnum.Value == eventType.ID)
						{
							isFilterEvent = true;
							break;
						}
					}
				}

				if (!isFilterEvent)
				{
					return;
				}

				this.EventFired(e);
			}
			catch (Exception ex)
			{
				LogWriter.ErrorWrite("Error raised when handling events. the error is {0}", ex);
			}
		}

		#endregion

		
		/// <summary>
		/// Starts live video on one channel. The client's channel numbers start at zero, so
		/// ChannelNo 0 becomes server channel 1. The channel is looked up for
		/// RemoteAdapter.ServerID, and a negative number is InvalidContent. Any exception is logged
		/// and answered with InternalServerError.
		/// </summary>
		protected bool OnNStartVideo(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNStartVideo info = null;

			try
			{
				//check user
				if (!this.IsLoggedIn)
				{
					this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
					return false;
				}			
				

				if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}
				if (info == null || info.ChannelNo < 0 )
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}

				//ok
				
				int channelNo = info.ChannelNo + 1;			//(+1 : server channel no)

				ServerChannel serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNo);
				// ChannelNotFound is sent if this server has no channels at all or if none matches
				// the number.
				if (this.ServerChannels.Count <= 0 || serverChannel == null)
				{
					this.OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
					return false;
				}
				
				OpenAPIServiceManager.Instance.StartVideo(this.SessionID, IMSPChildSessionType.LiveSession, 0, serverChannel.DeviceID, info.StreamNo, channelNo);
				
				this.OnDataSend(command, IMSPErrorCode.OK, false);
				
			}
			catch (Exception ex)
			{
				
				LogWriter.WriteLogEntry("Error raise, When executes OnStartVideo. Exception : " + ex.ToString() );
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Starts live video on several channels. Channel numbers with no server channel are
		/// skipped silently, and the reply is OK even when none started; for example [0, 5] with
		/// only server channel 1 present starts channel 1 alone.
		/// </summary>
		protected bool OnNStartMultiVideo(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNStartMultiVideo info = null;

			try
			{
				//check user
				if (!this.IsLoggedIn)
				{
					this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
					return false;
				}
			

				if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}
				// A missing Channels list throws NullReferenceException here, and the catch turns
				// it into InternalServerError.
				if (info == null || info.Channels.Count <= 0)
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}

				// This check runs before the loop, so an empty channel table gives ChannelNotFound
				// instead of an OK with nothing started.
				if (this.ServerChannels.Count <= 0)
				{
					this.OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
					return false;
				}

				//ok
				

				foreach (int i in info.Channels)
				{
					//(+1 : server channel no)
					int channelNo = i + 1;
					ServerChannel serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNo);
					if (serverChannel == null)
					{
						continue;
					}

					OpenAPIServiceManager.Instance.StartVideo(this.SessionID, IMSPChildSessionType.LiveSession, 0, serverChannel.DeviceID, info.StreamNo, channelNo);
				}
				this.OnDataSend(command, IMSPErrorCode.OK, false);
				
			}
			catch (Exception ex)
			{
				
				LogWriter.WriteLogEntry("Error raise, When executes OnStartVideo. Exception : " + ex.ToString() );
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}

			return true;
		}

		/// <summary>
		/// The mirror image of OnNStartVideo: the same validation and channel mapping, ending in
		/// StopVideo.
		/// </summary>
		protected bool OnNStopVideo(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNStopVideo info = null;
			try
			{
				//check user
				if (!this.IsLoggedIn)
				{
					this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
					return false;
				}			

				if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}
				if (info == null || info.ChannelNo < 0)
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}

				//ok
				int channelNo = info.ChannelNo + 1;
				ServerChannel serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNo);
				if (this.ServerChannels.Count <= 0 || serverChannel == null)
				{
					this.OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
					return false;
				}
				
				OpenAPIServiceManager.Instance.StopVideo(this.SessionID, IMSPChildSessionType.LiveSession, 0, serverChannel.DeviceID, info.StreamNo, channelNo);
				
				this.OnDataSend(command, IMSPErrorCode.OK, false);

			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnStopVideo.Exception : " + ex.ToString());
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// The mirror image of OnNStartMultiVideo: unknown channels are skipped, and the reply is
		/// OK even when nothing was stopped.
		/// </summary>
		protected bool OnNStopMultiVideo(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNStopMultiVideo info = null;
			try
			{
				//check user
				if (!this.IsLoggedIn)
				{
					this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
					return false;
				}
				
				if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}
				if (info == null || info.Channels.Count <= 0)
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}

				if (this.ServerChannels.Count <= 0)
				{
					this.OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);
					return false;
				}


				
				foreach (int i in info.Channels)
				{
					int channelNo = i + 1;
					ServerChannel serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNo);
					if (serverChannel == null)
					{
						continue;
					}					
					
					OpenAPIServiceManager.Instance.StopVideo(this.SessionID, IMSPChildSessionType.LiveSession, 0, serverChannel.DeviceID, info.StreamNo, channelNo);
				}
				this.OnDataSend(command, IMSPErrorCode.OK, false);

			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnStopVideo.Exception : " + ex.ToString());
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}
			
			return true;
		}
		/// <summary>
		/// Validates the login and the XML body, answering Unauthorized or InvalidContent on
		/// failure; exceptions are answered with InternalServerError.
		/// </summary>
		protected bool OnNServerConnectionInfo(IDataStore dataStore, IMSPCommand command)
		{
			bool bResult = true;

			IMSPNServerConnectionInfo info = null;

			try
			{
				//check user
				if (!this.IsLoggedIn)
				{
					this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
					return false;
				}

				if (!Utilities.DeserializeXml(command.DecodingContent(), out info))
				{
					this.OnDataSend(command, IMSPErrorCode.InvalidContent, false);
					return false;
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnServerConnectionInfo. Exception : " + ex.ToString());
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}
			
			return bResult;
		}
		/// <summary>
		/// Replies with per-server channel capacities taken from the license, together with the
		/// machine's time-zone rules, encoded as the client asked.
		/// </summary>
		protected bool OnNDeviceInfo(IDataStore dataStore, IMSPCommand command)
		{
			//check user
			if (!this.IsLoggedIn)
			{
				this.OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				return false;
			}

			

			IMSPNDeviceInfo info = new IMSPNDeviceInfo();

			try
			{
				
				int maxChannel	= dataStore.LicenseManager.CurrentCapacity.SSTotalChannel;
				int maxServer	= dataStore.LicenseManager.CurrentCapacity.SSCount;
				
				// Ceiling division: 10 licensed channels over 3 servers gives 3 + 1 = 4. An
				// SSCount of zero throws DivideByZeroException, which is answered with
				// InternalServerError.
				int channelPerServer = (maxChannel / maxServer) + ((maxChannel % maxServer) > 0 ? 1 : 0);


				// The camera, audio, sensor and relay capacities all get the same per-server
				// figure.
				info.CameraCapacity				= channelPerServer;
				info.AudioCapacity				= channelPerServer;
				info.SensorCapacity				= channelPerServer;
				info.RelayCapacity				= channelPerServer;


				TimeZoneInformation oTimeZone = new TimeZoneInformation();
				// Fills oTimeZone with the time-zone data the fields below copy into the reply.
				GetTimeZoneInformation(out oTimeZone);

				OpenAPI.TimeZone timeZone = new OpenAPI.TimeZone();
				// The bias values are copied as they are; only dates and times are reformatted.
				timeZone.B = oTimeZone.bias;
				timeZone.S_B = oTimeZone.standardBias;
				// Dates become two-digit month, day and dayOfWeek joined together, and times
				// two-digit hour and minute: month 3, day 2, dayOfWeek 0 at 02:00 gives "030200"
				// and "0200".
				timeZone.S_D = string.Format("{0}{1}{2}", oTimeZone.standardDate.month.ToString("D2"), oTimeZone.standardDate.day.ToString("D2"), oTimeZone.standardDate.dayOfWeek.ToString("D2"));
				timeZone.S_T = string.Format("{0}{1}", oTimeZone.standardDate.hour.ToString("D2"), oTimeZone.standardDate.minute.ToString("D2"));

				timeZone.D_B = oTimeZone.daylightBias;
				timeZone.D_D = string.Format("{0}{1}{2}", oTimeZone.daylightDate.month.ToString("D2"), oTimeZone.daylightDate.day.ToString("D2"), oTimeZone.daylightDate.dayOfWeek.ToString("D2"));
				timeZone.D_T = string.Format("{0}{1}", oTimeZone.daylightDate.hour.ToString("D2"), oTimeZone.daylightDate.minute.ToString("D2"));
				
				info.TimeZone = timeZone;
				
				string contents = string.Empty;
				
				// An empty result means the reply could not be encoded, so the client gets
				// ResponseContentError.
				contents = this.MakeContents(info, command.ContentEncodingTypeEnum);
				if (string.IsNullOrEmpty(contents))
				{
					this.OnDataSend(command, IMSPErrorCode.ResponseContentError, false);
					return false;
				}
				
				this.OnDataSend(command, IMSPErrorCode.OK, contents);
				
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnDeviceInfo.   Exception : " + ex.ToString());
				this.OnDataSend(command, IMSPErrorCode.InternalServerError, false);
				return false;
			}
			
			return true;
		}
	}
}
