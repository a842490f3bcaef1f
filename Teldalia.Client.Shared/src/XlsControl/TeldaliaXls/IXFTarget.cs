/*
 * An internal contract for objects that update their id from a given XF.
 */
using XlsControl.MyOle2;

namespace XlsControl.TeldaliaXls
{
    internal interface IXFTarget
    {
        void UpdateId(XF fromXF);
    }
}
