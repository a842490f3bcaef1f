/*
 * Collects pending recognition results in a sorted binding list. On SaveChanges it writes each
 * result to the data model as a Recognition entity, then saves each of its up to four images to
 * the recognition folder and records each image as a SavedFile entity. Each entity is committed in
 * its own TransactionTask, so a failure partway leaves earlier items stored. After the loop the
 * list is emptied and SaveChangesFinished is raised, while CancelChanges only raises
 * CancelChangesFinished and leaves the list as it is. The IEditableItem events are private event
 * fields exposed through explicit add and remove accessors.
 */
using System;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using System.Drawing;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionList : PmodRecognitionBase, IEditableItem
    {
        private event EventHandler saveChangesFinished;
        private event EventHandler cancelChangesFinished;

        /// <summary>
        /// Starts empty. The setter replaces the whole list, so a caller holding the old instance
        /// no longer sees what SaveChanges will process.
        /// </summary>
        private SortedBindingList<RecognitionData> dataList = new SortedBindingList<RecognitionData>();

        public SortedBindingList<RecognitionData> RecognitionDatas
        {
            get { return this.dataList; }
            set { this.dataList = value; }
        }

        public PmodRecognitionList(IClientMainPM model): base(model) 
        {
        }

        /// <summary>
        /// Handles the four image slots the same way: a null slot is skipped, otherwise the image
        /// is written to disk and then recorded. The disk path is folder + "\" + start time + "_" +
        /// number + "_" + slot. The recorded FileName drops the folder prefix because FolderPath
        /// holds it, so for number "X1" in slot 2 the recorded name ends in "_X1_2". Image.Save
        /// runs outside any try, so a disk exception escapes to SaveChanges.
        /// </summary>
        private void SetSaveSharedFile(RecognitionData data, Recognition recognition) 
        {
            if (data.RecognitionImage1 != null)
            {
                string fullFileName = GlobalProperties.RecognitionFolder + @"\" + data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_1";
                data.RecognitionImage1.Save(fullFileName);

                fullFileName = data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_1";
                SaveRecognitionImage(data.RecognitionImage1, recognition, fullFileName);
            }

            if (data.RecognitionImage2 != null)
            {
                string fullFileName = GlobalProperties.RecognitionFolder + @"\" + data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_2";
                data.RecognitionImage2.Save(fullFileName);

                fullFileName = data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_2";
                SaveRecognitionImage(data.RecognitionImage2, recognition, fullFileName);
            }

            if (data.RecognitionImage3 != null)
            {
                string fullFileName = GlobalProperties.RecognitionFolder + @"\" + data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_3";
                data.RecognitionImage3.Save(fullFileName);

                fullFileName = data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_3";
                SaveRecognitionImage(data.RecognitionImage3, recognition, fullFileName);
            }

            if (data.RecognitionImage4 != null)
            {
                string fullFileName = GlobalProperties.RecognitionFolder + @"\" + data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_4";
                data.RecognitionImage4.Save(fullFileName);

                fullFileName = data.RecognitionStartDateTime + "_" + data.RecognitionNumber + "_4";
                SaveRecognitionImage(data.RecognitionImage4, recognition, fullFileName);
            }
        }

        /// <summary>
        /// Adds one SavedFile row in its own transaction, using the recognition's CameraID as
        /// DeviceID and the current UTC time. Any exception is logged and swallowed, so a failed
        /// record does not stop the remaining images or recognitions.
        /// </summary>
        private void SaveRecognitionImage(Image image, Recognition recognition, string fileName) 
        {
            try
            {
                using (TransactionTask transactionTask = new TransactionTask(this.DataModel))
                {
                    SavedFile savedFile = new SavedFile();
                    savedFile.DeviceID = recognition.CameraID;
                    savedFile.SavedFileType = SavedFileType.RegistrationNumber;
                    savedFile.FileName = fileName;
                    savedFile.FolderPath = GlobalProperties.RecognitionFolder;
                    savedFile.FileType = FileType.JPG;
                    savedFile.SavedTime = DateTime.UtcNow;

                    transactionTask.AddEntity<SavedFile>(savedFile);
                    transactionTask.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void DeleteRecognition(string carNumber, string dateTime)
        {
        }


        #region IEditableItem Members


        public event EventHandler SaveChangesFinished
        {
            add { this.saveChangesFinished += value; }
            remove { this.saveChangesFinished -= value; }
        }

        private void OnSaveChangesFinished()
        {
            if (null != this.saveChangesFinished)
                this.saveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished
        {
            add { this.cancelChangesFinished += value; }
            remove { this.cancelChangesFinished -= value; }
        }

        private void OnCancelChangesFinished()
        {
            if (null != this.cancelChangesFinished)
                this.cancelChangesFinished(this, EventArgs.Empty);
        }



        public void Load(object objEntity)
        {
        }

        public void SaveChanges()
        {
            Recognition recognition;

            foreach (RecognitionData data in RecognitionDatas)
            {
                recognition = new Recognition(
                        data.RecognitionDevice.Camera.CameraID,
                        Connection.User.UserID,
                        data.RecognitionStartDateTime,
                        data.RecognitionEndDateTime,
                        data.RecognitionNumber,
                        null,
                        false);

                using (TransactionTask transactionTask = new TransactionTask(this.DataModel))
                {
                    transactionTask.AddEntity<Recognition>(recognition);
                    transactionTask.Commit();
                }

                // Runs after the Recognition commit, so image rows are only written once the
                // recognition itself is stored.
                this.SetSaveSharedFile(data, recognition);
            }

            // Reached only when every item got through without an escaping exception. Otherwise
            // the list keeps all items, including ones already committed.
            this.RecognitionDatas.Clear();

            this.OnSaveChangesFinished();
        }

        public void CancelChanges()
        {
            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            return true;
        }


        public bool IsUnsavedChanges
        {
            get { return true; }
        }
        #endregion
    }
}
