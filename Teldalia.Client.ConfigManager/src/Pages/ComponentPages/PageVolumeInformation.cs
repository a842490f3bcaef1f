using System.Windows.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The Storage Information tab of PageRecordingArchive: what the storage server reported of the
    /// volume focused in the volume list (drive, format, sizes, the recorded and free space, the
    /// error of a volume it could not read).
    /// </summary>
    public class PageVolumeInformation : ConfigPageBase
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly Label lblName = new Label();
        private readonly Label lblDriveType = new Label();
        private readonly Label lblFormatType = new Label();
        private readonly Label lblVolumeLabel = new Label();
        private readonly Label lblTotalSize = new Label();
        private readonly Label lblFreeSpace = new Label();
        private readonly Label lblRecordedSpace = new Label();
        private readonly Label lblAvailableRecordingSpace = new Label();
        private readonly Label lblUnknownUsedSpace = new Label();
        private readonly Label lblErrorMessage = new Label();

        public PageVolumeInformation()
        {
            AddRow("Name", lblName);
            AddRow("Drive type", lblDriveType);
            AddRow("Format", lblFormatType);
            AddRow("Volume label", lblVolumeLabel);
            AddRow("Total size", lblTotalSize);
            AddRow("Free space", lblFreeSpace);
            AddRow("Recorded space", lblRecordedSpace);
            AddRow("Available recording space", lblAvailableRecordingSpace);
            AddRow("Other used space", lblUnknownUsedSpace);
            AddRow("Error", lblErrorMessage);
            Controls.Add(table);
        }

        private void AddRow(string caption, Label value)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            value.AutoSize = true;
            table.Controls.Add(value);
        }

        /// <summary>
        /// Shows the volume; no volume (a group node focused) clears the values.
        /// </summary>
        public void LoadData(VolumeInformation volume)
        {
            lblName.Text = volume == null ? string.Empty : volume.DisplayName;
            lblDriveType.Text = volume == null ? string.Empty : volume.DriveTypeName;
            lblFormatType.Text = volume == null ? string.Empty : volume.FormatType;
            lblVolumeLabel.Text = volume == null ? string.Empty : volume.VolumeLabel;
            lblTotalSize.Text = volume == null ? string.Empty : volume.TotalSizeText;
            lblFreeSpace.Text = volume == null ? string.Empty : volume.TotalFreeSpaceText;
            lblRecordedSpace.Text = volume == null ? string.Empty : volume.TotalRecordedSpaceText;
            lblAvailableRecordingSpace.Text = volume == null ? string.Empty : volume.TotalAvailableRecordingSpaceText;
            lblUnknownUsedSpace.Text = volume == null ? string.Empty : volume.TotalUnknownUsedSpaceText;
            lblErrorMessage.Text = (volume == null || !volume.HaveErrorMessage) ? string.Empty : volume.ErrorMessage;
        }
    }
}
