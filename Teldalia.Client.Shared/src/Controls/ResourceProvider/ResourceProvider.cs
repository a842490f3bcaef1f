using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Teldalia.Client.Shared.Controls.ResourceProvider
{
	/// <summary>
	/// Puts the shared resource images into an image collection and/or an image list: the item at
	/// index i of ResourceImages becomes image i of both, so that the indices the designer gave
	/// the bars and buttons keep pointing at the right image.
	/// </summary>
	public class ResourceProvider : Component, ISupportInitialize
	{
		private readonly ResourceImageItemCollection resourceImages;
		private ImageCollection imageCollection;
		private ImageList imageList;
		private bool initializing;

		public ResourceProvider()
		{
			this.resourceImages = new ResourceImageItemCollection(this);
		}

		public ResourceProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public ImageCollection ImageCollection
		{
			get { return this.imageCollection; }
			set { this.imageCollection = value; this.ApplyImages(); }
		}

		public ImageList ImageList
		{
			get { return this.imageList; }
			set { this.imageList = value; this.ApplyImages(); }
		}

		public Collection<ResourceImageItem> ResourceImages
		{
			get { return this.resourceImages; }
		}

		public void BeginInit()
		{
			this.initializing = true;
		}

		public void EndInit()
		{
			this.initializing = false;
			this.ApplyImages();
		}

		private void ApplyImages()
		{
			if (this.initializing)
				return;
			if (this.imageCollection != null)
				ApplyImages(this.imageCollection.Images);
			if (this.imageList != null)
				ApplyImages(this.imageList.Images);
		}

		private void ApplyImages(ImageList.ImageCollection images)
		{
			for (int i = 0; i < this.resourceImages.Count; i++)
			{
				Image image = this.resourceImages[i].GetImage();
				if (image == null)
					continue;
				if (i < images.Count)
					images[i] = image;
				else
				{
					// Items before this one that gave no image keep their index with an empty one.
					while (images.Count < i)
						images.Add(new Bitmap(1, 1));
					images.Add(image);
				}
			}
		}

		private class ResourceImageItemCollection : Collection<ResourceImageItem>
		{
			private readonly ResourceProvider owner;

			public ResourceImageItemCollection(ResourceProvider owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, ResourceImageItem item)
			{
				base.InsertItem(index, item);
				this.owner.ApplyImages();
			}

			protected override void SetItem(int index, ResourceImageItem item)
			{
				base.SetItem(index, item);
				this.owner.ApplyImages();
			}
		}
	}
}
