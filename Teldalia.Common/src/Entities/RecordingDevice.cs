/*
 * Gives the RecordingDevice entity its tree-node behaviour and a derived storage server lookup.
 * Node type, image and display text come from the linked Device, and the storage server comes from
 * the linked RecordingSpace's storage. An unavailable link yields Undefined, an empty string or 0
 * rather than an exception.
 */
using System.Data.SqlClient;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    public partial class RecordingDevice : ITeldaliaTreeNode
    {
        #region Properties
        public override EntityType EntityType
        {
            get
            {
                return EntityType.RecordingDevice;
            }
        }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// Gets the storage server for this device.  If there is no RecordingSpace, or no RecordingStorage, or is
        /// "AllExceptSelected", the value returned will be 0.
        /// </summary>
        public int StorageServerID
        {
            get
            {
                // Each link is read through navigation properties that may reload from the data
                // store. Example: a space with selection type AllExceptSelected and a storage
                // whose server is 7 still gives 0.
                if (RecordingSpace != null && RecordingSpace.DeviceSelectionType != DeviceSelectionType.AllExceptSelected
                    && RecordingSpace.RecordingStorage != null)
                    return RecordingSpace.RecordingStorage.StorageServerID;
                else
                    return 0;
            }
        }
        #endregion // Methods

        #region Client Node Methods
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.RecordingDevice;
        }

        public TeldaliaNodeType GetImageType()
        {
            // Device can be null, so fall back to Undefined.
            return Device == null ? TeldaliaNodeType.Undefined : Device.GetImageType();
        }

        /// <summary>
        /// Device is read once into a local, so the possibly reloading getter runs a single time
        /// and the null test and the read see the same object.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText { get { var device = Device; return device == null ? string.Empty : device.DisplayText; } }

        /// <summary>
        /// The getter always returns null and the setter discards its value, so a recording device
        /// is a leaf in the tree.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
                ;
            }
        }

        public ITeldaliaTreeNode ParentNode { get; set; }
        #endregion // Client Node Methods
    }
}
