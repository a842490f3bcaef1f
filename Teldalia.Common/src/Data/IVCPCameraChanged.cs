/*
 * Callback for a camera change, passing the kind of change, the server and the camera.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public delegate void IVCPCameraChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server, IVCPCameraEntity camera);
}
