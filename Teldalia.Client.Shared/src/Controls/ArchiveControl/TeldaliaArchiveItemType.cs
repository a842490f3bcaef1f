/*
 * Archive item states: None is 0, then Fixed, Recording, NotUsedInRecording and Available take 1
 * to 4.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ArchiveControl
{
    public enum TeldaliaArchiveItemType
    {
        None = 0,
        Fixed,
        Recording,
        NotUsedInRecording,
        Available,
    }
}
