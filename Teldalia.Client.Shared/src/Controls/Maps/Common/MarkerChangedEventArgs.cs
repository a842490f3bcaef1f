/*
 * Handler that receives a path string and an int named way.
 */
namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public delegate void MarkerChangeHandler(string path, int way);
}
