/*
 * Runs a recognition log search through the connection's event service and fills a shared list
 * with one RecognitionSearchLog per returned row. It raises LogSearchResultEvent when the service
 * reports the search finished. RecognitionSearch clears the list and stores the returned search
 * ID, and the handler subscribed in the constructor accepts only batches with that ID.
 * DeleteRecognition removes a single row from the list afterwards. The finished result is passed
 * on as received, with no filtering.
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
    public class PmodRecognitionAdminToolNewCreateFiles : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Each getter dereferences the one before it without a null check, so they throw when the
        /// parent or its connection is missing.
        /// </summary>
        public BRANELORConnection Connection { get { return _adminToolModel.Connection; } }
        public DataModel DataModel { get { return Connection.Data as DataModel; } }
        public User CurrentUser { get { return Connection.User; } }
        public VideoManager VideoManager { get { return Connection.VideoManager as VideoManager; } }
        public SystemSettingsManager SystemSettings { get { return DataModel.SystemSettings; } }
        public RecognitionAdminToolConfiguration Configuration { get { return _adminToolModel.Configuration; } }

        private SortedBindingList<RecognitionSearchLog> _recognitionLogList = new SortedBindingList<RecognitionSearchLog>();
        public SortedBindingList<RecognitionSearchLog> RecognitionLogList { get { return _recognitionLogList; } }

        /// <summary>
        /// Zero until the first search starts, so StopLogSearch called before that passes 0 to the
        /// service.
        /// </summary>
        private int _searchID = 0;

        private PmodRecognitionAdminTool _adminToolModel = null;
        public PmodRecognitionAdminTool RecognitionAdminToolModel { get { return _adminToolModel; } }
        #endregion Properties

        public PmodRecognitionAdminToolNewCreateFiles(PmodRecognitionAdminTool pmod)
        {
            _adminToolModel = pmod;
            // The handler is attached only here, so a model built while the connection is null
            // never receives results.
            if (Connection != null)
            {
                Connection.LogSearchResult += Connection_LogSearchResult;
            }
        }

        public void RecognitionSearch(RecognitionSearchCriteria recognitionLogcriteria, bool isDuplicationSearch)
        {
            if (Connection == null)
            {
                return;
            }
            _recognitionLogList.Clear();
            // Replacing the ID makes the handler reject late batches from the previous search,
            // whose rows were just cleared.
            _searchID = Connection.EventService.StartRecognitionLogSearch(recognitionLogcriteria);
        }

        public void StopLogSearch()
        {
            if (Connection == null)
            {
                return;
            }
            Connection.EventService.StopLogSearch(_searchID);
        }
        public void DeleteRecognition(int recognitionID)
        {
            // Removes at most one row, the first whose RecognitionID matches; an ID not in the
            // list leaves it unchanged. Remaining rows keep their NumberIndex, so gaps can appear.
            foreach (RecognitionSearchLog l in RecognitionLogList)
            {
                if (recognitionID == l.RecognitionID)
                {
                    RecognitionLogList.Remove(l);
                    // Leaving the loop right away keeps the enumeration from continuing over a
                    // list that was just changed.
                    break;
                }
            }
        }


        #region Event
        private void Connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            try
            {
                // Returning here also skips the finished check, so another search's completion
                // never raises this model's event.
                if (e.ID != _searchID)
                {
                    return;
                }
                if (e.DataSet != null)
                {
                    foreach (Dictionary<string, object> d in e.DataSet)
                    {
                        RecognitionSearchLog eventLog = new RecognitionSearchLog();
                        // Numbering is 1-based across batches and is taken from the list size
                        // before the row is added.
                        eventLog.NumberIndex = _recognitionLogList.Count + 1;
                        eventLog.LoadData(Connection);
                        eventLog.RecognitionID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionID.ToString()]);
                        eventLog.CameraID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.CameraID.ToString()]);
                        eventLog.UserID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.UserID.ToString()]);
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
                // A bad row ends the batch but keeps the rows already added. The finished check
                // below still runs, so the event can fire with a partial list.
                LogWriter.WriteLogEntry(exc, LogType.FILE);
            }
            if (e.IsFinished)
            {
                OnLogSearchResultEvent();
            }
        }

        public event EventHandler LogSearchResultEvent;
        public void OnLogSearchResultEvent()
        {
            if (LogSearchResultEvent != null)
                LogSearchResultEvent(this, EventArgs.Empty);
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
        #endregion
    }
}
