/*
 * Routes streaming commands from a remote host to storage servers and keeps each stream session's
 * bookkeeping in step with what was forwarded. DispatchCommand first requires a SESSION_ID
 * parameter and resolves it to a stream session on the remote host. It then switches on the
 * command ID: session open and close, start and stop of video and audio, playback control, task
 * commands (handed to DispatchTaskCommand) and device commands. Most branches pick one or more
 * target storage server IDs, either from the session's recorded video or audio targets or from the
 * device's registration, and forward through the base class's redirect helpers. Session state is
 * updated after a successful redirect for the start and single-device stop commands, but before
 * the redirect for the stop-all commands.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Exceptions;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;
using static Teldalia.Servers.MediaControlServer.VideoSystem.Types.BranelorVSRemoteSessions;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
    /// <summary>
    /// Streaming-service dispatcher whose entry point is the DispatchCommand override. It keeps no
    /// state of its own, so every call works only on the remote host, session and command item it
    /// is given.
    /// </summary>
    class BranelorVSCommandDispStreaming : BranelorVSCommandDispatcher
    {
        /// <summary>
        /// Passes both managers straight to the base dispatcher without further setup.
        /// </summary>
        public BranelorVSCommandDispStreaming(BranelorVSStorageServerManager storageServerManager, Teldalia.Servers.MediaControlServer.Services.BranelorServiceManager serviceManager)
            : base(storageServerManager, serviceManager)
        { 
        }

        /// <summary>
        /// Handles task-level commands inside an already resolved stream session. CreateTask and
        /// DeleteTask change the session's task list. TaskCommand decodes an inner command ID and
        /// forwards it either to the storage servers holding the listed devices or to the server
        /// currently playing a device.
        /// </summary>
        private CommandContext DispatchTaskCommand(BranelorVSRemoteHost remoteHost, SessionInfoForRemote streamSession, BranelorVSCommandQueue.CommandItem commandItem, ExecudeMode ExecuteMode)
        {
            // A TASK_ID of 0 skips the session lookup, so taskInfo stays null for it.
            int taskID = commandItem.InputParameters.GetAsInteger(VSKeyWords.TASK_ID);
            SessionTaskInfo taskInfo;

            if (taskID == 0)
            {
                taskInfo = null;
            }
            else
            {
                taskInfo = streamSession.FindTask(taskID);
            }

            // CreateTask is handled before the switch because it is the only command that depends
            // on whether the task already exists. With ID 0, taskInfo is null, so CreateTask(0) is
            // attempted.
            if (commandItem.CommandID == (int)CoreCommandID.CreateTask)
            {
                if (taskInfo == null)
                {
                    taskInfo = streamSession.CreateTask(taskID);
                    return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);
                }
                else
                {
                    LogWriter.WriteLogEntry("Task already exists!");
                    return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                }
            }

            // CreateTask has already returned by this point. Any other command ID besides
            // DeleteTask and TaskCommand raises VideoSystemException with CommandNotSupported
            // instead of returning an error context.
            switch (commandItem.CommandID)
            {
                case (int)CoreCommandID.DeleteTask:

                    // Only positive IDs are deleted, and 0 or negative IDs are refused. Whether
                    // the task exists is not checked before DeleteTask is called.
                    if (taskID > 0)
                    {
                        streamSession.DeleteTask(taskID);
                        return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);
                    }
                    else
                    {
                        LogWriter.WriteLogEntry("TaskID zero is invalid");
                        return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                    }

                case (int)CoreCommandID.TaskCommand:

                    // The inner command ID and its XML parameter string travel inside the
                    // TaskCommand item. Only the query branches parse the string.
                    TaskCommandID cmdID = (TaskCommandID)commandItem.InputParameters.GetAsInteger(VSKeyWords.TASK_COMMAND_ID);
                    string parameterStr = commandItem.InputParameters.GetAsString(VSKeyWords.TASK_PARAMETERS);

                    switch (cmdID)
                    {
                        case TaskCommandID.QueryRecordSummary:
                        case TaskCommandID.QueryRecordDetail:
                        case TaskCommandID.QueryRecordFileLists:

                            string deviceList;
                            int targetSessionID;
                            // QueryRecordFileLists goes through the else branch, so its parameters
                            // are read as a QueryRecordDetailCondition.
                            if (cmdID == TaskCommandID.QueryRecordSummary)
                            {
                                // Both condition types expose the same two fields, DeviceList and
                                // TargetSearchSessionID, so the rest of the branch is shared.
                                QueryRecordSummaryCondition rssc = (QueryRecordSummaryCondition)XmlUtilites.DeserializeFromString(parameterStr, typeof(QueryRecordSummaryCondition));
                                deviceList = rssc.DeviceList;
                                targetSessionID = rssc.TargetSearchSessionID;

                            }
                            else
                            {
                                QueryRecordDetailCondition rsdc = (QueryRecordDetailCondition)XmlUtilites.DeserializeFromString(parameterStr, typeof(QueryRecordDetailCondition));
                                deviceList = rsdc.DeviceList;
                                targetSessionID = rsdc.TargetSearchSessionID;
                            }

                            // The search session can be any stream session on this host, not only
                            // the one the command arrived on. If none matches, targetSearchSession
                            // is null and every device falls back to its registered server.
                            SessionInfoForRemote targetSearchSession = remoteHost.Sessions.FindStreamSession(targetSessionID);

                            char[] separator = new char[] { ',', ';' };
                            // Devices are separated by commas or semicolons, and empty pieces are
                            // dropped, so "3,5;;7" yields 3, 5 and 7.
                            string[] deviceArray = deviceList.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            List<int> recordedIDList = new List<int>();
                            // A non-numeric device entry makes Convert.ToInt32 throw. The catch
                            // logs it and the method returns an error, but redirects already
                            // posted for earlier devices stay posted.
                            try
                            {
                                foreach (string devStr in deviceArray)
                                {
                                    int deviceID = Convert.ToInt32(devStr);

                                    int targetStorageServerID = 0;
                                    if ( targetSearchSession!= null )
                                    {
                                        // 首先看，看这个设备是否用于在线,且会话处于播放状态。那么搜索请求优先定向到在线服务器上。
                                        targetStorageServerID = targetSearchSession.GetTargetStorageServerIDForVideo(deviceID);
                                    }
                                  
                                    // A result of 0 means the session has no playback target for
                                    // this device, so the device's registered storage server is
                                    // tried next.
                                    if (targetStorageServerID ==0)
                                    {
                                        // 定向到监控设备所注册的备份服务器。
                                        Device device = _dataStore.FindEntityByID<Device>(deviceID);

                                        if (device != null)
                                            targetStorageServerID = device.ConnectedStorageServerID;
                                    }

                                    // recordedIDList sends the whole query to each server at most
                                    // once. For example, if devices 3 and 5 both resolve to server
                                    // 12, the command is redirected to 12 a single time. A device
                                    // that resolves to 0, because it is unknown and has no session
                                    // target, is skipped without error.
                                    if (targetStorageServerID != 0 && recordedIDList.Contains(targetStorageServerID) == false)
                                    {
                                        RedirectCommandBySpecificStorageServerID(commandItem, targetStorageServerID, ExecuteMode);
                                        recordedIDList.Add(targetStorageServerID);
                                    }
                                }
                                // Success is returned once every entry has been processed, even if
                                // no device mapped to any server.
                                return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);
                            }
                            catch (Exception ex)
                            {
                                LogWriter.WriteLogEntry(ex);
                            }

                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);

                        case TaskCommandID.PlayWebRtsp:
                            // PlayWebRtsp names one device and is routed through the session the
                            // command arrived on, not a search session.
                            int deviceIDForPlay = commandItem.InputParameters.GetAsInteger(VSKeyWords.DEVICE_ID);

                            int targetStorageServerIDForPlay = streamSession.GetTargetStorageServerIDForVideo(deviceIDForPlay);
                            // Only a device already started in this session has a target. When the
                            // lookup gives 0, the command is answered with success without being
                            // forwarded anywhere.
                            if (targetStorageServerIDForPlay != 0)
                               return RedirectCommandBySpecificStorageServerID(commandItem, targetStorageServerIDForPlay, ExecuteMode);
                            else
                                return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);

                        default:

                            // Unrecognised inner command IDs are logged and answered with an error
                            // rather than an exception.
                            LogWriter.WriteLogEntry(string.Format("Task command is invalid! CommandID={0}", cmdID));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                    }

                default:

                    throw new VideoSystemException(VideoSystemExceptionCode.CommandNotSupported, commandItem.ServiceID, commandItem.CommandID);
            }
        }


        /// <summary>
        /// Entry point for every streaming command. It validates the session, dispatches by command
        /// ID and returns the resulting CommandContext. Error contexts are returned for validation
        /// failures, but some branches, such as playback control with no started server and
        /// unsupported task commands, throw VideoSystemException instead.
        /// </summary>
        public override CommandContext DispatchCommand(BranelorVSRemoteHost remoteHost, BranelorVSCommandQueue.CommandItem commandItem, ExecudeMode ExecuteMode)
        {
            // Every streaming command must carry SESSION_ID. Without it nothing is dispatched and
            // an error context is returned.
            if (commandItem.InputParameters.IsContainValue(VSKeyWords.SESSION_ID))
            {
                int sessionID = commandItem.InputParameters.GetAsInteger(VSKeyWords.SESSION_ID);

                SessionInfoForRemote streamSession = remoteHost.Sessions.FindStreamSession(sessionID);

                // OpenStreamSession is the only command allowed to name a session that does not
                // exist yet. Every later branch can therefore use streamSession without a null
                // check.
                if (commandItem.CommandID != (int)CoreCommandID.OpenStreamSession && streamSession == null)
                {
                    LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> SessionID '{0}' not found! : {1}", sessionID, remoteHost.Summery));
                    return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                }

                switch (commandItem.CommandID)
                {
                    case (int)CoreCommandID.OpenStreamSession:

                        // The session type is read only for opening. Other commands rely on the
                        // type fixed when the session was created.
                        SessionType sessionType = (SessionType)commandItem.InputParameters.GetAsInteger(VSKeyWords.SESSION_TYPE);

                        // Session 0 must be opened as Live, and a positive ID must not be Live. For
                        // example, ID 0 with a non-live type is refused, and ID 5 with Live is
                        // refused.
                        if ( (sessionID == 0 && sessionType != SessionType.Live) ||
                              (sessionID >0 && sessionType == SessionType.Live))
                        {
                            LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Session Type Invalid : SessionID={0}, SessionType={1} :{2}", sessionID, sessionType, remoteHost.Summery));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                        }

                        if (streamSession == null)
                        {
                            // SafeParameter supplies true as the default, so the first frame is
                            // loaded unless the caller asks otherwise.
                            bool LoadFirstFrame = SafeParameter.AsBoolean(commandItem.InputParameters, VSKeyWords.LOAD_FIRST_FRAME,true); 
                              
                          
                            // A new session is created only when none exists under this ID.
                            streamSession = remoteHost.Sessions.CreateStreamSession(sessionID, sessionType,LoadFirstFrame);

                            // A null from CreateStreamSession is reported as a creation failure.
                            if (streamSession != null)
                                return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);
                           
                            LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Can not create session : SessionID={0}, SessionType={1} : {2}", sessionID, sessionType, remoteHost.Summery));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                            
                        }

                        // Opening a session that already exists always returns an error. Session 0
                        // gets its own log message, which notes that the live session is open by
                        // default.
                        if (sessionID == 0)
                        {
                            LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Live session open by default :{0}", remoteHost.Summery));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Session already exists : SessionID={0}, SessionType={1} : {2}", sessionID, sessionType, remoteHost.Summery));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                        };


                    case (int)CoreCommandID.CloseStreamSession:
                        // Session 0 is the live session and cannot be closed through this command.
                        if (sessionID == 0)
                        {
                            LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Can not close live session : {0}", remoteHost.Summery));
                            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                        }

                        // SESSION_ID in the command item is overwritten with the session's
                        // RemoteSessionID before forwarding, so storage servers receive that ID
                        // rather than the client's. The same item is then posted to every server.
                        commandItem.InputParameters.SetValue(VSKeyWords.SESSION_ID, streamSession.RemoteSessionID);

                        // 所有参与会话的目标发送关闭命令
                        streamSession.EnumStreamSessions((sessionOnSS, param) =>
                        {
                            // Storage servers the manager cannot find are skipped. The callback
                            // returns true for every entry it visits.
                            BranelorVSStorageServer sServer =
                                _storageServerManager.GetStorageServerByStorageServerID(sessionOnSS.StorageServerID);
                            if (sServer != null)
                            {
                                VideoParametersNET ret = new VideoParametersNET();
                                sServer.PostCommand(null, commandItem, ExecuteMode);
                            }
                            return true;
                        }, 
                        null);
 
 
                        // Success is returned however many servers were reached, including none.
                        // The session itself is not removed in this branch.
                        return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);

                    case (int)CoreCommandID.StartVideo:

                        {
                            int targetStorageServerIDForVideo =0;
                            int targetDeviceIDForVideo =0;
                            // RedirectCommandByTargetStorageServer chooses the server and reports
                            // both it and the device through the ref arguments. Only on success
                            // does the session record the device as playing from that server, so a
                            // failed start leaves session state unchanged.
                            CommandContext outCommandContext = RedirectCommandByTargetStorageServer(commandItem, ExecuteMode, ref targetStorageServerIDForVideo, ref targetDeviceIDForVideo);

                            if (outCommandContext.IsSucceed())
                            {
                                streamSession.StartVideo(targetDeviceIDForVideo, targetStorageServerIDForVideo);
                            }

                            return outCommandContext;
                        }

                       
                    case (int)CoreCommandID.StartAudio:

                        {
                            int targetStorageServerIDForAudio =0;
                            int targetDeviceIDForAudio=0;
                            // Audio follows the same pattern as video but records an audio entry,
                            // so one device can hold audio and video targets separately.
                            CommandContext outCommandContext = RedirectCommandByTargetStorageServer(commandItem, ExecuteMode, ref targetStorageServerIDForAudio, ref targetDeviceIDForAudio);
                            if (outCommandContext.IsSucceed())
                            {
                                streamSession.StartAudio(targetDeviceIDForAudio,targetStorageServerIDForAudio);
                            }

                            return outCommandContext;
                        }

                    case (int)CoreCommandID.StopVideo:
                        {
                            int deviceID = commandItem.InputParameters.GetAsInteger(VSKeyWords.DEVICE_ID);
                            // The stop goes to the server the session recorded for this device's
                            // video. The device is removed from the session only if that redirect
                            // succeeds.
                            int targetStorageServerIDForVideo = streamSession.GetTargetStorageServerIDForVideo(deviceID);

                            // 只要停止的命令在相关的目标中有接受，如果期间存在声音的播放则不受影响。
                            CommandContext outCommandContext = RedirectCommandBySpecificStorageServerID(commandItem, targetStorageServerIDForVideo, ExecuteMode);
                            if (outCommandContext.IsSucceed())
                            {
                                streamSession.StopVideo(deviceID );
                            }

                            return outCommandContext;
                        }
 
                    case (int)CoreCommandID.StopAudio:
                        {
                            int deviceID = commandItem.InputParameters.GetAsInteger(VSKeyWords.DEVICE_ID);
                            // The audio target is resolved independently of the video target. The
                            // session drops the audio entry only after the redirect succeeds.
                            int targetStorageServerIDForVideo = streamSession.GetTargetStorageServerIDForAudio(deviceID);

                            // 只要停止的命令在相关的目标中有接受，如果期间存在视频的播放则不受影响。
                            CommandContext outCommandContext = RedirectCommandBySpecificStorageServerID(commandItem, targetStorageServerIDForVideo, ExecuteMode);
                            if (outCommandContext.IsSucceed())
                            {
                                streamSession.StopAudio(deviceID );
                            }

                            return outCommandContext;
                        }

                    case (int)CoreCommandID.StopAllVideo:
                    
                        // Session state is cleared before the redirect, so it stays cleared even
                        // when forwarding fails.
                        streamSession.StopAllVideo();
                        // 所有的视频停止，都将视频顺序定向到所有参与会话的目标
                        return RedirectCommandToConnectedServersForSession(streamSession, commandItem, ExecuteMode);


                    case (int)CoreCommandID.StopAllAudio:

                        // As with video, the session's audio entries are cleared before
                        // forwarding, whatever the forwarding result.
                        streamSession.StopAllAudio();
                        // 所有的音频停止，都将音频顺序定向到所有参与会话的目标
                        return RedirectCommandToConnectedServersForSession(streamSession, commandItem, ExecuteMode);
  

                    case (int)CoreCommandID.PauseStreaming:
                    case (int)CoreCommandID.ResumeStreaming:
                    case (int)CoreCommandID.FastForward:
                    case (int)CoreCommandID.FastBackward:
                    case (int)CoreCommandID.SlowForward:
                    case (int)CoreCommandID.SlowBackward:
                    case (int)CoreCommandID.StepForward:
                        {
                            // 停止/恢复会话的命令一定会被在线服务器接受。
                            List<int> activeStorageServerIDs = streamSession.GetStartedStorageServerIDs();

                            // With no started server, the command raises GeneralCommandFail rather
                            // than returning an error context, so the caller receives an
                            // exception.
                            if (activeStorageServerIDs.Count == 0)
                            {
                                throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail,
                                    commandItem.ServiceID, commandItem.CommandID);
                            }

                            // Each started server receives the same command item. Success is
                            // returned after the loop, and the individual redirect results are not
                            // examined.
                            foreach (int storageServerID in activeStorageServerIDs)
                            {
                                 RedirectCommandBySpecificStorageServerID(
                                     commandItem, storageServerID, ExecuteMode);
                            }

                            return CommandContext.NewSucceedContext(commandItem.ServiceID, commandItem.CommandID);
                        }

                    case (int)CoreCommandID.SetPlayingRate:
                    case (int)CoreCommandID.SetPlayingPosition:

                        {
                            int deviceID = commandItem.InputParameters.GetAsInteger(VSKeyWords.DEVICE_ID);
                            // Rate and position apply to one device's video stream, so only that
                            // device's recorded server is addressed. Session state is not changed.
                            int targetStorageServerIDForVideo = streamSession.GetTargetStorageServerIDForVideo(deviceID);

                            CommandContext outCommandContext = RedirectCommandBySpecificStorageServerID(commandItem, targetStorageServerIDForVideo, ExecuteMode);

                            return outCommandContext;
                        }

                    case (int)CoreCommandID.CreateTask:
                    case (int)CoreCommandID.DeleteTask:
                    case (int)CoreCommandID.TaskCommand:
                    case (int)CoreCommandID.TaskPauseStreaming:
                    case (int)CoreCommandID.TaskResumeStreaming:

                        // Task commands are passed with the already resolved session. Only
                        // CreateTask, DeleteTask and TaskCommand are handled there, so the task
                        // pause and resume IDs reach its exception branch.
                        return DispatchTaskCommand(remoteHost, streamSession, commandItem, ExecuteMode);

                    case (int)CoreCommandID.DeviceControl:
                    case (int)CoreCommandID.DeviceQuery:

                        // Device control and query are routed by the device ID in the parameters,
                        // independent of the session's stream targets.
                        return RedirectCommandByDeviceID(commandItem, ExecuteMode);
                      
                    default:

                        // The command name is resolved through CoreService only for the log line,
                        // and the caller receives a plain error context.
                        LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> Invalid Command Request({0}) : {1}", 
                            CoreService.GetCommandName(commandItem.ServiceID, commandItem.CommandID), remoteHost.Summery));
                        return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                }
            }
            else
            {
                // Commands without SESSION_ID end here without touching any session or storage
                // server.
                LogWriter.WriteLogEntry(string.Format("Dispatch.Streaming -> SessionID Parameter not found : {0}", remoteHost.Summery));
                return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
            }
        }
    }
}
