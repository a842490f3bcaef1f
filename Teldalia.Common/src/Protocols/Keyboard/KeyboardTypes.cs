using System;

namespace Teldalia.Common.Protocols.Keyboard
{
    /// <summary>
    /// Keys of a keyboard controller. GSPProtocol maps its own command codes onto these by name.
    /// </summary>
    public enum KeyboardControllerKeys
    {
        Undefined,
        Query,
        Display,
        AutoSequence,
        AlarmOut,
        InstantRecord,
        FullScreen,
        LiveSearch,
        BackwardPlay,
        PlayStop,
        ForwardPlay,
        Zoom,
        Date,
        Audio,
        Volume,
        Func,
        Jog,
        Shuttle,
        PreviousFrame,
        NextFrame,
        Pause,
        Left,
        Right,
        Up,
        Down,
        Enter,
        NumberCommand,
        Clear
    }

    /// <summary>
    /// What the program does for a key of the controller.
    /// </summary>
    public enum StandardProgramCommand
    {
        QueryRunningFunc,
        PreviousDivision,
        NextDivision,
        ChangeDivision,
        ToogleAutoSequence,
        FireAlarm,
        ToogleInstantRecord,
        ShowDivisionView,
        ShowSingleView,
        ToogleFullScreen,
        ToogleLiveSearchMode,
        BackwardPlay,
        PlayStop,
        ForwardPlay,
        PreviousFrame,
        NextFrame,
        DigitalZoom,
        ToogleAudio,
        ChangeVolume,
        ToogleSearchTime,
        ChangeSearchTimeYear1,
        ChangeSearchTimeMonth,
        ChangeSearchTimeDay,
        ChangeSearchTimeHour,
        ChangeSearchTimeMinute,
        ChangeSearchTimeSecond,
        DirectionLeft,
        DirectionRight,
        DirectionUp,
        DirectionDown,
        SelectTile,
        CloseActiveForm
    }

    /// <summary>
    /// View commands a keyboard sends (KeyboardEventArgs.Command holds the name).
    /// </summary>
    public enum KeyboardViewCommand
    {
        Unknown,
        NumberInput
    }

    /// <summary>
    /// PTZ commands a keyboard sends (KeyboardEventArgs.Command holds the name).
    /// </summary>
    public enum KeyboardPtzCommand
    {
        Unknown,
        Stop,
        MovePanTilt,
        Zoom,
        Focus,
        PtzMove,
        PtzZoom,
        PtzFocus,
        GoPreset,
        SetPreset,
        AutoPan
    }

    public enum KeyboardCommandCategory
    {
        Unknown,
        View,
        Ptz
    }

    /// <summary>
    /// How a keyboard is attached.
    /// </summary>
    public enum KeyboardAdapterMethod
    {
        None,
        SerialPort
    }

    /// <summary>
    /// How a key map entry compares the key value with its input value.
    /// </summary>
    public enum ConditionType
    {
        Equal,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual
    }

    /// <summary>
    /// A program command decoded from controller data, with its value.
    /// </summary>
    public class DeviceCommandEventArgs : EventArgs
    {
        private StandardProgramCommand _command;
        private int _commandParam;

        public DeviceCommandEventArgs(StandardProgramCommand command) : this(command, 0)
        {
        }

        public DeviceCommandEventArgs(StandardProgramCommand command, int commandParam)
        {
            _command = command;
            _commandParam = commandParam;
        }

        public StandardProgramCommand Command
        {
            get { return _command; }
        }

        public int CommandParam
        {
            get { return _commandParam; }
        }
    }

    /// <summary>
    /// Decodes controller data into program commands.
    /// </summary>
    public interface IDataAnalyzer
    {
        event EventHandler<DeviceCommandEventArgs> DataAnalyzed;
    }

    /// <summary>
    /// A protocol that decodes data of a serial device.
    /// </summary>
    public interface ISerialAnalyzer
    {
    }
}
