/*
 * Shows a device's relays in a drop-down and switches the chosen one on or off through the
 * connection's video manager. LoadData fills the relay list and the drop-down in the same order,
 * so a selected index maps straight to a relay. Each switch request starts a one-second timer, and
 * its single tick raises ChangedRelayStatus so listeners can re-read relay state after the command
 * has had time to act.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
namespace Teldalia.Client.LiveViewer.Pages
{
	public partial class PageRelayControl : Teldalia.Client.Shared.Pages.TeldaliaPageBase
	{
		public PageRelayControl()
		{
			this.InitializeComponent();
			this.eventTimer.Interval = 1000;//look for a change in the relay status
			this.eventTimer.Tick += OnTimer;
		}
		
		/// <summary>
		/// Kept in the same order as the drop-down items, which the click handlers rely on to map
		/// SelectedIndex to a relay.
		/// </summary>
		private List<Relay> relayList = new List<Relay>();
		private Timer eventTimer = new Timer();
		
		private BRANELORConnection Connect {
			get { return Global.BRANELORConnection; }
		}
		
		/// <summary>
		/// Called by the designer's Dispose before the component container is released, so the
		/// timer cannot tick on a disposed page.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			if (disposing) {
				eventTimer.Stop();
				eventTimer.Dispose();
			}
		}
		
		public void LoadData(Device device)
		{
			comboBoxSelectRelay.Properties.Items.Clear();
			relayList.Clear();
			// A device that has a parent shows its parent's relays; otherwise it shows its own.
			if (device.ParentDevice != null) {
				foreach (Relay childRelay in device.ParentDevice.ChildRelays) {
					relayList.Add(childRelay);
					comboBoxSelectRelay.Properties.Items.Add(childRelay.Device.DeviceName);
				}
			} else {
				foreach (Relay childRelay in device.ChildRelays) {
					relayList.Add(childRelay);
					comboBoxSelectRelay.Properties.Items.Add(childRelay.Device.DeviceName);
				}
			}
			// With no relays, nothing is selected here and both buttons do nothing.
			if (relayList.Count > 0) {
				comboBoxSelectRelay.SelectedIndex = 0;
			}
		}
		
		private void m_btnRelayOn_Click(object sender, EventArgs e)
		{
			// Returns when nothing is selected (-1) or the index lies outside the relay list.
			if (comboBoxSelectRelay.SelectedIndex < 0 || comboBoxSelectRelay.SelectedIndex >= relayList.Count)
				return;
			Relay selectedRelay = relayList[comboBoxSelectRelay.SelectedIndex];
			((Teldalia.Client.Shared.Interfaces.ILiveStreamHandler)Connect.VideoManager).ControlOutput(selectedRelay.DeviceID, true);
			eventTimer.Start(); // start the event timer
		}
		
		private void m_btnRelayOff_Click(object sender, EventArgs e)
		{
			if (comboBoxSelectRelay.SelectedIndex < 0 || comboBoxSelectRelay.SelectedIndex >= relayList.Count)
				return;
			Relay selectedRelay = relayList[comboBoxSelectRelay.SelectedIndex];
			((Teldalia.Client.Shared.Interfaces.ILiveStreamHandler)Connect.VideoManager).ControlOutput(selectedRelay.DeviceID, false);
			eventTimer.Start(); // start the event timer
		}
		
		private void OnTimer(object sender, System.EventArgs e)
		{
			// Stopping first makes the timer fire once per switch request.
			eventTimer.Stop();
			this.OnChangedRelayStatus();
		}
		
		EventHandler ChangedRelayStatusEvent;
		/// <summary>
		/// Raised when the relay status may have changed.
		/// </summary>
		public event EventHandler ChangedRelayStatus {
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ChangedRelayStatusEvent += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ChangedRelayStatusEvent -= value; }
		}
		
		/// <summary>
		/// Raises the ChangedRelayStatus event.
		/// </summary>
		private void OnChangedRelayStatus()
		{
			// With no subscribers the delegate is null, so nothing is raised.
			if ((ChangedRelayStatusEvent != null)) {
				ChangedRelayStatusEvent(this, EventArgs.Empty);
			}
		}
	}
}
