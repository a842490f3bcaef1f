using System;
using System.Collections.Generic;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// What a tree showed before its nodes were rebuilt: the records of its expanded nodes and
    /// the focused record.
    /// </summary>
    public struct TreeStatusData
    {
        public TreeStatusData(List<object> expandedRecords, object focusedRecord)
            : this()
        {
            this.ExpandedRecords = expandedRecords;
            this.FocusedRecord = focusedRecord;
        }

        public List<object> ExpandedRecords { get; private set; }

        public object FocusedRecord { get; private set; }
    }
}
