/*
 * Declares playback control over search sessions identified by integer IDs. A session is opened,
 * then driven by forward or backward play, frame steps, skips, and seeks by time, time range or
 * event, with speed and option setters, and is finally stopped. Most operations form overload
 * chains, each adding one parameter such as a limit time, an audio device, a command group or a
 * cancel flag. It also starts record and image lookups by device and time span, and exposes the
 * search camera handler, the record status source and a record-data finish event.
 */
using System;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ISearchStreamHandler : IStreamHandler
    {       
        /// <summary>
        /// Returns an integer command group ID, the same kind of value that the commandGroupID
        /// parameters of SeekTimeRange accept.
        /// </summary>
        int GetNextCommandGroupID();
        ICameraHandler SearchCameraHandler { get; }

        /// <summary>
        /// Returns an integer session ID. The overloads below add an existing session ID, a flag
        /// for loading the first frame when video starts, and a file system ID.
        /// </summary>
        int OpenSessionForSearch();
        
        int OpenSessionForSearch(int sessionID);
        
        int OpenSessionForSearch(int sessionID, bool loadFirstFrameWhenStartVideo);
        
        int OpenSessionForSearch(int sessionID, bool loadFirstFrameWhenStartVideo, int fileSystemID);


        void PlayForward(int sessionID);
        
        /// <summary>
        /// The limitTime overloads give forward or backward play a time bound.
        /// </summary>
        void PlayForward(int sessionID, DateTime limitTime);
        
        void PlayForward(int sessionID, Device audioDevice);
        
        void PlayForward(int sessionID, DateTime limitTime, Device audioDevice);


        void StopPlay(int sessionID);



        void PlayBackward(int sessionID);
        
        void PlayBackward(int sessionID, DateTime limitTime);


        void NextFrame(int sessionID);

        void PreviousFrame(int sessionID);


        /// <summary>
        /// Skips skipCount steps of the given SkipMode. This overload adds a target time, toTime.
        /// </summary>
        void Skip(int sessionID, int skipCount, SkipMode skipMode, DateTime toTime);        

        void Skip(int sessionID, int skipCount, SkipMode skipMode);



        /// <summary>
        /// Seeks to an event identified by device, event time, event type and event device,
        /// searched within timeFrom to timeTo. The SeekEventPosition and SeekOption arguments steer
        /// the seek, and an int is returned.
        /// </summary>
        int SeekEvent(int sessionID, int deviceID, DateTime eventTime, DateTime timeFrom, DateTime timeTo, EventTypeEnum eventType, int eventDeviceID, SeekEventPosition seekEventPosition, SeekOption seekEventOption);

        int SeekTime(int sessionID, DateTime time, bool isSeekForward, bool cancelPrevious);
        
        int SeekTime(int sessionID, DateTime time, bool isSeekForward);
        
        /// <summary>
        /// Adds an integer timeout to the seek; this interface does not state its unit.
        /// </summary>
        int SeekTime(int sessionID, DateTime tiem, bool isSeekForward, bool cancelPrevious, int seekTimeOut);
                
        int SeekTimeRange(int sessionID, DateTime startTime, DateTime endTime);

        int SeekTimeRange(int sessionID, DateTime startTime, DateTime endTime, SeekOption seekOption);

        int SeekTimeRange(int sessionID, int commandGroupID, DateTime startTime, DateTime endTime, SeekOption seekOption, bool cancelPrevious);

        int SeekTimeRange(int sessionID, int commandGroupID, DateTime startTime, DateTime endTime, SeekOption seekOption);


        void SetSpeed(int sessionID, int percent);


        void SetBackupSession(int sessionID, bool isSet);
  
        /// <summary>
        /// Thresholds are a dictionary from an int key to a byte level and apply to one session.
        /// </summary>
        void SetMotionThresholds(int sessionID, System.Collections.Generic.Dictionary<int, byte> thresholds);    

        RecordStatusDataSource StatusDataSource { get; }

        int FindRecordData(int deviceID, DateTime startTime, DateTime endTime);
        
        /// <summary>
        /// Like FindRecordData, but also takes a PictureType to choose which images to look up.
        /// </summary>
        int FindImageData(int deviceID, DateTime startTime, DateTime endTime, PictureType type);

        int ReadyExport(int serverID, Guid exportTaskID);

        event RecordDataEventHandler FindRecordDataFinished;
    }
}
