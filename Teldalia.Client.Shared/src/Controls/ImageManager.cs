/*
 * Holds an image together with a timestamp; the constructor sets both, and read-write properties
 * let either be replaced later.
 */
using System;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls
{
  class ImageManager
  {
    private Image image;
    private DateTime datetime;

    public ImageManager(Image image, DateTime datetime)
    {
      this.image = image;
      this.datetime = datetime;
    }

    public Image Image
    {
      get { return image; }
      set { image = value; }
    }

    public DateTime DateTime
    {
      get { return datetime; }
      set { datetime = value; }
    }
  }
}
