/*
 * Runs a recognition log search through the connection's event service and turns each returned row
 * into a RecognitionSearchLog in a shared list. It signals listeners once the search reports it is
 * finished. RecognitionSearch clears the list and remembers the ID the service returns.
 * Connection_LogSearchResult, subscribed in the constructor, accepts only batches carrying that ID
 * and appends their rows. On the finished batch it can drop rows whose CarNumber occurs only once,
 * then raises LogSearchResultEvent. StopLogSearch and EnableLogSearchEvent act on the same
 * connection and ID, so a caller starts a search before stopping it and reads the list after the
 * event fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.HelperClass;

namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
    public class PmodRecognitionAdminToolCreateFiles : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Every property here reaches the connection through the parent model, so a null parent
        /// throws. The other getters also dereference Connection and DataModel without a null
        /// check.
        /// </summary>
        public BRANELORConnection Connection { get { return adminToolModel.Connection; } }
        public DataModel DataModel { get { return Connection.Data as DataModel; } }
        public User CurrentUser { get { return Connection.User; } }
        public VideoManager VideoManager { get { return Connection.VideoManager as VideoManager; } }
        public SystemSettingsManager SystemSettings { get { return DataModel.SystemSettings; } }
        public RecognitionAdminToolConfiguration Configuration { get { return adminToolModel.Configuration; } }

        private SortedBindingList<RecognitionSearchLog> _recognitionLogList = new SortedBindingList<RecognitionSearchLog>();
        public SortedBindingList<RecognitionSearchLog> RecognitionLogList { get { return _recognitionLogList; } }

        /// <summary>
        /// ID of the search this model last started. It stays 0 until RecognitionSearch gets one
        /// from the service, and incoming batches with any other ID are ignored.
        /// </summary>
        private int searchID = 0;
        /// <summary>
        /// Read only when the finished batch arrives, so the flag from the latest RecognitionSearch
        /// call decides whether the result is pruned.
        /// </summary>
        private bool _duplicationSearch = false;
        public bool DuplicationSearch { get { return _duplicationSearch; } }

        private PmodRecognitionAdminTool adminToolModel = null;
        public PmodRecognitionAdminTool RecognitionAdminToolModel { get { return adminToolModel; } }
        #endregion Properties

        private Dictionary<string, int> _duplicationList = new Dictionary<string, int>();
        public PmodRecognitionAdminToolCreateFiles(PmodRecognitionAdminTool pmod)
        {
            adminToolModel = pmod;
            // The handler is attached only if a connection exists at construction. Without one, no
            // results reach this model until EnableLogSearchEvent(true) is called while a
            // connection is present.
            if (Connection != null)
            {
                Connection.LogSearchResult += (Connection_LogSearchResult);
            }
        }

        public void RecognitionSearch(RecognitionSearchCriteria recognitionLogcriteria,bool isDuplicationSearch)
        {
            if (Connection == null)
            {
                return;
            }
            // Clearing before starting drops the previous search's rows. Batches of that search
            // still in flight are then rejected, because searchID is replaced below.
            _recognitionLogList.Clear();
            _duplicationList.Clear();
            _duplicationSearch = isDuplicationSearch;

            searchID = Connection.EventService.StartRecognitionLogSearch(recognitionLogcriteria);
        }

        public void StopLogSearch()
        {
            if (Connection == null)
            {
                return;
            }
            Connection.EventService.StopLogSearch(searchID);
        }

        public void EnableLogSearchEvent(bool isEnable)
        {
            if (Connection == null)
            {
                return;
            }
            if (isEnable)
            {
                // Removing first keeps a single subscription. Removing an absent handler does
                // nothing, so calling this with true twice still delivers each batch once.
                Connection.LogSearchResult -= (Connection_LogSearchResult);
                Connection.LogSearchResult += (Connection_LogSearchResult);
            }
            else
            {
                Connection.LogSearchResult -= (Connection_LogSearchResult);
            }
        }

        #region Events

        public event EventHandler LogSearchResultEvent;
        public void OnLogSearchResultEvent()
        {
            if (LogSearchResultEvent != null)
                LogSearchResultEvent(this, EventArgs.Empty);
        }


        //! If the result is from a event search we asume its from us and show the result in the UI
        private void Connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            try
            {
                // This return leaves the whole method, so batches from other searches neither add
                // rows nor raise the finished event.
                if (e.ID != searchID)
                {
                    return;
                }
                if (e.DataSet != null)
                {
                    foreach (Dictionary<string, object> d in e.DataSet)
                    {
                        RecognitionSearchLog eventLog = new RecognitionSearchLog();
                        // NumberIndex is 1-based and follows arrival order across batches; after a
                        // first batch of three rows, the second batch starts at 4.
                        eventLog.NumberIndex = _recognitionLogList.Count+1;
                        eventLog.LoadData(Connection);
                        eventLog.RecognitionID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionID.ToString()]);
                        eventLog.CameraID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.CameraID.ToString()]);
                        eventLog.UserID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.UserID.ToString()]);
                        // ToLocalTime treats values of unspecified kind as UTC, so stored times
                        // come out in the client's local time zone.
                        eventLog.RecognitionStartDateTime = Convert.ToDateTime(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStartDateTime.ToString()]).ToLocalTime();
                        eventLog.RecognitionEndDateTime = Convert.ToDateTime(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionEndDateTime.ToString()]).ToLocalTime();
                        eventLog.RegistrationNumber = Convert.ToString(d[RecognitionSearchLog.RecognitionSearchLogType.RegistrationNumber.ToString()]);
                        eventLog.RecognitionStatesID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStatesID.ToString()]);
                        
                        _recognitionLogList.Add(eventLog);
                    }
                }
            }
            catch (Exception exc)
            {
                // A missing key or unconvertible value ends the rest of this batch, but rows added
                // before it stay in the list. The finished check below sits outside the try, so
                // the event still fires.
                LogWriter.WriteLogEntry(exc, LogType.FILE);
            }
            if (e.IsFinished)
            {
                if (_duplicationSearch)
                {
                    // Rows to drop are collected first and removed afterwards so the nested scan
                    // runs over an unchanged list.
                    List<RecognitionSearchLog> deletedList = new List<RecognitionSearchLog>();
                    for (int i = 0; i < _recognitionLogList.Count; i++)
                    {
                        bool sameNumber = false;
                        for (int j = 0; j < _recognitionLogList.Count; j++)
                        {
                            // Every pair is compared, so the cost grows with the square of the row
                            // count. For CarNumbers A, B, A, C both A rows are kept and B and C
                            // are dropped.
                            if (i != j && _recognitionLogList[i].CarNumber == _recognitionLogList[j].CarNumber)
                            {
                                sameNumber = true;
                            }
                        }

                        if (!sameNumber)
                        {
                            deletedList.Add(_recognitionLogList[i]);
                        }
                    }

                    // Kept rows are not renumbered, so in the example above the two A rows keep
                    // NumberIndex 1 and 3.
                    foreach (RecognitionSearchLog d in deletedList)
                    {
                        _recognitionLogList.Remove(d);
                    }
                }
                // Raised once per search, after any pruning, so listeners see the final list.
                OnLogSearchResultEvent();
            }
        }

        #region INotifyPropertyChanged Members

        //! Event handler used for property changes
        public event PropertyChangedEventHandler PropertyChanged;

        /*! Method that invokes the PropertyChanged event handle.
		*	\param sender The PMOD sending the event
		*   \param e The EventArgs telling which property has been changed
		*/
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, e);
            }
        }
        #endregion


        #region User Events
        #endregion User Events
        #endregion Events
    }
}
