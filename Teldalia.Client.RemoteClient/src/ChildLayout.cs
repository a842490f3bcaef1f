/*
 * Holds one child window's saved state as a serializable record with no logic of its own: its
 * module type, an active flag and two raw dock layout byte arrays.
 */
using System;
using Teldalia.Client.Shared.Interfaces;


namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Marked serializable so the whole record, including both byte arrays, can be written out and
    /// restored.
    /// </summary>
    [Serializable]
    class ChildLayout
    {
        #region Private Variables
        private ClientModuleType formType = new ClientModuleType();
        private bool isActive;
        /// <summary>
        /// Both arrays stay null until assigned, and the properties store and return the caller's
        /// array itself, so editing it changes this record.
        /// </summary>
        private byte[] baseDockLayout;
        private byte[] dockLayout;
        #endregion
        #region Public Interface
        public ClientModuleType ClientModuleType
        {
            get
            {
                return formType;
            }
            set
            {
                formType = value;
            }
        }
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }       
        public byte[] BaseDockLayout
        {
            get
            {
                return baseDockLayout;
            }
            set
            {
                baseDockLayout = value;
            }
        }
        public byte[] DockLayout
        {
            get
            {
                return dockLayout;
            }
            set
            {
                dockLayout = value;
            }
        }
        #endregion
    }
}
