/*
 * Moves bytes between one client socket and a server protocol object for a single session.
 * Incoming data is read asynchronously into one shared buffer and handed to the protocol, whose
 * events feed two outbound paths. Replies go through an ordered BeginSend/SendCallback chain.
 * Stream packets are queued and drained in batches by a dedicated worker thread that uses blocking
 * sends. A second thread watches the queue length and, for playback sessions, asks the stream
 * source to stop and resume, while the worker thins or drops frames under backlog; Run must be
 * called before data flows, and RemoveSession tears everything down on disconnect or error.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Security;
using Teldalia.InteropServer.Streams;
using Teldalia.InteropServer.Streams.Data;
using System.Security.Authentication;



namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    ///  SimpleTcpTransporter class used to his session.
    /// </summary>
    public class SimpleTcpTransporter : DisposableBase
    {
        #region The Members...

        //Module network transfer send/recv
        private const int       DefaultBufferSize       = 8092;

        /// <summary>
        /// Largest number of packets the worker takes from the stream queue per batch; it is also
        /// the low-water mark at or under which QueueCheckThread clears the backlog flag.
        /// </summary>
        private int             maxFrameCount           = 496;
        /// <summary>
        /// High-water mark: once the queue holds more than this many packets the backlog flag is
        /// set. Between 497 and 2400 packets the flag keeps its last value, so a queue that rose to
        /// 2500 stays flagged while it drains through 1000 and clears only at 496 or fewer.
        /// </summary>
        private int             Threshold               = 2400;

        /// <summary>
        /// Single receive buffer reused by every BeginReceive; a new receive is posted only after
        /// OnReceive has returned, so the protocol never sees it overwritten while it is reading
        /// it.
        /// </summary>
        private byte[]          readBuffer;
        private int             readBufferSize          = DefaultBufferSize;
        /// <summary>
        /// Set by Run; the DataSend handler and SendData both use its socket, so Run must come
        /// before any reply or stream packet is sent.
        /// </summary>
        private SessionInfo     remoteSessionInfo       = null;

        /// <summary>
        /// FIFO of pending replies; the entry at index 0 is the one currently being written, and
        /// every access is under a lock on the list itself.
        /// </summary>
        List<SendBufferInfo>                sendBuffers             = new List<SendBufferInfo>();
        /// <summary>
        /// Stream packets waiting for the worker thread, guarded by the collection's SyncRoot.
        /// </summary>
        List<IServerStreamPacketBase>       _streamQueue            = new List<IServerStreamPacketBase>();
        private IServerProtocol             serverProtocol          = null;

        /// <summary>
        /// Shared wait handles: NewItemEvent signals queued packets, PauseEvent wakes a paused
        /// worker and ExitThreadEvent ends the worker.
        /// </summary>
        private SyncEvents       _syncEvent             = new SyncEvents();
        private Thread           _workerSendThread      = null;
        private Thread           _queueCheckThread      = null;
        /// <summary>
        /// Written by the check thread and read by the worker without a lock.
        /// </summary>
        private bool             isQueueExceeded        = false;        // Queue over the threshold
        /// <summary>
        /// Stream id passed to the queue-control calls; the source is throttled only when it is
        /// positive.
        /// </summary>
        private int              _streamSessionID; 

        /// <summary>
        /// Set by StreamStopped and cleared whenever the worker takes a new batch, so a stop
        /// discards only the rest of the batch being sent at that moment, apart from PreView
        /// packets.
        /// </summary>
        private bool             isStop                 = false;
        /// <summary>
        /// While true, the worker blocks before each packet until PauseEvent or the exit event is
        /// signalled.
        /// </summary>
        private bool             isPause                = false;

        /// <summary>
        /// Child session kind parsed from the session name in SessionChange; it decides which
        /// threads start and how backlog is handled.
        /// </summary>
        private IMSPChildSessionType _sessionType;

        #endregion

        #region The Constructors...

        /// <summary>
        /// Constructors.
        /// </summary>
        public SimpleTcpTransporter(IServerProtocol protocol)
        {
            // Handlers are wired here, before Run, so protocol events can fire as soon as the
            // object exists; RemoveSession is the only place they are detached.
            serverProtocol = protocol;

            //registered event on the server data tx/rx..
            serverProtocol.DataSend   += new EventHandler<DataSendEventArgs>(serverProtocol_DataSend);
            serverProtocol.SessionChange  += new EventHandler<SessionChangeEventArgs>(serverProtocol_SessionChange);
            serverProtocol.StreamPacketQueue += new StreamPacketHandler(serverProtocol_StreamPacketQueue);
            serverProtocol.RemoveQueue += new EventHandler(serverProtocol_StreamStopped);
            serverProtocol.PlayPause += new EventHandler(serverProtocol_PlayPause);

            //reset receive-buffer size value, This value should agree on the mobile 
            readBuffer  = new byte[readBufferSize];
        }

        #endregion

        #region Privates...

        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        private void RemoveSession(SessionInfo info)
        {
            // Tears a session down in a fixed order: log, drop it from the session manager, notify
            // the protocol, detach handlers so no further events reach this object, release
            // buffers and queues under their locks, then stop the threads.
            LogWriter.WriteLogEntry(string.Format("RemoveSession# Session {0}, UserName = {1}", info.SessionName, 
                info.Protocol.LoginUser != null?info.Protocol.LoginUser.UserName:""));

            //Clear the session management list
            SessionManager.Remove(info);

            if (serverProtocol != null)
            {
                serverProtocol.OnDisconnected();
            }

            //unregister event on the server data tx/rx
            serverProtocol.DataSend   -= new EventHandler<DataSendEventArgs>(serverProtocol_DataSend);
            serverProtocol.SessionChange  -= new EventHandler<SessionChangeEventArgs>(serverProtocol_SessionChange);
            serverProtocol.StreamPacketQueue -= new StreamPacketHandler(serverProtocol_StreamPacketQueue);
            serverProtocol.RemoveQueue -= new EventHandler(serverProtocol_StreamStopped);
            serverProtocol.PlayPause -= new EventHandler(serverProtocol_PlayPause);

            readBuffer = null;

            //Release the session queue and send, receive buffer..
            lock (sendBuffers)
            {
                sendBuffers.Clear();
            }
            // Clearing under the same locks the producers use keeps a concurrent enqueue or send
            // callback from seeing a list mid-change.
            lock (((ICollection)_streamQueue).SyncRoot)
            {
                _streamQueue.Clear();
            }

            // Threads stop last, so the worker has an empty queue and nothing left to send while
            // it is being joined.
            StopAllThread();
        }

        /// <summary>
        /// Asynchronous callback for receiving data.
        /// </summary>
        private void RecvCallback(
            IAsyncResult ar
            )
        {
            // Completes one asynchronous read and, on success, posts the next, so reads form a
            // chain with one outstanding at a time.
            SessionInfo       sessionInfo = (SessionInfo)ar.AsyncState;
            int read = 0;

            try
            {
                read = sessionInfo.Socket.EndReceive(ar);
                // A zero-byte read means the peer closed the connection.
                if (read <= 0)
                {
                    LogWriter.ErrorWrite("Session# {0} Detected Server Socket disconnect via read.", sessionInfo.ID);

                    RemoveSession(sessionInfo);
					return;
                }

                // Call OnRecv. If false, close the connection..
                if (!serverProtocol.OnReceive(readBuffer, read))
                {
                    RemoveSession(sessionInfo);
					return;
                }

                // Re-armed only after OnReceive, which reads readBuffer, has returned.
                sessionInfo.Socket.BeginReceive(readBuffer, 0, readBufferSize
                    , SocketFlags.None
                    , new AsyncCallback(RecvCallback)
                    , sessionInfo
                    );
             
            }
            catch (SocketException sex)
            {
                // Errors after the server has marked the session shut down are ignored; otherwise
                // the session is removed.
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Socket Error occured when reading data from the client. Error Code is: {1}.", sessionInfo.ID, sex.ErrorCode);

                    RemoveSession(sessionInfo);
                }
            }
            catch (Exception ex)
            {
                // Suppress the exception if the server has shut us down...
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when reading data from the client. The error is: {1}.", sessionInfo.ID, ex);

                    RemoveSession(sessionInfo);
                }
            }
        }

        /// <summary>
        /// Asynchronous callback for sending data.
        /// </summary>
        /// <param name="ar"></param>
        private void SendCallback(
            IAsyncResult ar
            )
        {
            // Runs when a BeginSend completes. EndSend may report a partial write, in which case
            // the rest of the head buffer is sent from SentSize. For example, a 10000-byte reply
            // whose first write returns 6000 gets a new BeginSend at offset 6000 for 4000 bytes.
            SessionInfo sessionInfo = (SessionInfo)ar.AsyncState;
            SendBufferInfo buffer = null;
            // Stays true after a partial write so the same head buffer is resumed; after a full
            // write it tracks whether other replies are waiting.
            bool sendNext = true;

            try
            {
                // If no buffers, exit..
                lock (sendBuffers)
                {
                    if (sendBuffers.Count <= 0)
                        return;

                    buffer = sendBuffers[0];
                }

                // Add amount of data sent to SentSize..
                buffer.SentSize += sessionInfo.Socket.EndSend(ar);

                // If done, remove buffer from list..
                if (buffer.SentSize == buffer.SendSize)
                {
                    lock (sendBuffers)
                    {
                        sendBuffers.RemoveAt(0);
                        sendNext = sendBuffers.Count > 0;
                    } // end lock.

                    // A reply flagged AfterDisconnect is the last one; once all its bytes are out
                    // the session is torn down and no further sends are started.
                    if (buffer.AfterDisconnect)
                    {
                        LogWriter.InfoWrite("Disconnect Session# {0}, UerName = {1}", sessionInfo.ID, sessionInfo.Protocol.LoginUser != null?sessionInfo.Protocol.LoginUser.UserName:"");
                        RemoveSession(sessionInfo);
                        return;
                    }
                }

                // If any more buffers, send them..
                lock (sendBuffers)
                {
                    // If any more buffers, send them..
                    if (sendNext && sendBuffers.Count > 0)
                    {
                        // Posted under the lock so the head entry is stable while it is read;
                        // DataSend starts a send only when its add makes the list one long, so new
                        // replies wait behind the one being written.
                        sessionInfo.Socket.BeginSend(sendBuffers[0].Buffer, sendBuffers[0].SentSize, sendBuffers[0].SendSize - sendBuffers[0].SentSize
                            , SocketFlags.None
                            , new AsyncCallback(SendCallback)
                            , sessionInfo
                            );
                    }
                }
            }
            catch (SocketException sex)
            {
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when writing data to client. Error Code is: {1}", sessionInfo.ID, sex.ErrorCode);
                    RemoveSession(sessionInfo);
                }
            }
            catch (Exception ex)
            {
                // Suppress the exception if the server has shut us down...
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when writing data to client. The error is: {1}", sessionInfo.ID, ex);
                    RemoveSession(sessionInfo);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void StartSendThread()
        {
            // Creates the worker at most once; later calls do nothing while the field is set. It
            // is named after the protocol's session id and is a background thread, so it does not
            // keep the process alive.
            if (_workerSendThread == null)
            {
                _workerSendThread = new Thread(WorkSendThread);
                _workerSendThread.Priority = ThreadPriority.BelowNormal;
                _workerSendThread.IsBackground = true;
                _workerSendThread.Name = serverProtocol.SessionID.ToString();
                _workerSendThread.Start();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void StartCheckThread()
        {
            // Creates the queue monitor at most once; it runs at lowest priority because it only
            // samples the queue length.
            if (_queueCheckThread == null)
            {
                _queueCheckThread = new Thread(QueueCheckThread);
                _queueCheckThread.Priority = ThreadPriority.Lowest;
                _queueCheckThread.IsBackground = true;
                _queueCheckThread.Name = "Search Control Thread";
                _queueCheckThread.Start();
            }
        }
  
        /// <summary>
        /// 
        /// </summary>
        private void StopAllThread()
        {
            // Signals the worker to exit, waits up to ten seconds, then aborts it. The monitor
            // gets no separate signal here and is joined for one second before being aborted.
            // Exceptions from Join or Abort are logged as warnings, and the fields are cleared
            // either way, so a later start call creates fresh threads.
            if (_workerSendThread != null)
            {
                // Close thread...
                _syncEvent.ExitThreadEvent.Set();

                try
                {
                    if (!_workerSendThread.Join(10000))
                    {
                        _workerSendThread.Abort();
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
                finally
                {
                    _workerSendThread = null;
                }
            }

            if (_queueCheckThread != null)
            {
                try
                {
                    if (!_queueCheckThread.Join(1000))
                    {
                        _queueCheckThread.Abort();
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
                finally
                {
                    _queueCheckThread = null;
                }
            }

            LogWriter.InfoWrite("SimpleTcpTransporter StopSendThread");
        }

        /// <summary>
        /// 
        /// </summary>
        private void QueueCheckThread()
        {
            // Records that this thread asked the source to stop, so the stop call is made once per
            // overflow and the resume call only follows a stop.
            bool isStopSearch = false;

            // Wait for something to do. Send or exit event
            while (WaitHandle.WaitAny(_syncEvent.EventArray) != 1)
            {
                // Sampling is limited to about once a second while the wait keeps returning.
                Thread.Sleep(1000);

                if (_streamQueue.Count > Threshold)
                {
                    isQueueExceeded = true;

                    // Only playback sessions with a positive stream id throttle the source; live
                    // sessions rely on the worker dropping frames.
                    if (_sessionType == IMSPChildSessionType.PlayBackSession && _streamSessionID > 0 && !isStopSearch)
                    {
                        OpenAPIServiceManager.Instance.StopUsedbyQueueControl(_streamSessionID);
                        isStopSearch = true;
                    }
                }
                else if (_streamQueue.Count <= maxFrameCount)
                {
                    isQueueExceeded = false;

                    if (_sessionType == IMSPChildSessionType.PlayBackSession && _streamSessionID > 0)
                    {
                        if (isStopSearch)
                        {
                            OpenAPIServiceManager.Instance.PlayForwardUsedbyQueueControl(_streamSessionID);
                            isStopSearch = false;
                        }
                    }
                }
            }
        }

  
        /// <summary>
        /// 
        /// </summary>
        private void WorkSendThread()
        {
            // Drains the stream queue in batches of up to maxFrameCount. Each batch is taken and
            // removed under the lock and then sent without it, so producers can keep queuing
            // during slow sends. For example, 1000 queued packets go out as batches of 496, 496
            // and 8.
            while (WaitHandle.WaitAny(_syncEvent.EventArray) != 1)
            {
                while (_streamQueue.Count > 0)
                {
                    #region Thread Running....

                    // Tracks whether the last I-frame went out. Frames after an I-frame whose
                    // SendData returned -1 are skipped until the next I-frame succeeds. It starts
                    // true for each batch.
                    bool isSend = true;
                    IEnumerable enumerator;
                    // Process data..
                    lock (((ICollection)_streamQueue).SyncRoot)
                    {
                        int count = Math.Min(_streamQueue.Count, maxFrameCount);
                        enumerator = _streamQueue.GetRange(0, count);
                        _streamQueue.RemoveRange(0, count);
                        isStop = false;
                    }//by end lock object.....

                    foreach (IServerStreamPacketBase dataPacket in enumerator)
                    {
                        // Pause is checked before every packet; if the exit event ends the wait,
                        // the thread returns from inside the pause.
                        if (isPause)
                        {
                            if (WaitHandle.WaitAny(new WaitHandle[] { _syncEvent.PauseEvent, _syncEvent.ExitThreadEvent }) == 1)
                                return;
                        }

                        // After a stream stop, the rest of the batch is discarded except PreView
                        // packets; the flag is cleared so the next batch is sent normally.
                        if(isStop && dataPacket.PacketType != PacketType.PreView)
                        {
                            isStop = false;
                            break;
                        }

                        if(isQueueExceeded)
                        {
                            // Under backlog a live session drops the rest of the batch, and those
                            // packets are already gone from the queue.
                            if (_sessionType == IMSPChildSessionType.LiveSession)
                            {
                                break;
                            }
                            else if (_sessionType == IMSPChildSessionType.PlayBackSession)
                            {
                                // Send I-Frmae
                                if (dataPacket.IsIFrame)
                                {
                                    // A playback session under backlog keeps the same I-frame
                                    // gating as normal operation.
                                    if (SendData(dataPacket.ToBytes()) == -1)
                                    {
                                        isSend = false;
                                    }
                                    else
                                    {
                                        isSend = true;
                                    }
                                }
                                else
                                {
                                    if(isSend)
                                    {
                                        SendData(dataPacket.ToBytes());
                                    }
                                }
                            }
                            else
                            {
                                // Under backlog, session types other than live and playback, such
                                // as Task, still send every packet.
                                SendData(dataPacket.ToBytes());
                            }
                        }
                        else
                        {
                            // Without backlog, Task sessions send every packet, while other types
                            // gate frames on the last I-frame.
                            if (_sessionType == IMSPChildSessionType.Task)
                            {
                                SendData(dataPacket.ToBytes());
                            }
                            else if (dataPacket.IsIFrame)
                            {
                                if (SendData(dataPacket.ToBytes()) == -1)
                                {
                                    isSend = false;
                                }
                                else
                                {
                                    isSend = true;
                                }
                            }
                            else
                            {
                                if (isSend)
                                {
                                    SendData(dataPacket.ToBytes());
                                }
                            }
                        }
                    }
                    #endregion
                }

                // The event is reset under the queue lock and only while the queue is empty, so a
                // packet queued meanwhile sets it again. It stays set while packets are drained,
                // so the monitor thread keeps checking the queue. The outer wait resumes on a new
                // packet or on the exit event.
                lock (((ICollection)_streamQueue).SyncRoot)
                {
                    if (_streamQueue.Count == 0)
                        _syncEvent.NewItemEvent.Reset();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        private int SendPacket(IServerStreamPacketBase packet)
        {
            // Serialises a packet and sends it on the same blocking path the worker uses.
            return SendData(packet.ToBytes());
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int SendData(byte[] data)
        {
            // Blocking send of a whole array. It returns 0 when every byte has gone out and -1
            // when a socket error outlasts its retries. It returns the count sent so far if the
            // transporter is disposed or the socket is gone mid-way; the worker only compares the
            // result with -1.
            int totalCount = data.Length;
            int sentBytes = 0;
            // Retry budgets last for the whole call. The test runs before the decrement, so 25
            // allows 26 waits of 100 ms (about 2.6 s) for a busy send buffer, and 3 allows four 50
            // ms waits after a timeout.
            int sendTryCount = 25;
            int reTryCount   = 3;

            SocketError errorCode = SocketError.SocketError;
            string errorMessage;

            try
            {
                while (sentBytes < totalCount)
                {
                    // Sending stops early, returning the byte count, when the transporter is
                    // disposed or the socket is gone.
                    if (Disposed || remoteSessionInfo.Socket == null)
                        return sentBytes;

                    // Send may write fewer bytes than asked; the offset and length advance by what
                    // it reported, so the loop resumes where it stopped.
                    sentBytes += remoteSessionInfo.Socket.Send(data, sentBytes, totalCount - sentBytes, SocketFlags.None, out errorCode);
                    if (errorCode == SocketError.Success)
                        continue;

                    if (errorCode == SocketError.WouldBlock || errorCode == SocketError.IOPending || errorCode == SocketError.NoBufferSpaceAvailable ||
                        errorCode == SocketError.TryAgain)
                    {
                        if (sendTryCount-- >= 0)
                        {
                            Thread.Sleep(100);
                            continue;
                        }
                    }
                    else if (errorCode == SocketError.TimedOut)
                    {
                        // 잠시 기다렸다가 재 수행 해본다.
                        if (reTryCount-- >= 0)
                        {
                            Thread.Sleep(50);
                            continue;
                        }
                    }

                    // error 발생
                    return -1;
                } // end while
            }
            catch (Exception ex)
            {
                errorMessage = "Exception occured in RtpClient.SendData: " + ex.Message 
                    + ". SocketError = " + errorCode + "\"";

                if (ex is SocketException)
                    errorMessage += ", ErrorCode = " + (ex as SocketException).ErrorCode + "\"";
            }

			// Reached when the loop completes and also after a caught exception.
			return 0;
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sessionInfo"></param>
        public void Run(SessionInfo sessionInfo)
        {
            // Starts the receive chain; a failure here is handled as in RecvCallback, removing the
            // session unless it was already shut down.
            try
            {
                // Stored before the first receive, so replies the protocol sends while handling
                // that data have a socket.
                remoteSessionInfo = sessionInfo;

                sessionInfo.Socket.BeginReceive(readBuffer, 0, readBufferSize
                    , SocketFlags.None
                    , new AsyncCallback(RecvCallback)
                    , sessionInfo
                    );

            }
            catch (SocketException sex)
            {
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Socket Error occured when start reading data from the client. Error Code is: {1}.", 
                        sessionInfo.ID, sex.ErrorCode);

                    RemoveSession(sessionInfo);
                }
            }
            catch (Exception ex)
            {
                // Suppress the exception if the server has shut us down...
                if (!sessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when start reading data from the client. The error is: {1}.",
                        sessionInfo.ID, ex);

                    RemoveSession(sessionInfo);
                }
            }
        }

        #endregion

        #region Event Handlers...

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serverProtocol_DataSend(object sender, DataSendEventArgs e)
        {
            // Queues a reply from the protocol. Failures are logged unless the session is shut
            // down, then rethrown to the code that raised the event.
            try
            {
	            bool startSend;
	            lock (sendBuffers)
	            {
	                sendBuffers.Add(new SendBufferInfo(e.Buffer, e.Size, e.AfterDisconnect));
	                startSend = sendBuffers.Count == 1;
	            }
                // BeginSend starts only when no earlier reply is pending; otherwise SendCallback
                // sends this reply after the ones queued before it.
                if (startSend)
                remoteSessionInfo.Socket.BeginSend(e.Buffer, 0, e.Size
                       , SocketFlags.None
                       , new AsyncCallback(SendCallback)
                       , remoteSessionInfo
                       );
            }
            catch (SocketException sex)
            {
                if (!remoteSessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when writing data to client. Error Code is: {1}", remoteSessionInfo.ID, sex.ErrorCode);
                }

                throw sex;
            }
            catch (Exception ex)
            {
                // Suppress the exception if the server has shut us down...
                if (!remoteSessionInfo.IsShutdown)
                {
                    LogWriter.ErrorWrite("Session# {0} Error occured when writing data to client. The error is: {1}", remoteSessionInfo.ID, ex);
                }
                throw ex;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="streamPacket"></param>
        private void serverProtocol_StreamPacketQueue(IServerStreamPacketBase streamPacket)
        {
            // Adding and signalling under the same lock the worker holds when it resets the event
            // means a packet never sits in the queue with the event cleared.
            lock (((ICollection)_streamQueue).SyncRoot)
            {
                _streamQueue.Add(streamPacket);
                _syncEvent.NewItemEvent.Set();
            }//by end lock object.....
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serverProtocol_StreamStopped(object sender, EventArgs e)
        {
            // Empties the queue and marks a stop for the batch in flight. The pause is lifted and
            // PauseEvent set, so a worker blocked while paused wakes and discards that batch
            // instead of waiting.
            if (_streamQueue.Count >= 0)
            {
                lock (((ICollection)_streamQueue).SyncRoot)
                {
                    _streamQueue.Clear();
                    isStop = true;

                    // threadstop wake up...조심..
                    isPause = false;    
                    _syncEvent.PauseEvent.Set();

                }//by end lock object.....
            }                
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serverProtocol_PlayPause(object sender, EventArgs e)
        {
            // The pause state arrives in the sender argument: true pauses, and false or a null
            // sender resumes. Pausing only sets the flag; the worker blocks at its next packet.
            bool isPauseMode = Convert.ToBoolean(sender);
            if(isPauseMode)
            {
                isPause = true;
            }
            else
            {
                isPause = false;
                _syncEvent.PauseEvent.Set();    // threadstop wake up...
            }

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serverProtocol_SessionChange(object sender, SessionChangeEventArgs e)
        {
            // Binds this child connection to its parent session and starts threads for its type.
            // The parent id must be a non-empty GUID of a session the SessionManager knows;
            // otherwise an exception is logged and rethrown to the event raiser.
            try
            {
                //Make sure grouping information has been entered before sessionid..
                Guid parentSessionID = new Guid(e.ParentSessionID);
                if (parentSessionID == Guid.Empty)
                    throw new Exception("The session id of parent is invalid.");

                remoteSessionInfo.ParentSessionID = parentSessionID;
                remoteSessionInfo.SessionName = e.SessionName;


                #region 세션 체크
                //parent session check
                SessionInfo info = SessionManager.FindSession(parentSessionID);

                if (info == null)
                    throw new AuthenticationException(string.Format ("Can't find parent session {0}",parentSessionID));

                remoteSessionInfo.Protocol.Parent = info.Protocol;
                #endregion

                _streamSessionID = e.StreamSessionID;
                // SessionName must spell an IMSPChildSessionType member; Enum.Parse throws
                // otherwise, and that lands in the catch below.
                _sessionType     = (IMSPChildSessionType)Enum.Parse(typeof(IMSPChildSessionType), e.SessionName);

                // PlayBackSession and LiveSession get both the worker and the queue monitor, Task
                // gets only the worker, and any other type gets no threads, so its stream packets
                // stay queued.
                if (_sessionType == IMSPChildSessionType.PlayBackSession || _sessionType == IMSPChildSessionType.LiveSession || _sessionType == IMSPChildSessionType.Task)
                {
                    StartSendThread();

                    if(_sessionType != IMSPChildSessionType.Task)
                    {
                        StartCheckThread();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Session# {0} Error occured when change session information. The error is: {1}", remoteSessionInfo.ID, ex);

                throw ex;
            }
        }

        #endregion

        #region IDisposable Members...

        public void Dispose()
        {
            // Only stops the threads; session removal and handler detachment happen in
            // RemoveSession.
            StopAllThread();
        }

        #endregion
    }

    /// <summary>
    /// 
    /// </summary>
    public class SendBufferInfo
    {
        /// <summary>
        /// Progress record for one reply: the buffer, how many of its bytes to send, how many have
        /// gone out so far, and whether to close the session afterwards.
        /// </summary>
        private byte[] sendBuffer;
        private int sendSize;
        private int sentSize;
        private bool afterDisconnect;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="size"></param>
        /// <param name="disconnect"></param>
        public SendBufferInfo(byte[] buf, int size, bool disconnect)
        {
            sendBuffer = buf;
            // SendSize can be less than the buffer length, and only the first SendSize bytes are
            // written.
            sendSize = size;
            afterDisconnect = disconnect;
        }

        /// <summary>
        /// 
        /// </summary>
        public byte[] Buffer
        {
            get { return sendBuffer; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int SendSize
        {
            get { return sendSize; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int SentSize
        {
            get { return sentSize; }
            // Advanced by SendCallback after each completed write; the reply is done when this
            // equals SendSize.
            set { sentSize = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AfterDisconnect
        {
            // Set on a session's final reply; SendCallback removes the session once this buffer is
            // fully sent.
            get { return afterDisconnect; }
        }

    }
}
