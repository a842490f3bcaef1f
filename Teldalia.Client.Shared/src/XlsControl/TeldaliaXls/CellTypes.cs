/*
 * Kinds of cell content; Error is first, so it is the zero default.
 */
namespace XlsControl.TeldaliaXls
{
    public enum CellTypes
    {
        Error,
        Null,
        Integer,
        Text,
        Float,
        Formula
    };
}
