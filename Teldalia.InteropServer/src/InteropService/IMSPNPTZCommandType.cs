using Teldalia.InteropServer.InteropService.OpenAPI;

namespace Teldalia.InteropServer.InteropService
{
	/// <summary>
	/// The PTZ commands of NPTZCommand under the names the protocol handler uses; each value is the
	/// NPTZCommandType value that the client sends.
	/// </summary>
	public enum IMSPNPTZCommandType
	{
		NPTZType_PanTiltMove = NPTZCommandType.PTZMove,
		NPTZType_PanTiltStop = NPTZCommandType.PTZStop,
		NPTZType_TourStart = NPTZCommandType.TourStart,
		NPTZType_TourStop = NPTZCommandType.TourStop,
		NPTZType_PanTiltZoomIn = NPTZCommandType.ZoomIn,
		NPTZType_PanTiltZoomOut = NPTZCommandType.ZoomOut,
		NPTZType_PanTiltFocusIn = NPTZCommandType.FocusIn,
		NPTZType_PanTiltFocusOut = NPTZCommandType.FocusOut,
		NPTZType_CameraLockOn = NPTZCommandType.PTZLock,
		NPTZType_CameraLockOff = NPTZCommandType.PTZUnLock,
		NPTZType_IRISOpen = NPTZCommandType.IrisOpen,
		NPTZType_IRISClose = NPTZCommandType.IrisClose,
		NPTZType_PresetSet = NPTZCommandType.SetPreSet,
		NPTZType_PresetGo = NPTZCommandType.MovePreSet,
		NPTZType_PresetClear = NPTZCommandType.ClearPreSet,
		NPTZType_AuxOn = NPTZCommandType.AuxOn,
		NPTZType_AuxOff = NPTZCommandType.AuxOff,
		NPTZType_WiperOn = NPTZCommandType.WiperOn,
		NPTZType_WiperOff = NPTZCommandType.WiperOff,
		NPTZType_LightOn = NPTZCommandType.LightOn,
		NPTZType_LightOff = NPTZCommandType.LightOff,
	}
}
