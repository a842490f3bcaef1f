/*
 * Opens a connection to a remote camera server with the settings given to the public LoadData,
 * lists the cameras it reports and lets the user pick one. LoadData must run before the form is
 * shown, since Load uses the stored manager and settings. On Load the form subscribes to the
 * status event and opens slot 0. A source-connected event rebuilds the list on the UI thread,
 * pre-checks the camera whose address matches the device and caches the reported sources by device
 * ID. CameraID holds the chosen camera, or -1; closing unsubscribes and closes slot 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;

namespace Teldalia.Client.ConfigManager.Forms
{
    public partial class FormIVCPOpenDevice : Form
    {
        #region Members
        private VideoManager _videoManager;
        private IVCPSettingData _ivcpData;
        private Device _selectedDevice;
        /// <summary>
        /// Shared with the caller, keyed by device ID.
        /// </summary>
        private Dictionary<int, IVCPSourceConnected> _ivcpCamList;

        /// <summary>
        /// -1 means no camera is chosen.
        /// </summary>
        private int _checkedID = -1;
        #endregion

        #region Constructor

        public FormIVCPOpenDevice()
        {
            InitializeComponent();
        }

        #endregion


        #region Methods

        public void LoadData(VideoManager videoManager, IVCPSettingData ivcpData, Device device, Dictionary<int, IVCPSourceConnected> ivcpCamList)
        {
            _videoManager = videoManager;
            _ivcpData = ivcpData;
            _selectedDevice = device;
            _ivcpCamList = ivcpCamList;

            // Appends to the current caption, so each call adds another suffix.
            Text = string.Format("{0} - {1}", Text, _ivcpData.IVCPIP);
           
        }

        private void LoadData(IVCPStatusEventArgs e)
        {
            // Status events can arrive off the UI thread, so the call is re-posted and this pass
            // returns.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => LoadData(e)));
                return;
            }

            // The old entry is always dropped first so the Add below cannot hit a duplicate key;
            // for other event IDs it stays removed.
            if (_ivcpCamList.ContainsKey(this._selectedDevice.DeviceID))
            {
                _ivcpCamList.Remove(this._selectedDevice.DeviceID);
            }

            if (e.EventID == EventIDs.IVCPSourceConnected)
            {
                var gDev = new IVCPSourceConnected(e.InputParameters);
                lstIVCP.ClearNodes();
                foreach (IVCPCameraInfo ci in gDev.Cameras)
                {
                    bool isChecked = false;
                    // The trailing colon lets device address A match a camera address of the form
                    // "A:port".
                    string address = _selectedDevice.Address + ':';

                    if (ci.IPAddress.IndexOf(":", StringComparison.Ordinal) > 0)
                    {
                        if (ci.IPAddress.Contains(address))
                        {
                            isChecked = true;
                            // If several cameras match, the last one's ID is kept.
                            _checkedID = ci.CameraID;
                        }
                    }
                    else if (_selectedDevice.Address == ci.IPAddress)
                    {
                        isChecked = true;
                        _checkedID = ci.CameraID;
                    }

                    // Values follow the column order; the last copy of isChecked feeds the flag
                    // column whose format condition paints matching rows.
                    lstIVCP.AppendNode(new object[] { isChecked, ci.CameraID, ci.CameraName, ci.IPAddress, ci.IsPTZCamera, isChecked }, null);
                }


                //save for check-in
                _ivcpCamList.Add(this._selectedDevice.DeviceID, gDev);
                
            }
        }

        public int CameraID { get { return _checkedID; } }

        
        #endregion

        #region Events

        private void VideoManager_IVCPStatusEvent(object sender, IVCPStatusEventArgs e)
        {
            LoadData(e);
        }

        #endregion


        #region Widgets Events
        private void FormIVCPOpenDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            _videoManager.IVCPStatusEvent -= VideoManager_IVCPStatusEvent;
            _videoManager.IVCPCloseDevice(0);
        }

        private void FormIVCPOpenDevice_Load(object sender, EventArgs e)
        {
            _videoManager.IVCPStatusEvent += VideoManager_IVCPStatusEvent;
            _videoManager.IVCPOpenDevice(0, _ivcpData.IVCPIP, _ivcpData.IVCPPort, _ivcpData.IVCPID, _ivcpData.IVCPPassword);
        }

		private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			var chkEdit = sender as DevExpress.XtraEditors.CheckEdit;	
			// Checking a row unchecks every other row; unchecking only clears the choice.
			if (chkEdit.Checked)
			{
				lstIVCP.BeginUpdate();
				foreach (TreeListNode node in lstIVCP.Nodes)
				{
					if (node.Id == lstIVCP.FocusedNode.Id)
					{
						node.SetValue(colCheck, true);
						_checkedID = Convert.ToInt32(node.GetValue(colCameraID));
					}
					else
					{
						node.SetValue(colCheck, false);
					}
				}
				lstIVCP.EndUpdate();
			}
			else
			{
				_checkedID = -1;
			}
		}

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.OK:
					Close();
					break;
				case PageButton.Cancel:
					// Cancel reports no choice, while OK keeps the current one.
					_checkedID = -1;
					Close();
					break;                
			}
		}
        #endregion
    }

}
