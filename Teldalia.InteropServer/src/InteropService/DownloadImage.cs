/*
 * Builds the web-served copy of the recognition image for one event log entry. The constructor
 * runs the whole job: it creates a folder named after the event under the web server directory,
 * looks up the event's recognition record and its saved file, and copies that file into the
 * folder. If the saved file is not on local disk, the file is downloaded first and the copy runs
 * from the DownloadComplete handler. The static helpers make separate timestamped preview paths
 * and URLs in the shared "Recognition" folder.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.InteropServer.InteropService
{
    public class DownloadImage
    {
        /// <summary>
        /// Root of the "Recognition" area under the configured web server directory, read once when
        /// the type is first used; both preview helpers build on it.
        /// </summary>
        public static string WebSaveTempFolder = Path.Combine(Properties.Settings.Default.DefaultWebServerDir, "Recognition");
        private int _eventLogID;
        private IDataService _dataService;
        /// <summary>
        /// Captured once per instance, so ImageURLFolder and ImageURL always give the same
        /// year/month/day path, even if the copy finishes after midnight.
        /// </summary>
        private DateTime _imageDate = DateTime.Now;

        public DownloadImage(IDataService dataService, int eventLogID)
        {
            this._dataService = dataService;
            this._eventLogID = eventLogID;
            // Does all the work during construction, so callers can read ImageURL as soon as the
            // object exists, whether or not the image has arrived.
            GetEventImage();
        }

        /// <summary>
        /// Appends DateTime.Now.Ticks so repeated previews of the same event get different names,
        /// e.g. event 42 gives "42_&lt;ticks&gt;.jpg" directly under Recognition, not in the dated
        /// subfolders.
        /// </summary>
        public static string GetPreviewImageFullPath(int event_id)
        {
            //check if directory exists
            if (!Directory.Exists(WebSaveTempFolder))
                Directory.CreateDirectory(WebSaveTempFolder);
            //return image file name
            return string.Format("{0}\\{1}_{2}.jpg", WebSaveTempFolder, event_id, DateTime.Now.Ticks);
        }

        /// <summary>
        /// Uses the RTSPServerAddress setting as host when it is set, otherwise the local address,
        /// and maps fileName under the "/Recognition/" web path.
        /// </summary>
        public static string GetPreviewImageURL(string fileName)
        {
            var serverIP = Properties.Settings.Default.RTSPServerAddress;
            if (string.IsNullOrEmpty(serverIP))
                serverIP = Utilities.GetLocalAddress();

            return string.Format("http://{0}/{1}/{2}", serverIP, "Recognition", fileName);
        }

        /// <summary>
        /// The folder which store the image URL.
        /// </summary>
        private string ImageURLFolder {
            // For event 42 this gives "<web dir>\Recognition\<yyyy>\<MM>\<dd>\42", with month and
            // day zero-padded (March gives "03").
            get
            {
                return string.Format("{0}\\{1}\\{2}\\{3}\\{4}\\{5}",
                    Properties.Settings.Default.DefaultWebServerDir,
                    "Recognition", //code of module name
                    _imageDate.Year,
                    _imageDate.Month.ToString("00"),
                    _imageDate.Day.ToString("00"),
                    _eventLogID);
            }
        }

        /// <summary>
        /// URL which the client can access to point the image.
        /// </summary>
        public string ImageURL
        {
            get
            {
                var serverIP = Properties.Settings.Default.RTSPServerAddress;
                if (string.IsNullOrEmpty(serverIP))
                    serverIP = Utilities.GetLocalAddress();

                // Mirrors ImageURLFolder as a URL and adds the file name CopyImage writes, e.g.
                // ".../Recognition/<yyyy>/<MM>/<dd>/42/42.jpg".
                return string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}.jpg",
                    serverIP,
                    "Recognition", //code of module name
                    _imageDate.Year,
                    _imageDate.Month.ToString("00"),
                    _imageDate.Day.ToString("00"),
                    _eventLogID,
                    _eventLogID);
            }
        }

        private void GetEventImage()
        {
            // IDs of zero or below never produce a folder, a lookup or a copy.
            if (_eventLogID < 1)
                return;

            //step 1 -- set the image url to event
            SetImageURL();

            //get the event by filtering the event log ID
            var eventLogs = this._dataService.GetFilteredEntityList<EventLog>(
                new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.EventLog_EventLogID, _eventLogID) }, null, null);
            //get the event 
            if (eventLogs.Count > 0 && eventLogs[0].RecognitionServerLogID > 0)
            {
                //get the recognition by filtering the recognitionlog ID
                var recognitionLogs = this._dataService.GetFilteredEntityList<RecognitionServerLog>(
                    new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.RecognitionServerLog_RecognitionServerLogID, eventLogs[0].RecognitionServerLogID) }, null, null);
                // Only the first match of each lookup is used; an event with no recognition record
                // (ID of zero or below) gets an empty folder and no image.
                if (recognitionLogs.Count > 0)
                {
                    DownLoadImages(recognitionLogs[0]);
                }
            }
        }

        private void SetImageURL()
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.DefaultWebServerDir) &&
                !Directory.Exists(Properties.Settings.Default.DefaultWebServerDir))
                return;

            //prepare directory
            string imageFolder = ImageURLFolder;
            // CreateDirectory also creates the missing parent folders and does nothing if the
            // folder already exists.
            Directory.CreateDirectory(imageFolder);
        }

        private void DownLoadImages(RecognitionServerLog recognitionServerLog)
        {
            try
            {
                SavedFile savedFile = null;
                //get saved file object
                var savedFiles = this._dataService.GetFilteredEntityList<SavedFile>(
                    new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.SavedFile_SavedFileID, recognitionServerLog.SavedFileID) }, null, null);

                if (savedFiles == null || savedFiles.Count == 0)
                    return;

                savedFile = savedFiles[0];

                // A missing local file starts a download; the handler is attached before
                // DownloadFile is called so the completion is not missed.
                if (!File.Exists(savedFile.LocalPath))
                //if the local file is not exist.
                {
                    if (!File.Exists(savedFile.LocalPath))
                    {
                        savedFile.DownloadComplete += new EventHandler<FileDownloadEventArgs>(SavedFile_DownloadComplete);
                        savedFile.DownloadFile(_dataService as ISavedFileProvider);
                    }
                }
                else
                {
                    CopyImage(savedFile);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from this stage are logged and swallowed, so the constructor does not
                // fail because of them.
                LogWriter.ErrorWrite("Error raised when download images the error is {0}", ex);
            }
        }

        void SavedFile_DownloadComplete(object sender, FileDownloadEventArgs e)
        {
            SavedFile savedFile = sender as SavedFile;
            CopyImage(savedFile);
        }

        private void CopyImage(SavedFile savedFile)
        {
            string defPath = string.Format("{0}\\{1}.jpg", ImageURLFolder, _eventLogID);
            try
            {
                // File.Copy is called without overwrite, so a target that already exists raises an
                // exception, which is logged here.
                if (File.Exists(savedFile.LocalPath) && _eventLogID > 0)
                    File.Copy(savedFile.LocalPath, string.Format("{0}\\{1}.jpg", ImageURLFolder, _eventLogID));
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when copy from '{0}' to '{1}'. the error is {2}", savedFile.LocalPath, defPath, ex);
            }
        }       
    }
}
