using System;
using System.ComponentModel;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.ResourceProvider
{
	/// <summary>
	/// One image of a ResourceProvider: an image, or else an icon taken from the resource class
	/// ResourceType names.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ResourceImageItem
	{
		public Icon Icon { get; set; }

		public Image Image { get; set; }

		public Type ResourceType { get; set; }

		/// <summary>
		/// The image this item gives: Image when set, else the icon as a bitmap; null when neither.
		/// </summary>
		public Image GetImage()
		{
			if (this.Image != null)
				return this.Image;
			return this.Icon == null ? null : this.Icon.ToBitmap();
		}
	}
}
