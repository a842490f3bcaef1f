using System;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Asked before the tree shows the children of a record: a handler clears UseDefaultNodes to
    /// have them come from the record's own ChildNodes rather than default nodes.
    /// </summary>
    public class VirtualTreeGetCustomChildDataEventArgs : EventArgs
    {
        public VirtualTreeGetCustomChildDataEventArgs(object parentNodeData)
        {
            ParentNodeData = parentNodeData;
            UseDefaultNodes = true;
        }

        public object ParentNodeData { get; private set; }
        public bool UseDefaultNodes { get; set; }
    }
}
