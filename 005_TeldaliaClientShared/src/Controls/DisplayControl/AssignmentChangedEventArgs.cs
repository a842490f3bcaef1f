using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// Raised when a camera is added to or removed from a tile.
    /// </summary>
    public delegate void AssignmentChangedEventHandler(object sender, AssignmentChangedEventArgs e);
}
