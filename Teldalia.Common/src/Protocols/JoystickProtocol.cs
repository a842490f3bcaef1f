namespace Teldalia.Common.Protocols
{
    /// <summary>
    /// Serial joystick protocols a client can read; any other protocol setting is a KSI keyboard.
    /// </summary>
    public static class JoystickProtocol
    {
        public enum JoystickProtocolType
        {
            Pelco_D,
            Pelco_P,
            KDJ,
            PointOne
        }

        /// <summary>
        /// Pelco-D frames (0xFF, address, command 1, command 2, data 1, data 2, checksum): the values
        /// of the command byte that the client reads (byte 3), one enum per kind of command. Values
        /// do not overlap between the enums.
        /// </summary>
        public static class PelcoD
        {
            public enum Pan : byte { Right = 0x02, Left = 0x04 }
            public enum Tilt : byte { Up = 0x08, Down = 0x10 }
            public enum Zoom : byte { ZoomIn = 0x20, ZoomOut = 0x40 }
            public enum Focus : byte { FocusNear = 0x01, FocusFar = 0x80 }
            /// <summary>The preset or pattern number follows in data 2 (byte 5).</summary>
            public enum PresetAction : byte { SetPreset = 0x03, GoPreset = 0x07, StartTour = 0x23 }
        }

        /// <summary>
        /// Pelco-P frames (0xA0, address, data 1, data 2, data 3, data 4, 0xAF, checksum): the values
        /// of data 2 (byte 3) that the client reads.
        /// </summary>
        public static class PelcoP
        {
            public enum Pan : byte { Right = 0x02, Left = 0x04 }
            public enum Tilt : byte { Up = 0x08, Down = 0x10 }
            public enum Zoom : byte { ZoomIn = 0x20, ZoomOut = 0x40 }
            public enum Focus : byte { FocusFar = 0x01, FocusNear = 0x80 }
            /// <summary>The preset or pattern number follows in data 4 (byte 5).</summary>
            public enum PresetAction : byte { SetPreset = 0x03, GoPreset = 0x07, StartTour = 0x23 }
        }
    }
}
