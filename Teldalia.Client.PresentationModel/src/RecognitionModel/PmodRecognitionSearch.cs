/*
 * Runs recognition log searches and collects the streamed results into a sortable, bindable list.
 * A search raises StartLogSearch, empties the list and asks the connection's event service to
 * start, keeping the returned id so StopLogSearch can cancel that same search. Results then arrive
 * through the connection's LogSearchResult event, possibly in several batches. Each row becomes a
 * RecognitionSearchLog appended to the list, and LogSearchResultEvent fires once a batch reports
 * the search finished. Dispose detaches the handler the constructor subscribes.
 */
#region

using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionSearch : PmodRecognitionBase
    {
        /// <summary>
        /// Id from the event service for the latest search, and 0 until one starts; each new search
        /// overwrites it, so StopLogSearch targets only the latest search.
        /// </summary>
        private int searchID;

        private readonly SortedBindingList<RecognitionSearchLog> recognitionLogList =
            new SortedBindingList<RecognitionSearchLog>();

        public PmodRecognitionSearch(Teldalia.Client.Shared.Interfaces.IClientMainPM model)
            : base(model)
        {
            this.Connection.LogSearchResult += this.Connection_LogSearchResult;
        }

        public RecognitionSearchLog SelectedData { get; set; }
        public SortedBindingList<RecognitionSearchLog> RecognitionLogList
        {
            get { return this.recognitionLogList; }
        }

        public void RecognitionSearch(RecognitionSearchCriteria recognitionLogcriteria)
        {
            this.OnStartLogSearch();
            // The list is cleared before the service call so rows of the new search are numbered
            // from 1, because NumberIndex comes from the list count.
            this.recognitionLogList.Clear();
            this.searchID = this.Connection.EventService.StartRecognitionLogSearch(recognitionLogcriteria);
        }

        /// <summary>
        /// Compares the text after the last backslash with device names, ordinal and
        /// case-sensitive. "Site\Cam01" gives "Cam01"; without a backslash LastIndexOf returns -1
        /// and the whole name is used. The last matching device wins, and no match returns 0.
        /// </summary>
        public int GetCameraID(string cameraName)
        {
            int cameraID = 0;
            string compareName;
            foreach (Device device in this.DataModel.Devices)
            {
                compareName = cameraName.Substring(cameraName.LastIndexOf(@"\", StringComparison.Ordinal) + 1);
                if (device.DeviceName == compareName)
                {
                    cameraID = device.Camera.CameraID;
                }
            }
            
            return cameraID;
        }

        /// <summary>
        /// Limits the search to the current user and to totalCount results in the local time zone;
        /// other criteria keep their defaults.
        /// </summary>
        public void RecentLogSearch(int totalCount)
        {
            var recognitionLogcriteria = new RecognitionSearchCriteria();
            recognitionLogcriteria.TimeZone = System.TimeZoneInfo.Local.Id;
            recognitionLogcriteria.MaxResultCount = totalCount;
            recognitionLogcriteria.UserIDs = new[] { this.Connection.User.UserID };

            this.RecognitionSearch(recognitionLogcriteria);
        }

        public void StopLogSearch()
        {
            this.Connection.EventService.StopLogSearch(this.searchID);
        }

        public void Dispose()
        {
            this.Connection.LogSearchResult -= this.Connection_LogSearchResult;
        }

        #region NotifyProperty

        public event EventHandler LogSearchResultEvent;

        public void OnLogSearchResultEvent()
        {
            if (this.LogSearchResultEvent != null)
            {
                this.LogSearchResultEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler StartLogSearch;

        private void OnStartLogSearch()
        {
            if (this.StartLogSearch != null)
            {
                this.StartLogSearch(this, EventArgs.Empty);
            }
        }

        public event EventHandler ChangedSelectedData;

        private void OnChangedSelectedData()
        {
            if (this.ChangedSelectedData != null)
            {
                this.ChangedSelectedData(this, EventArgs.Empty);
            }
        }

        #endregion

        #region eventHandler

        /// <summary>
        /// Fields are read by RecognitionSearchLogType member names; NumberIndex is the running
        /// position, so with 3 rows already listed the next row gets 4.
        /// </summary>
        private void Connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            // A failing row is logged and ends this batch, while rows already added stay in the
            // list.
            try
            {
                if (e.DataSet != null)
                {
                    List<Dictionary<string, object>> dataSet = e.DataSet;
                    foreach (Dictionary<string, object> data in dataSet)
                    {
                        var recognitionLog = new RecognitionSearchLog();
                        recognitionLog.LoadData(this.Connection);
                        recognitionLog.NumberIndex = recognitionLogList.Count + 1;
                        recognitionLog.RecognitionID =
                            Convert.ToInt32(data[RecognitionSearchLog.RecognitionSearchLogType.RecognitionID.ToString()])
                            ;
                        recognitionLog.CameraID =
                            Convert.ToInt32(data[RecognitionSearchLog.RecognitionSearchLogType.CameraID.ToString()]);
                        recognitionLog.UserID =
                            Convert.ToInt32(data[RecognitionSearchLog.RecognitionSearchLogType.UserID.ToString()]);
                        // ToLocalTime treats values of unspecified kind as UTC when converting.
                        recognitionLog.RecognitionStartDateTime =
                            Convert.ToDateTime(
                                data[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStartDateTime.ToString()])
                                .
                                ToLocalTime();
                        recognitionLog.RecognitionEndDateTime =
                            Convert.ToDateTime(
                                data[RecognitionSearchLog.RecognitionSearchLogType.RecognitionEndDateTime.ToString()]).
                                ToLocalTime();
                        recognitionLog.RegistrationNumber =
                            Convert.ToString(
                                data[RecognitionSearchLog.RecognitionSearchLogType.RegistrationNumber.ToString()]);
                        recognitionLog.RecognitionStatesID =
                            Convert.ToInt32(data[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStatesID.ToString()]);
                        this.recognitionLogList.Add(recognitionLog);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }

            // This check sits outside the try, so completion is still signalled after a conversion
            // failure.
            if (e.IsFinished)
            {
                this.OnLogSearchResultEvent();
            }
        }

        #endregion
    }
}
