/*
 * Carries a marker's string ID, fixed at construction, to event handlers.
 */
using System;

namespace Teldalia.Client.Shared.Controls.Maps.EventHandlers {
	public class MarkerEventArgs : EventArgs {
		private string markerID;

		public MarkerEventArgs(string id) {
			this.markerID = id;
		}

		public string MarkerID {
			get { return this.markerID; }
		}
	}
}
