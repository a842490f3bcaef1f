using System;
using Teldalia.Client.Shared;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    /// <summary>
    /// One row of a recognition log search (a plate read by a camera for a user). The search
    /// result rows name their columns after RecognitionSearchLogType; NumberIndex is the row's
    /// place in the result list, from 1.
    /// </summary>
    public class RecognitionSearchLog
    {
        public enum RecognitionSearchLogType
        {
            RecognitionID,
            CameraID,
            UserID,
            RecognitionStartDateTime,
            RecognitionEndDateTime,
            RegistrationNumber,
            RecognitionStatesID
        }

        BRANELORConnection connection;

        /// <summary>
        /// Keeps the connection that the row was read through.
        /// </summary>
        public void LoadData(BRANELORConnection connection)
        {
            this.connection = connection;
        }

        public int NumberIndex { get; set; }
        public int RecognitionID { get; set; }
        public int CameraID { get; set; }
        public int UserID { get; set; }
        public DateTime RecognitionStartDateTime { get; set; }
        public DateTime RecognitionEndDateTime { get; set; }
        public string RegistrationNumber { get; set; }
        public int RecognitionStatesID { get; set; }
    }
}
