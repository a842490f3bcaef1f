/*
 * Runs a recognition log search for the UI and collects each returned row as a numbered
 * RecognitionSearchLog in a shared list. RecognitionSearch clears the list and stores the search
 * ID from the event service. Connection_LogSearchResult, subscribed by the constructor, ignores
 * batches with another ID, appends rows as they arrive and raises LogSearchResultEvent once the
 * finished batch is handled. EnableLogSearchEvent turns that subscription on or off without ever
 * doubling it. StopLogSearch cancels the search whose ID was stored last.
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
    public class PmodRecognitionAdminToolSearch : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        public BRANELORConnection Connection { get { return adminToolModel.Connection; } }
        /// <summary>
        /// These getters return null rather than throw when the connection or data model is
        /// missing. Connection itself still needs a non-null parent.
        /// </summary>
        public DataModel DataModel { get { if (Connection == null) { return null; } return Connection.Data as DataModel; } }
        public User CurrentUser { get { if (Connection == null) { return null; } return Connection.User; } }
        public VideoManager VideoManager { get { if (Connection == null) { return null; } return Connection.VideoManager as VideoManager; } }
        public SystemSettingsManager SystemSettings { get { if (DataModel == null) { return null; } return DataModel.SystemSettings; } }

        private SortedBindingList<RecognitionSearchLog> recognitionLogList = new SortedBindingList<RecognitionSearchLog>();
        public SortedBindingList<RecognitionSearchLog> RecognitionLogList { get { return recognitionLogList; } }

        private PmodRecognitionAdminTool adminToolModel = null;
        /// <summary>
        /// Stays 0 until RecognitionSearch gets an ID from the service; rows from any other search
        /// ID are dropped.
        /// </summary>
        private int searchID = 0;

        public PmodRecognitionAdminTool RecognitionAdminToolModel { get { return adminToolModel; } }
        #endregion Properties

        public PmodRecognitionAdminToolSearch(PmodRecognitionAdminTool pmod)
        {
            adminToolModel = pmod;
            // With no connection at construction, no handler is attached.
            // EnableLogSearchEvent(true) can attach it later once a connection exists.
            if (Connection == null)
            {
                return;
            }
            Connection.LogSearchResult += (Connection_LogSearchResult);
        }

        public void RecognitionSearch(RecognitionSearchCriteria recognitionLogcriteria)
        {
            // The list is cleared even when there is no connection, so the UI shows an empty
            // result rather than the previous one.
            recognitionLogList.Clear();
            if (Connection == null)
            {
                return;
            }
            // Replacing the ID makes late batches from the previous search fail the ID check in
            // the handler.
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
                // Removing before adding keeps exactly one subscription, since removing a handler
                // that is not attached has no effect.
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
                // This return exits the whole method, so the finished check below is skipped for
                // other searches.
                if (e.ID != searchID)
                {
                    return;
                }
                if (e.DataSet != null)
                {
                    foreach (Dictionary<string, object> d in e.DataSet)
                    {
                        RecognitionSearchLog eventLog = new RecognitionSearchLog();
                        eventLog.LoadData(Connection);
                        eventLog.RecognitionID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionID.ToString()]);
                        eventLog.CameraID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.CameraID.ToString()]);
                        eventLog.UserID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.UserID.ToString()]);
                        // ToLocalTime treats values with unspecified kind as UTC before converting
                        // them to the client's time zone.
                        eventLog.RecognitionStartDateTime = Convert.ToDateTime(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStartDateTime.ToString()]).ToLocalTime();
                        eventLog.RecognitionEndDateTime = Convert.ToDateTime(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionEndDateTime.ToString()]).ToLocalTime();
                        eventLog.RegistrationNumber = Convert.ToString(d[RecognitionSearchLog.RecognitionSearchLogType.RegistrationNumber.ToString()]);
                        eventLog.RecognitionStatesID = Convert.ToInt32(d[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStatesID.ToString()]);
                        // The index is set only after every field converts, so a row that throws
                        // is neither numbered nor added. Indices run 1, 2, 3 on across batches.
                        eventLog.NumberIndex = recognitionLogList.Count + 1;
                        recognitionLogList.Add(eventLog);
                    }
                }
            }
            catch (Exception exc)
            {
                // Rows converted before the failing one stay in the list, and the rest of the
                // batch is skipped.
                LogWriter.WriteLogEntry(exc, LogType.FILE);
            }
            // Only the current search's finished batch raises the event, after its rows are added.
            if (e.IsFinished)
            {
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
