using System;
using System.Drawing;
using System.Reflection;
using Teldalia.Client.Shared.Controls.Maps.Common;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
	/// <summary>
	/// YahooMapAPI의 기본 Class입니다.
	/// </summary>
	/// <remarks>YahooMAP의 하위 Class입니다.</remarks>
	public class YahooMapAPIBase
	{
        /// <summary>
        /// YahooMapManager의 인스턴스
        /// </summary>
        /// <remarks>YahooMapManager를 참조해 웹 브라우저 상태, 지도 상태를 체크한다.</remarks>
		private YahooMapManager mapManager = null;

		/// <summary>
		/// YahooMapAPIBase의 Constructor
		/// </summary>
		/// <remarks>YahooMapManager를 매개변수로 입력받는다.</remarks>
		public YahooMapAPIBase(YahooMapManager manager)
		{
			mapManager = manager;
		}

		/// <summary>
		/// Jscript의 함수 Handle을 리턴하는 연산 함수
		/// </summary>
		/// <remarks>YahooMapAPIBase에서 있기 때문에 다른 Class에서 사용할 수 없다.
		/// 또한 매개변수의 Jscript함수이름만 알고 있으면 사용할 수 있다.</remarks>
		/// <param name="functionName">Jscript의 함수 Handle</param>
		/// <param name="args">매개변수 리스트</param>
		/// <returns>함수 Handle을 리턴한다.</returns>
		protected object ExecuteScript(string functionName, object[] args)
		{
			// While the manager reports it is initializing, no script runs and null is returned.
			// Every caller treats null as "map not ready" and returns a default, so calls made
			// during initialization are dropped, not queued.
			if (mapManager.IsInitializing == true)
			{
				return null;
			}

			// A missing browser yields the same null as initialization, so callers cannot tell the
			// two apart.
			if (mapManager.WebBrowser == null)
			{
				return null;
			}

			object returnValue = null;
			// Any exception from InvokeScript, such as a missing script function or a script
			// error, is swallowed and turns into null. A failed call therefore looks the same as a
			// script function that returned nothing.
			try
			{
				returnValue = mapManager.WebBrowser.InvokeScript(functionName, args);
			}
			catch
			{
			}

			return returnValue;
		}

		/// <summary>
		/// YahooMap의 좌표로 변환하는 연산 함수
		/// </summary>
		/// <remarks>yahoomap.js 파일 안에 CreateYGeoPoint() 함수를 이용하여 Google map 좌표를 yahoo map 좌표로 변환한다.</remarks>
		/// <param name="point">변환하려는 좌표</param>
		/// <returns>변환된 좌표</returns>
		public object ConvertFromGeoPoint(GeoPoint point)
		{
			// The script point is created empty and its fields are then set through late binding.
			// If creation fails, null is returned and callers pass that null straight into the map
			// call.
			object objPoint = ExecuteScript("CreateYGeoPoint", null);
			if (objPoint == null)
			{
				return null;
			}
			objPoint.GetType().InvokeMember("Lat", BindingFlags.SetProperty, null, objPoint, new object[] { point.Latitude });
			objPoint.GetType().InvokeMember("Lon", BindingFlags.SetProperty, null, objPoint, new object[] { point.Longitude });

			return objPoint;
		}

		/// <summary>
		/// Google map의 좌표로 변환하는 연상 함수
		/// </summary>
		/// <param name="objPoint">Google map의 좌표</param>
		/// <returns>Google map 좌표</returns>
		public GeoPoint ConvertFromYGeoPoint(object objPoint)
		{
			GeoPoint point = new GeoPoint();
			// The unboxing cast needs a boxed double. A null objPoint throws
			// NullReferenceException, and a value of any other type throws InvalidCastException;
			// nothing here catches either.
			point.Latitude = (double)objPoint.GetType().InvokeMember("Lat", BindingFlags.GetProperty, null, objPoint, null);
			point.Longitude = (double)objPoint.GetType().InvokeMember("Lon", BindingFlags.GetProperty, null, objPoint, null);

			return point;
		}

		/// <summary>
		/// YahooMap의 좌표로 변환하는 연상 함수
		/// </summary>
		/// <param name="objPoint">YahooMap 좌표</param>
		/// <returns>YahooMap 좌표</returns>
		public Point ConvertFromYCoordPoint(object objPoint)
		{
			Point point = new Point();
			// Unlike the geo conversions, failures here are swallowed. A null or malformed object
			// gives (0,0), or keeps X if only Y fails. Convert.ToInt32 rounds to even, so 12.5
			// becomes 12 and 13.5 becomes 14.
			try
			{
				point.X = Convert.ToInt32(objPoint.GetType().InvokeMember("x", BindingFlags.GetProperty, null, objPoint, null));
				point.Y = Convert.ToInt32(objPoint.GetType().InvokeMember("y", BindingFlags.GetProperty, null, objPoint, null));
			}
			catch (Exception)
			{
			}

			return point;
		}

		/// <summary>
		/// YahooMap의 좌표로 변환하는 연상 함수
		/// </summary>
		/// <remarks>yahoomap.js 파일 안에 CreateYCoordPoint() 함수를 이용하여 위치좌표를 YahooMap 좌표로 변환한다.</remarks>
		/// <param name="point">변환하려는 좌표</param>
		/// <returns>yahoo map 좌표</returns>
		public object ConvertFromPoint(Point point)
		{
			object objPoint = ExecuteScript("CreateYCoordPoint", null);
			if (objPoint == null)
			{
				return null;
			}
			objPoint.GetType().InvokeMember("x", BindingFlags.SetProperty, null, objPoint, new object[] { point.X });
			objPoint.GetType().InvokeMember("y", BindingFlags.SetProperty, null, objPoint, new object[] { point.Y });

			return objPoint;
		}

		/// <summary>
		/// YahooMap의 객체로 변환하는 연상 함수
		/// </summary>
		/// <param name="objPoint">지도 좌표</param>
		/// <returns>지도 좌표</returns>
		public BoundsGeoPoint ConvertFromYBoundsPoint(object objPoint)
		{
			BoundsGeoPoint point = new BoundsGeoPoint();
			point.MinLatitude = (double)objPoint.GetType().InvokeMember("LatMin", BindingFlags.GetProperty, null, objPoint, null);
			point.MaxLatitude = (double)objPoint.GetType().InvokeMember("LatMax", BindingFlags.GetProperty, null, objPoint, null);
			point.MinLongitude = (double)objPoint.GetType().InvokeMember("LonMin", BindingFlags.GetProperty, null, objPoint, null);
			point.MaxLongitude = (double)objPoint.GetType().InvokeMember("LonMax", BindingFlags.GetProperty, null, objPoint, null);

			return point;
		}

		/// <summary>
		/// YahooMap의 size로 변환하는 연상 함수
		/// </summary>
		/// <param name="objSize">스크린 사이즈</param>
		/// <returns>스크린 사이즈</returns>
		public Size ConvertFromYSize(object objSize)
		{
			// The unboxing casts need boxed ints. A null objSize, or a width held as a double,
			// throws.
			return new Size((int)objSize.GetType().InvokeMember("width", BindingFlags.GetProperty, null, objSize, null),
							(int)objSize.GetType().InvokeMember("height", BindingFlags.GetProperty, null, objSize, null));
		}

		/// <summary>
		/// YahooMap의 size로 변환하는 연상 함수
		/// </summary>
		/// <remarks>CreateYSize 함수를 이용하여 사이즈를 YahooMap Size로 변환한다.</remarks>
		/// <param name="size">변환할 Size</param>
		/// <returns>Yahoo Map Size</returns>
		public object ConvertFromSize(Size size)
		{
			object objSize = ExecuteScript("CreateYSize", null);
			if (objSize == null)
			{
				return null;
			}
			objSize.GetType().InvokeMember("width", BindingFlags.SetProperty, null, objSize, new object[] { size.Width });
			objSize.GetType().InvokeMember("height", BindingFlags.SetProperty, null, objSize, new object[] { size.Height });

			return objSize;
		}

		/// <summary>
		/// 지도 객체 Handle의 COM 객체를 리턴하는 연산 함수
		/// </summary>
		/// <remarks>YahooMap의 Instance를 리턴한다.</remarks>
		/// <returns>지도 객체 Handle</returns>
		public object GetMapHandle()
		{
			// The handle is fetched from script on every call and not cached, so it can become
			// null again whenever the manager re-initializes.
			return ExecuteScript("GetMapHandle", null);
		}

		/// <summary>
		/// 이벤트 객체 Handle의 COM 객체를 리턴하는 연산 함수
		/// </summary>
		/// <returns>이벤트 객체 Handle</returns>
		public object GetEventHandle()
		{
			return ExecuteScript("GetEventHandle", null);
		}
	}
}
