/*
 * Wraps a tree node together with the IDs of the first and second failover storage servers
 * assigned to it. Tree-node members such as DisplayText, ID, ChildNodes and the node type pass
 * through to the wrapped node. The IDs come either as two values or from SSFailover entries, where
 * Sequence 1 fills the first and Sequence 2 the second. Changing either ID raises PropertyChanged,
 * and IsValidFailovers rejects the case where both are set to the same server.
 */
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    public class NodeFailover : INotifyPropertyChanged, ITeldaliaTreeNode
    {
        private ITeldaliaTreeNode failoverNode;
        private int firstSSID;
        private int secondSSID;
        public event PropertyChangedEventHandler PropertyChanged; 

        public NodeFailover(ITeldaliaTreeNode node, int firstStorageServerID, int secondStorageServerID)
        {
            this.failoverNode = node;
            this.firstSSID = firstStorageServerID;
            this.secondSSID = secondStorageServerID;
        }

        /// <summary>
        /// Entries with any other Sequence are ignored. If several entries share a sequence, the
        /// last one wins. A sequence with no entry leaves its ID at 0.
        /// </summary>
        public NodeFailover(ITeldaliaTreeNode node, SortedBindingList<SSFailover> failovers)
        {
            this.failoverNode = node;
            foreach (SSFailover failover in failovers)
            {
                if (failover.Sequence == 1)
                    this.firstSSID = failover.FailoverSSID;
                else if (failover.Sequence == 2)
                    this.secondSSID = failover.FailoverSSID;
            }
        }

        #region ITeldaliaTreeNode Members
        private System.Guid _Guid;
        public System.Guid Guid
        {
            get
            {
                // The Guid is created on first read and stays the same for this wrapper
                // afterwards. It is not taken from the wrapped node.
                if (this._Guid == System.Guid.Empty)
                {
                    this._Guid = System.Guid.NewGuid();
                }
                return this._Guid;
            }
        }
        public ITeldaliaTreeNode Node              
        {
            get { return this.failoverNode; }
        }
        /// <summary>
        /// Unlike the other members, ParentNode is stored here and not forwarded to the wrapped
        /// node.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }
        public string DisplayText
        {
            get { return this.failoverNode.DisplayText; }
        }

        public int ID
        {
            get { return this.failoverNode.ID; }
            
        }
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes              
        {
            get { return this.failoverNode.ChildNodes; }
            // Assigning replaces the wrapped node's children, so every holder of that node sees
            // the change.
            set { this.failoverNode.ChildNodes = value; }
        }

        #endregion


        public int FirstSSID
        {
            get { return this.firstSSID; }
            set
            {
                if (this.firstSSID == value)
                    return;

                this.firstSSID = value;
                this.OnPropertyChanged("FirstSSID");
            }
        }

        public int SecondSSID
        {
            get { return this.secondSSID; }
            set
            {
                if (this.secondSSID == value)
                    return;

                this.secondSSID = value;
                this.OnPropertyChanged("SecondSSID");
            }
        }

        private void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public bool IsValidFailovers()
        {
            // A value of 0 counts as unset. For example, (3, 3) is invalid, while (3, 5), (3, 0)
            // and (0, 0) are valid.
            if (this.FirstSSID != 0 && this.SecondSSID != 0 && this.FirstSSID == this.SecondSSID)
            {
                return false;
            }

            return true;
        }

        #region ITeldaliaTreeNode Members


        public TeldaliaNodeType GetNodeType()
        {
            return this.failoverNode.GetNodeType();
        }

        #endregion

        #region ITeldaliaTreeNode Members


        /// <summary>
        /// The image type is the wrapped node's node type.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        #endregion
    }
}
