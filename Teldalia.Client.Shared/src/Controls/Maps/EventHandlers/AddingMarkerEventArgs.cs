/*
 * Carries a marker's position and related object to handlers of a marker-adding event, which can
 * fill in image path, size, offsets and name, or set a cancel flag, on the same instance.
 */
using System;
using System.Drawing;
using Teldalia.Client.Shared.Controls.Maps.Common;

namespace Teldalia.Client.Shared.Controls.Maps.EventHandlers {
	public class AddingMarkerEventArgs : EventArgs {
		private GeoPoint markerGeoPoint;
		private Point markerPoint;
		private string imagePath;
		private Size imageSize;
        private Point offsetSmartWindow;
		private Point offset;
		private bool isCancel;
		private string markerName;
		private Object relatedObject;
		
		/// <summary>
		/// Stores only the geographic position, so MarkerPoint keeps the default Point, (0, 0).
		/// </summary>
		public AddingMarkerEventArgs(GeoPoint point, Object obj) {
			this.markerGeoPoint = point;
			this.relatedObject = obj;
		}
		/// <summary>
		/// Stores only the screen point, so MarkerGeoPoint keeps its type's default value.
		/// </summary>
		public AddingMarkerEventArgs(Point point, Object obj) {
			this.markerPoint = point;
			this.relatedObject = obj;
		}

		public GeoPoint MarkerGeoPoint {
			get { return this.markerGeoPoint; }
		}
		public Point MarkerPoint {
			get { return this.markerPoint; }
		}
        public string ImagePath {
			get { return imagePath; }
			set { this.imagePath = value; }
		}
        public Size ImageSize
        {
            get { return this.imageSize; }
            set { this.imageSize = value; }
        }
        public Point OffsetSmartWindow
        {
            get { return this.offsetSmartWindow; }
            set { this.offsetSmartWindow = value; }
        }
		public Point Offset {
			get { return this.offset; }
			set { this.offset = value; }
		}
		public string Name {
			get { return this.markerName; }
			set { this.markerName = value; }
		}
		/// <summary>
		/// Starts false, and a handler sets it true to flag the addition as cancelled.
		/// </summary>
		public bool IsCancel {
			get{ return this.isCancel;}
			set{this.isCancel = value;}
		}
		public Object RelatedObject {
			get { return this.relatedObject; }
		}
	}
}
