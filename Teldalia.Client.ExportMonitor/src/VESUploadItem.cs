using System.ComponentModel;

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// One encrypted file of a VES request waiting for its FTP upload, or (IsLastFile) the marker
    /// that the request's files are all sent. Progress changes are announced to the upload list.
    /// </summary>
    public class VESUploadItem : INotifyPropertyChanged
    {
        private double progressPercent;

        public event PropertyChangedEventHandler PropertyChanged;

        public int RequestNo { get; set; }

        public bool IsLastFile { get; set; }

        public string FileName { get; set; }

        public string OriginFileName { get; set; }

        public double ProgressPercent
        {
            get { return progressPercent; }
            set
            {
                progressPercent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ProgressPercent"));
            }
        }
    }
}
