using System;

using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

using Teldalia.Client.Shared.Interfaces;
using CorePTZCommand = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand;
using DisplayPTZCommand = Teldalia.Client.Shared.Interfaces.PTZCommand;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The camera handlers of the live and the search displays and the PTZ commands of the display
    /// controls.
    /// </summary>
    public partial class VideoManager
    {
        private CameraHandler liveCameraHandler;
        private CameraHandler searchCameraHandler;

        /// <summary>
        /// Follows the selected tile of the live displays and sends the PTZ and hotspot commands
        /// of its controls to the active camera.
        /// </summary>
        public ICameraHandler LiveCameraHandler
        {
            get
            {
                lock (lockObject)
                {
                    if (liveCameraHandler == null)
                        liveCameraHandler = new CameraHandler(eventService, this);
                    return liveCameraHandler;
                }
            }
        }

        public ICameraHandler SearchCameraHandler
        {
            get
            {
                lock (lockObject)
                {
                    if (searchCameraHandler == null)
                        searchCameraHandler = new CameraHandler(eventService, this);
                    return searchCameraHandler;
                }
            }
        }

        /// <summary>
        /// The display controls' PTZ commands as the engine takes them: the tours start by their
        /// type with the tour number (args[0]), the menu commands control the on-screen menu, Wiper
        /// and Light switch on unless args[0] is false; the others keep their name and args.
        /// </summary>
        public CommandResult ExecutePTZCommand(int deviceID, DisplayPTZCommand command, params object[] args)
        {
            switch (command)
            {
                case DisplayPTZCommand.RemovePreset:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.ClearPreset, args);
                case DisplayPTZCommand.StartPresetTour:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.StartTour, TourType.Hardware, args[0]);
                case DisplayPTZCommand.StartPatternTour:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.StartTour, TourType.Pattern, args[0]);
                case DisplayPTZCommand.StartSwing:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.StartTour, TourType.Swing, args[0]);
                case DisplayPTZCommand.StartOtherTour:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.StartTour, TourType.Other, args[0]);
                case DisplayPTZCommand.StartSoftwareTour:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.StartTour, TourType.Software, args[0]);
                case DisplayPTZCommand.MenuOpen:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.Menu, PTZMenuControlType.Open);
                case DisplayPTZCommand.MenuClose:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.Menu, PTZMenuControlType.Close);
                case DisplayPTZCommand.MenuSelect:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.Menu, PTZMenuControlType.Select);
                case DisplayPTZCommand.Wiper:
                    return ExecutePTZCommand(deviceID, IsOff(args) ? CorePTZCommand.WiperOff : CorePTZCommand.WiperOn);
                case DisplayPTZCommand.AbsoluteMove:
                    return ExecutePTZCommand(deviceID, CorePTZCommand.AbsoluteMove,
                        (bool)args[2] ? PTZAbsoluteMoveType.Hardware : PTZAbsoluteMoveType.Software, args[0], args[1]);
                case DisplayPTZCommand.Light:
                    return ExecutePTZCommand(deviceID, IsOff(args) ? CorePTZCommand.LightOff : CorePTZCommand.LightOn);
                default:
                    return ExecutePTZCommand(deviceID, (CorePTZCommand)Enum.Parse(typeof(CorePTZCommand), command.ToString()), args);
            }
        }

        private static bool IsOff(object[] args)
        {
            return args.Length > 0 && args[0] is bool && !(bool)args[0];
        }
    }
}
