namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// A colour of the workbook's standard palette.
    /// </summary>
    public class Color
    {
        internal Color(short id)
        {
            Id = id;
        }

        internal short Id { get; private set; }
    }

    /// <summary>
    /// The palette colours the callers use (indexes of the standard Excel palette).
    /// </summary>
    public static class Colors
    {
        public static readonly Color Black = new Color(0x08);
        public static readonly Color Silver = new Color(0x16);
    }
}
