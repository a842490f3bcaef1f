/*
 * Tracks the selected device, a search period and a playback time for a live view, and passes the
 * device and period start to a search module. Initialize takes the starting device from the live
 * camera handler's active camera. It subscribes to active-camera changes and to SystemPermission
 * and DevicePermission data changes, and Dispose removes those subscriptions through Uninitialize.
 * A change to the device, period or playback time, or to permission data, is raised as the
 * matching event. OpenNewSearchModule opens a new search module or falls back to the first
 * existing one, then starts a search there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Security;
using Teldalia.Common.Data;

namespace Teldalia.Client.PresentationModel
{
	public class PmodSearchLiveView : IDisposable
	{
		private PmodLiveViewer liveViewerModel;
		private DateTime startSearchTime;
		private DateTime endSearchTime;
		private DateTime playbackTime;
		/// <summary>
		/// Set directly in Initialize, so no SelectedDeviceChanged is raised during construction.
		/// </summary>
		private Device selectedDevice;

		public PmodSearchLiveView(PmodLiveViewer model)
		{
			this.liveViewerModel = model;			
			Initialize();
		}

		#region Events

		public event EventHandler SelectedDeviceChanged;
		private void OnSelectedDeviceChanged()
		{
			if(SelectedDeviceChanged != null)
				SelectedDeviceChanged(this, EventArgs.Empty);
		}
		
		public event EventHandler SearchPeriodChanged;
		private void OnSearchPeriodChanged()
		{
			if(SearchPeriodChanged != null)
				SearchPeriodChanged(this, EventArgs.Empty);
		}

		public event EventHandler PlaybackTimeChanged;
		private void OnPlaybackTimeChanged()
		{
			if (PlaybackTimeChanged != null)
				PlaybackTimeChanged(this, EventArgs.Empty);
		}

		public event EventHandler DevicePermissionChanged;
		private void OnDevicePermissionChanged()
		{
			if (DevicePermissionChanged != null)
				DevicePermissionChanged(this, EventArgs.Empty);
		}
        public event EventHandler SystemPermissionChanged;
		private void OnSystemPermissionChanged()
		{
			if (SystemPermissionChanged != null)
				SystemPermissionChanged(this, EventArgs.Empty);
		}

		#endregion Events
		#region Properties

		public BRANELORConnection Connection { get { return liveViewerModel.Connection; } }
        
		public VideoManager VideoManager { get { return liveViewerModel.ClientMainModel.VideoManager; } }

		public PmodLiveViewer LiveViewerModel { get { return liveViewerModel; } }

		public Device SelectedDevice
		{
			get { return selectedDevice; }
			set { 
				// Assigning the same device again raises no event.
				if (selectedDevice == value ) return;
				selectedDevice = value; 
				OnSelectedDeviceChanged();
			}
		}
		public DataModel DataModel { get { return liveViewerModel.DataModel; } }
		public User CurrentUser { get { return liveViewerModel.CurrentUser; } }

		public ICameraHandler LiveCameraHandler { get { return liveViewerModel.LiveCameraHandler; } }

		public DateTime StartSearchTime
		{
			get { return startSearchTime; }
		}

		public DateTime EndSearchTime
		{
			get { return endSearchTime; }
		}

		/// <summary>
		/// Example: a start of 10:00:00 and an end of 10:05:00 give 300. An end before the start
		/// gives a negative value, and before any UpdateSearchPeriod call both times are
		/// DateTime.MinValue, giving 0.
		/// </summary>
		public double SearchPeriodSeconds
		{
			get
			{
				return (EndSearchTime - StartSearchTime).TotalSeconds;
			}
		}

		public DateTime PlaybackTime
		{
			get { return playbackTime; }
			set 
			{
				if (playbackTime == value) return;
				playbackTime = value;
				OnPlaybackTimeChanged();
			}
		}

		public bool IsCanPlayback
		{
			get
			{
				// DateTime.MinValue is the unset default for both search times, so playback needs
				// a device plus a period set with non-minimum values through UpdateSearchPeriod.
				return selectedDevice != null && startSearchTime != DateTime.MinValue && endSearchTime != DateTime.MinValue;
			}
		}

		#endregion Properties
		#region Methods
		private void Initialize()
		{
			if (LiveCameraHandler.ActiveCamera != null)
				selectedDevice = LiveCameraHandler.ActiveCamera.Device;
			else
				selectedDevice = null;

			LiveCameraHandler.ActiveCameraChanged += new EventHandler(LiveCameraHandler_ActiveCameraChanged);

            DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged += new EntityListChangeHandler(SystemPermissions_DataChanged);
            DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged += new EntityListChangeHandler(DevicePermissions_DataChanged);

		}

		private void Uninitialize()
		{
			// Removal matches by target and method, so these new delegates detach the handlers
			// added in Initialize.
			LiveCameraHandler.ActiveCameraChanged -= new EventHandler(LiveCameraHandler_ActiveCameraChanged);

			DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged -= new EntityListChangeHandler(SystemPermissions_DataChanged);
			DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged -= new EntityListChangeHandler(DevicePermissions_DataChanged);

        }

		public void UpdateSearchPeriod(DateTime start, DateTime end)
		{
			// Both bounds are stored before the single event fires, so handlers never see a
			// half-updated period. Start and end are not compared, and the event fires even when
			// nothing changed.
			startSearchTime = start;
			endSearchTime = end;
			OnSearchPeriodChanged();
		}

		public void OpenNewSearchModule()
		{			
			PmodSearch searchModel = null;
			// When no further search module may be opened, the first existing one is reused
			// instead.
			if (IsOpenableSearchModule())
				searchModel = liveViewerModel.ClientMainModel.OpenNewClientModule(ClientModuleType.Search, selectedDevice) as PmodSearch;
			else
			{
				List<IClientModule> clientModules = liveViewerModel.ClientMainModel.FindAllClientModules(ClientModuleType.Search);
				// With no search module open, the method returns without searching.
				if (clientModules.Count <= 0) return;
				// Activates the first search module and searches in that same module.
				liveViewerModel.ClientMainModel.ChangeActiveModule(clientModules[0].ModulePresentationModel);
				searchModel = clientModules[0].ModulePresentationModel as PmodSearch;
			}
            
            // The result is null when the module is not a PmodSearch, and then no search starts.
            if (searchModel == null) return;
			searchModel.SearchInLive(selectedDevice, StartSearchTime);					
		}

		public bool IsOpenableSearchModule()
		{
			return liveViewerModel.ClientMainModel.CheckModuleCount(ClientModuleType.Search);
		}
		
		#endregion Methods
		#region IDisposable Members

		public void Dispose()
		{
			Uninitialize();
		}

		#endregion
		#region Event Handlers

		private void LiveCameraHandler_ActiveCameraChanged(object sender, EventArgs e)
		{
			// Going through the property means SelectedDeviceChanged fires only when the device
			// really changes.
			SelectedDevice = (LiveCameraHandler.ActiveCamera != null) ? LiveCameraHandler.ActiveCamera.Device : null;
		}

		private void SystemPermissions_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			OnSystemPermissionChanged();
		}

		private void DevicePermissions_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			OnDevicePermissionChanged();
		}
		#endregion Event Handlers
	}
}
