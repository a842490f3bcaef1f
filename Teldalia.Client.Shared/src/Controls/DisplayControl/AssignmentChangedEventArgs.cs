/*
 * Carries channel assignment changes to the handlers of IDisplayControl.ChannelAssignmentChanged.
 * Each AssignmentChangedInfo records an Add or Remove together with the channel index and the
 * device ID. AssignmentChangedEventArgs wraps the list of those changes raised together.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public delegate void AssignmentChangedEventHandler(object sender, AssignmentChangedEventArgs e);
}

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One tile change: the device now assigned to (or removed from) a channel.
    /// </summary>
    public class AssignmentChangedInfo
    {
        public AssignmentChangedInfo(AssignmentChangeType changeType, int channelIndex, int deviceID)
        {
            ChangeType = changeType;
            ChannelIndex = channelIndex;
            DeviceID = deviceID;
        }

        /// <summary>
        /// The constructor sets all three values, and the private setters keep them read-only from
        /// outside the class.
        /// </summary>
        public AssignmentChangeType ChangeType { get; private set; }
        public int ChannelIndex { get; private set; }
        public int DeviceID { get; private set; }
    }

    /// <summary>
    /// The tile assignments changed by one operation.
    /// </summary>
    public class AssignmentChangedEventArgs : EventArgs
    {
        readonly List<AssignmentChangedInfo> changes;

        public AssignmentChangedEventArgs(List<AssignmentChangedInfo> changes)
        {
            // A null list becomes an empty one, so handlers can loop over Changes without a null
            // check. A non-null list is kept by reference rather than copied, so later edits by
            // the raiser show through.
            this.changes = changes ?? new List<AssignmentChangedInfo>();
        }

        /// <summary>
        /// The getter hands out the same list, so a handler that adds or removes entries changes
        /// what later handlers see.
        /// </summary>
        public List<AssignmentChangedInfo> Changes { get { return changes; } }
    }
}
