using System.Drawing;
using System.Reflection;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
	/// <summary>
	/// YahooMapImage의 Class입니다.
	/// </summary>
	/// <remarks>YahooMAP의 하위 Class입니다.</remarks>
	public class YahooImage : YahooMapAPIBase
	{
		/// <summary>
		/// Null until CreateInstance succeeds. While it is null, getters return empty defaults ("",
		/// empty Size or Point, 0) and setters do nothing.
		/// </summary>
		private object yahooImage = null;
		
		public YahooImage(YahooMapManager manager) : base(manager)
		{
		}

		/// <summary>
		/// YahooMapImage의 Instance 입니다.
		/// </summary>
		public object Instance
		{
			// Any object can be assigned here. It is used as a script image without a check.
			get
			{
				return yahooImage;
			}
			set
			{
				yahooImage = value;
			}
		}

		/// <summary>
		/// YahooMapImage의 이미지 URL입니다.
		/// </summary>
		public string Src
		{
			get
			{
				return GetImageSource();
			}
			set
			{
				SetImageSource(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 사이즈입니다.
		/// </summary>
		public Size Size
		{
			get
			{
				return GetImageSize();
			}
			set
			{
				SetImageSize(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 Windows Offset입니다.
		/// </summary>
		public Point OffsetSmartWindow
		{
			get
			{
				return GetOffsetSmartWindow();
			}
			set
			{
				SetOffsetSmartWindow(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 Offset입니다.
		/// </summary>
		public Point Offset
		{
			get
			{
				return GetOffset();
			}
			set
			{
				SetOffset(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 넓이입니다.
		/// </summary>
		public int Width
		{
			get
			{
				return GetWidth();
			}
			set
			{
				SetWidth(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 높이입니다.
		/// </summary>
		public int Height
		{
			get
			{
				return GetHeight();
			}
			set
			{
				SetHeight(value);
			}
		}

		/// <summary>
		/// YahooMapImage의 Instance를 정의합니다.
		/// </summary>
		public void CreateInstance()
		{
			// A failed or skipped script call sets the field back to null, which discards any
			// earlier instance.
			yahooImage = ExecuteScript("CreateYImage", null);
		}

		/// <summary>
		/// YahooMapImage의 Instance를 입력된 자료를 이용하여 정의합니다.
		/// </summary>
		public void CreateInstance(string srcImage, Size sizeImage, Point offsetSmartWindow, Point offset)
		{
			// Each conversion makes its own script call. If one returns null, that null is passed
			// in its slot to CreateYImage.
			yahooImage = ExecuteScript("CreateYImage", new object[] { srcImage, ConvertFromSize(sizeImage), ConvertFromPoint(offsetSmartWindow), ConvertFromPoint(offset) });
		}

		/// <summary>
		/// YahooMapImage의 이미지 URL을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>이미지 URL</returns>
		public string GetImageSource()
		{
			if (yahooImage == null)
			{
				return "";
			}

			// A null src stays null. A non-string value throws InvalidCastException.
			string url = (string)yahooImage.GetType().InvokeMember("src", BindingFlags.GetProperty, null, yahooImage, null);
			return url;
		}

		/// <summary>
		/// YahooMapImage의 이미지 URL을 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="path">이미지 경로</param>
		public void SetImageSource(string path)
		{
			if (yahooImage == null)
			{
				return;
			}

			yahooImage.GetType().InvokeMember("src", BindingFlags.SetProperty, null, yahooImage, new object[] { path });
		}

		/// <summary>
		/// YahooMapImage의 사이즈를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>이미지 사이즈</returns>
		public Size GetImageSize()
		{
			if (yahooImage == null)
			{
				return new Size();
			}

			object objSize = yahooImage.GetType().InvokeMember("size", BindingFlags.GetProperty, null, yahooImage, null);
			// If the script returns no size object, ConvertFromYSize throws.
			return ConvertFromYSize(objSize);
		}

		/// <summary>
		/// YahooMapImage의 사이즈를 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="size">이미지 사이즈</param>
		public void SetImageSize(Size size)
		{
			if (yahooImage == null)
			{
				return;
			}

			// ConvertFromSize may return null while the map is not ready, and that null is then
			// assigned as the image size.
			yahooImage.GetType().InvokeMember("size", BindingFlags.SetProperty, null, yahooImage, new object[] { ConvertFromSize(size) });
		}

		/// <summary>
		/// YahooMapImage의 Smart Window의 Offset을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>Smart Window Offset</returns>
		public Point GetOffsetSmartWindow()
		{
			if (yahooImage == null)
			{
				return new Point();
			}

			object objPoint = yahooImage.GetType().InvokeMember("offsetSmartWindow", BindingFlags.GetProperty, null, yahooImage, null);
			return ConvertFromYCoordPoint(objPoint);
		}

		/// <summary>
		/// YahooMapImage의 Smart Window의 Offset을 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="point">point Smart Window Offset</param>
		public void SetOffsetSmartWindow(Point point)
		{
			if (yahooImage == null)
			{
				return;
			}

			yahooImage.GetType().InvokeMember("offsetSmartWindow", BindingFlags.SetProperty, null, yahooImage, new object[] { ConvertFromPoint(point) });
		}

		/// <summary>
		/// YahooMapImage의 Offset을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>YahooMapImage Offset</returns>
		public Point GetOffset()
		{
			if (yahooImage == null)
			{
				return new Point();
			}

			object objPoint = yahooImage.GetType().InvokeMember("offset", BindingFlags.GetProperty, null, yahooImage, null);
			return ConvertFromYCoordPoint(objPoint);
		}

		/// <summary>
		/// YahooMapImage의 Offset을 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="point">Offset</param>
		public void SetOffset(Point point)
		{
			if (yahooImage == null)
			{
				return;
			}

			yahooImage.GetType().InvokeMember("offset", BindingFlags.SetProperty, null, yahooImage, new object[] { ConvertFromPoint(point) });
		}

		/// <summary>
		/// YahooMapImage의 넓이를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>YahooMapImage 넓이</returns>
		public int GetWidth()
		{
			if (yahooImage == null)
			{
				return 0;
			}

			// "Width" and "Height" are separate script members from "size" and are capitalised
			// differently. The unboxing cast needs a boxed int.
			int width = (int)yahooImage.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, yahooImage, null);
			return width;
		}

		/// <summary>
		/// YahooMapImage의 넓이를 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="width">YahooMapImage의 넓이</param>
		public void SetWidth(int width)
		{
			if (yahooImage == null)
			{
				return;
			}

			yahooImage.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, yahooImage, new object[] { width });
		}

		/// <summary>
		/// YahooMapImage의 높이를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>YahooMapImage의 높이</returns>
		public int GetHeight()
		{
			if (yahooImage == null)
			{
				return 0;
			}

			int height = (int)yahooImage.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, yahooImage, null);
			return height;
		}

		/// <summary>
		/// YahooMapImage의 높이를 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="height">YahooMapImage의 높이</param>
		public void SetHeight(int height)
		{
			if (yahooImage == null)
			{
				return;
			}

			yahooImage.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, yahooImage, new object[] { height });
		}
	}
}
