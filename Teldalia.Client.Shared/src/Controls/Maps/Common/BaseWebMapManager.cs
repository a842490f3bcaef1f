/*
 * Wraps an IMapDisplayControl and supplies the event plumbing for derived map managers. Derived
 * code raises centre, zoom, map type, marker and draw events through the protected On* methods.
 * Each of those methods does nothing when no handler is attached or while events are suppressed.
 * Suppression holds while either the lock flag or the initializing flag is set. It also resolves
 * the default marker icon file for a tree node and direction, and measures the image size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;


using Teldalia.Common.Generic;
using Teldalia.Common.Client;

using Teldalia.Client.Shared.Controls.Maps.EventHandlers;
using Teldalia.Client.Shared.Controls.Maps.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class BaseWebMapManager
	{
		public event CenterLocationChangedEventHandler CenterLocationChanged;
		public event ZoomLevelChangedEventHandler ZoomLevelChanged;
		public event MapTypeChangedEventHandler MapTypeChanged;

		public event AddingMarkerEventHandler AddingMarker;
		public event AddedMarkerEventHandler AddedMarker;
		public event RemovedMarkerEventHandler RemovedMarker;

		public event MarkerMouseClickEventHandler MarkerMouseClick;
		public event MarkerMouseOverEventHandler MarkerMouseOver;
		public event MarkerMouseOutEventHandler MarkerMouseOut;
		public event EndMapDrawEventHandler EndMapDraw;

		public BaseWebMapManager(IMapDisplayControl browser)
		{
			this.webBrowser = browser;
			// Scroll bars are switched off on the display control as soon as the manager takes it
			// over.
			this.webBrowser.ScrollBarsEnabled = false;
		}

		public virtual IMapDisplayControl WebBrowser
		{
			get
			{
				return webBrowser;
			}
		}

		/// <summary>
		/// True if either the lock flag or the initializing flag is set; either one alone
		/// suppresses every event.
		/// </summary>
		protected bool IsEventLocked
		{
			get
			{
				if (lockEvent || this.IsInitializing)
				{
					return true;
				}
				return false;
			}
		}

		public bool IsInitializing
		{
			get
			{
				return isInitializing;
			}
		}

		/// <summary>
		/// Events raised while locked are dropped, not queued, so listeners never learn of changes
		/// made during a lock or during initialization.
		/// </summary>
		protected void OnCenterLocationChanged()
		{
			if (this.CenterLocationChanged == null)
				return;

			if (IsEventLocked)
				return;

			this.CenterLocationChanged(this, EventArgs.Empty);
		}

		protected void OnZoomLevelChanged()
		{
			if (this.ZoomLevelChanged == null)
				return;

			if (IsEventLocked)
				return;

			this.ZoomLevelChanged(this, EventArgs.Empty);
		}

		protected void OnMapTypeChanged()
		{
			if (this.MapTypeChanged == null)
				return;

			if (IsEventLocked)
				return;

			this.MapTypeChanged(this, EventArgs.Empty);
		}

		protected void OnAddingMarker(AddingMarkerEventArgs e)
		{
			if (this.AddingMarker == null)
				return;

			if (IsEventLocked)
				return;

			this.AddingMarker(this, e);
		}

		protected void OnAddedMarker(MarkerEventArgs e)
		{
			if (this.AddedMarker == null)
				return;

			if (IsEventLocked)
				return;

			this.AddedMarker(this, e);
		}

		protected void OnRemovedMarker(MarkerEventArgs e)
		{
			if (this.RemovedMarker == null)
				return;

			if (IsEventLocked)
				return;

			this.RemovedMarker(this, e);
		}

		protected void OnMarkerMouseClick(MarkerEventArgs e)
		{
			if (this.MarkerMouseClick == null)
				return;

			if (IsEventLocked)
				return;

			this.MarkerMouseClick(this, e);
		}

		protected void OnMarkerMouseOver(MarkerEventArgs e)
		{
			if (this.MarkerMouseOver == null)
				return;

			if (IsEventLocked)
				return;

			this.MarkerMouseOver(this, e);
		}

		protected void OnMarkerMouseOut(MarkerEventArgs e)
		{
			if (this.MarkerMouseOut == null)
				return;

			if (IsEventLocked)
				return;

			this.MarkerMouseOut(this, e);
		}

		protected void OnEndMapDraw()
		{
			if (this.EndMapDraw == null)
				return;

			if (IsEventLocked)
				return;

			this.EndMapDraw(this, EventArgs.Empty);
		}

		/// <summary>
		/// Maps the node type and markerWay to an icon under Global.ImageFolderPath. A markerWay of
		/// 270 selects left, 90 right, 360 up and 180 down; any other value gives the plain icon.
		/// Example: a Sensor with 90 resolves to Map_Sensor_right.png. The method returns true,
		/// with imageSize set, only when the file exists and loads. For an object that is not an
		/// ITeldaliaTreeNode, it returns false and leaves both ref values untouched.
		/// </summary>
		protected bool GetDefaultMarkerImage(object relatedObject, ref string imagePath, ref Size imageSize, int markerWay)
		{
			ITeldaliaTreeNode node = relatedObject as ITeldaliaTreeNode;

			if (node == null)
				return false;

			switch (node.GetNodeType())
			{
				case TeldaliaNodeType.CameraFolder:
				case TeldaliaNodeType.Camera:
					{
						if (markerWay == 270)
						{
							imagePath = string.Format("{0}\\Map_Camera_left.png", Global.ImageFolderPath);
						}
						else if (markerWay == 90)
						{
							imagePath = string.Format("{0}\\Map_Camera_right.png", Global.ImageFolderPath);
						}
						else if (markerWay == 360)
						{
							imagePath = string.Format("{0}\\Map_Camera_up.png", Global.ImageFolderPath);
						}
						else if (markerWay == 180)
						{
							imagePath = string.Format("{0}\\Map_Camera_down.png", Global.ImageFolderPath);
						}
					else
					{
						imagePath = string.Format("{0}\\Map_Camera.png", Global.ImageFolderPath);
					}
				}
				break;
			case TeldaliaNodeType.VideoServer:
				{
					imagePath = string.Format("{0}\\Map_VideoServer.png", Global.ImageFolderPath);
				}
				break;
			case TeldaliaNodeType.Sensor:
				{
					if (markerWay == 270)
					{
						imagePath = string.Format("{0}\\Map_Sensor_left.png", Global.ImageFolderPath);
					}
					else if (markerWay == 90)
					{
						imagePath = string.Format("{0}\\Map_Sensor_right.png", Global.ImageFolderPath);
					}
					else if (markerWay == 360)
					{
						imagePath = string.Format("{0}\\Map_Sensor_up.png", Global.ImageFolderPath);
					}
					else if (markerWay == 180)
					{
						imagePath = string.Format("{0}\\Map_Sensor_down.png", Global.ImageFolderPath);
					}
					else
					{
						imagePath = string.Format("{0}\\Map_Sensor.png", Global.ImageFolderPath);
					}
				}
				break;
			// Tampering and map link nodes share one icon whatever the direction.
			case TeldaliaNodeType.TamperingFolder:
			case TeldaliaNodeType.Tampering:
			case TeldaliaNodeType.MapLinkFolder:
			case TeldaliaNodeType.MapLink:
				imagePath = string.Format("{0}\\Map_maplink.png", Global.ImageFolderPath);
				break;
			case TeldaliaNodeType.Relay:
				{
					if (markerWay == 270)
					{
						imagePath = string.Format("{0}\\Map_Relay_left.png", Global.ImageFolderPath);
					}
					else if (markerWay == 90)
					{
						imagePath = string.Format("{0}\\Map_Relay_right.png", Global.ImageFolderPath);
					}
					else if (markerWay == 360)
					{
						imagePath = string.Format("{0}\\Map_Relay_up.png", Global.ImageFolderPath);
					}
					else if (markerWay == 180)
					{
						imagePath = string.Format("{0}\\Map_Relay_down.png", Global.ImageFolderPath);
					}
					else
					{
						imagePath = string.Format("{0}\\Map_Relay.png", Global.ImageFolderPath);
					}
				}
				break;
			case TeldaliaNodeType.Speaker:
				{
					if (markerWay == 270)
					{
						imagePath = string.Format("{0}\\Map_Audio_left.png", Global.ImageFolderPath);
					}
					else if (markerWay == 90)
					{
						imagePath = string.Format("{0}\\Map_Audio_right.png", Global.ImageFolderPath);
					}
					else if (markerWay == 360)
					{
						imagePath = string.Format("{0}\\Map_Audio_up.png", Global.ImageFolderPath);
					}
					else if (markerWay == 180)
					{
						imagePath = string.Format("{0}\\Map_Audio_down.png", Global.ImageFolderPath);
					}
					else
					{
						imagePath = string.Format("{0}\\Map_Audio.png", Global.ImageFolderPath);
					}
				}
				break;
			// Microphones reuse the same Audio icons as speakers.
			case TeldaliaNodeType.Microphone:
				{
					if (markerWay == 270)
					{
						imagePath = string.Format("{0}\\Map_Audio_left.png", Global.ImageFolderPath);
					}
					else if (markerWay == 90)
					{
						imagePath = string.Format("{0}\\Map_Audio_right.png", Global.ImageFolderPath);
					}
					else if (markerWay == 360)
					{
						imagePath = string.Format("{0}\\Map_Audio_up.png", Global.ImageFolderPath);
					}
					else if (markerWay == 180)
					{
						imagePath = string.Format("{0}\\Map_Audio_down.png", Global.ImageFolderPath);
					}
					else
					{
						imagePath = string.Format("{0}\\Map_Audio.png", Global.ImageFolderPath);
					}
				}
				break;
			default:
				// An empty path makes the length check below fail, so unlisted node types return
				// false.
				imagePath = "";
				break;
		}

			// A missing file is reported, and the method then returns false through the check
			// below.
			if (!File.Exists(imagePath))
				Global.FileNotFoundMessage(imagePath);

			if (imagePath.Length > 0 && File.Exists(imagePath))
			{
				// The image is loaded only to read its size and is disposed at once, so the file
				// is not left open.
				Image img = Image.FromFile(imagePath);

				if (img != null)
				{
					imageSize = img.Size;
					img.Dispose();
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The lock is a plain boolean rather than a counter, so with nested Begin calls the first
		/// EndLockEvent unlocks.
		/// </summary>
		public void BeginLockEvent()
		{
			this.lockEvent = true;
		}

		public void EndLockEvent()
		{
			this.lockEvent = false;
		}

		/// <summary>
		/// This flag is separate from the lock, so EndLockEvent does not end initialization, and
		/// EndInit does not end a lock.
		/// </summary>
		public void BeginInit()
		{
			this.isInitializing = true;
		}

		public void EndInit()
		{
			this.isInitializing = false;
		}

		#region Datas
		IMapDisplayControl webBrowser;

		bool lockEvent = false;
		bool isInitializing = false;

		#endregion
	}
}
