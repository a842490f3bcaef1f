using System;
using System.Drawing;
using System.Reflection;

using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
	/// <summary>
	/// YahooMap의 Class입니다.
	/// </summary>
	/// <remarks>YahooMAP의 하위 Class입니다.</remarks>
	public class YahooMap : YahooMapAPIBase
	{
		public YahooMap(YahooMapManager manager)
			: base(manager)
		{
		}

		/// <summary>
		/// YahooMap의 Instance 입니다.
		/// </summary>
		public object Instance
		{
			// No caching: each read makes a script call and returns null while the map is not
			// ready.
			get
			{
				return GetMapHandle();
			}
		}

		/// <summary>
		/// 맵유형 target을 설정하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.GetMapHandle()의 setMapType() 함수를 이용해 맵유형 target 변경</remarks>
		/// <param name="mapType">변경하려는 맵 타입</param>
		public void SetMapType(string mapType)
		{
			// Like every method in this class, this fetches the handle again and does nothing when
			// it is null. An exception from InvokeMember below is not caught.
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("setMapType", BindingFlags.InvokeMethod, null, handle, new object[] { mapType });
		}

		/// <summary>
		/// 현재 맵타입을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>yahoomap.js 파일 안에 getCurrentMapType() 함수를 이용하여 현재 맵 유형 리턴</remarks>
		/// <returns>현재 맵 유형</returns>
		public string GetCurrentMapType()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return "";
			}

			object currentMapType = handle.GetType().InvokeMember("getCurrentMapType", BindingFlags.InvokeMethod, null, handle, null);
			// A null script result gives null, not "". A non-string value throws.
			return (string)currentMapType;
		}

		/// <summary>
		/// 가능한 맵유형들을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>MapTypes의 리스트</returns>
		public string[] GetMapTypes()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object mapTypes = handle.GetType().InvokeMember("getMapTypes", BindingFlags.InvokeMethod, null, handle, null);
			// The cast only succeeds if the value returned is already a .NET string array.
			// Otherwise it throws InvalidCastException.
			return (string[])mapTypes;
		}

		/// <summary>
		/// target에 맵유형 조정을 위한 컨트롤을 더하는 메쏘드입니다.
		/// </summary>
		/// <remarks>addTypeControl() 함수는 일반, 하이브리드, 위성과 같이 지도의 유형을 결정하는 함수이다.</remarks>
		public void AddTypeControl()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addTypeControl", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 지도 위의 어떤 위치에 마커를 추가하는 메쏘드입니다.
		/// </summary>
		/// <remarks>addMarker() 함수를 이용하여 마커 추가 후 경도, 위도 값을 찍어준다.</remarks>
		/// <param name="point">추가할 위치 좌표</param>
		/// <param name="id">마커에 출력할 문자열</param>
		public void AddMarker(GeoPoint point, string id)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// The converted point can be null if the script call failed. It is passed on
			// unchanged.
			object converted_point = ConvertFromGeoPoint(point);
			handle.GetType().InvokeMember("addMarker", BindingFlags.InvokeMethod, null, handle, new object[] { converted_point, id });
		}

		/// <summary>
		/// YahooMap에 Marker를 추가하는 메쏘드입니다.
		/// </summary>
		/// <param name="marker">추가하려는 마커</param>
		public void AddMarker(object marker)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addMarker", BindingFlags.InvokeMethod, null, handle, new object[] { marker });
		}

		/// <summary>
		/// YahooMap에 Overlay를 추가하는 메쏘드입니다.
		/// </summary>
		/// <param name="overlay">추가하려는 마커</param>
		public void AddOverlay(object overlay)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addOverlay", BindingFlags.InvokeMethod, null, handle, new object[] { overlay });
		}

		/// <summary>
		/// target에 이동을 도와주는 컨트롤을 추가하는 메쏘드입니다.
		/// </summary>
		/// <remarks>addPanControl() 함수는 전체적인 지도의 이동을 결정하는 함수이다.</remarks>
		public void AddPanControl()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addPanControl", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// target에 줌을 조절할 수 있는 컨트롤을 더하는 메쏘드입니다.
		/// </summary>
		public void AddZoomLong()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addZoomLong", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// target에 줌을 조절할 수 있는 컨트롤을 더하는 메쏘드입니다.
		/// </summary>
		/// <remarks>addZoomShort() 함수는 지도의 확대, 축소를 결정한다.</remarks>
		public void AddZoomShort()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addZoomShort", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 지도에서 위도와 경도를 픽셀 값으로 변경해주는 메쏘드입니다.
		/// </summary>
		/// <param name="point">변환하려는 좌표</param>
		/// <returns>변환된 좌표</returns>
		public Point ConvertLatLonXY(GeoPoint point)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return new Point();
			}

			// A null pt is absorbed by ConvertFromYCoordPoint as (0,0), which looks the same as
			// the top-left pixel.
			object pt = handle.GetType().InvokeMember("convertLatLonXY", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point) });
			return ConvertFromYCoordPoint(pt);
		}

		/// <summary>
		/// 지도에서 픽셀 값을 위도, 경도 값으로 변경해주는 메쏘드입니다.
		/// </summary>
		/// <param name="point">픽셀 위치</param>
		/// <returns>위도, 경도 값</returns>
		public GeoPoint ConvertXYLatLon(Point point)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return new GeoPoint();
			}

			object pt = handle.GetType().InvokeMember("convertXYLatLon", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromPoint(point) });
			// Unlike the reverse conversion, a null pt here throws NullReferenceException inside
			// ConvertFromYGeoPoint.
			return ConvertFromYGeoPoint(pt);
		}

		/// <summary>
		/// 지도를 드래그하는 기능을 제거하는 메쏘드입니다.
		/// </summary>
		/// <remarks>지도를 능동적으로 움직일 수 없게 한다.</remarks>
		public void DisableDragMap()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("disableDragMap", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 지도의 중심과 줌을 설정하는 메쏘드입니다.
		/// </summary>
		/// <remarks>지도의 중심으로부터의 상대적인 주소를 설정하여 그린다.</remarks>
		/// <param name="point">지도의 중심</param>
		/// <param name="level">레벨(한 칸의 크기)</param>
		public void DrawZoomAndCenter(GeoPoint point, int level)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("drawZoomAndCenter", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point), level });
		}

		/// <summary>
		/// 지도의 중심과 줌을 설정하는 메쏘드입니다.
		/// </summary>
		/// <remarks>
		/// https://developer.yahoo.com/maps/ajax/V3/examples/zoomAndCenterAddress.html
		/// https://developer.yahoo.com/maps/ajax/V3/examples/marker.html
		/// https://developer.yahoo.com/maps/ajax/V3/examples/markers.html
		/// https://developer.yahoo.com/maps/ajax/V3/examples/localsearch.html
		/// 지도의 중심으로부터의 주소를 설정하여 그린다.
		/// </remarks>
		/// <param name="address">지도의 중심</param>
		/// <param name="level">레벨(한 칸의 크기)</param>
		public void DrawZoomAndCenter(string address, int level)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// 한글일 경우 encode 후 설정해야 한다.
			object encodedValue = ExecuteScript("encodeURIComponent", new object[] { address });
			// encodeURIComponent runs through the same ExecuteScript path, for example "Seoul
			// Station" becomes "Seoul%20Station". A null result (initializing or script error)
			// drops the whole call.
			if (encodedValue == null)
			{
				return;
			}

			// The encoded string goes in the slot that the other overload fills with a geo point.
			handle.GetType().InvokeMember("drawZoomAndCenter", BindingFlags.InvokeMethod, null, handle, new object[] { encodedValue, level });
		}

		/// <summary>
		/// 지도의 드래그를 가능하게 하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.EnableDragMap()함수를 이용하여 마우스로 마운의 끌어가기를 가능하게 한다.</remarks>
		public void EnableDragMap()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("enableDragMap", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 현재 왼쪽 위, 오른쪽 아래 점의 지구상 좌표를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>getBoundsLatLon() 함수를 이용하여 지도 범위를 리턴한다.</remarks>
		/// <returns>지도 범위</returns>
		public BoundsGeoPoint GetBoundsLatLon()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return new BoundsGeoPoint();
			}

			object result = handle.GetType().InvokeMember("getBoundsLatLon", BindingFlags.InvokeMethod, null, handle, null);
			// A null result from getBoundsLatLon throws in ConvertFromYBoundsPoint.
			return ConvertFromYBoundsPoint(result);
		}

		/// <summary>
		/// 현재 뷰의 중심의 지구상 좌표를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>getCenterLatLon() 함수를 이용하여 지도의 중심을 리턴한다.</remarks>
		/// <returns>지도 중심</returns>
		public GeoPoint GetCenterLatLon()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return new GeoPoint();
			}

			object point = handle.GetType().InvokeMember("getCenterLatLon", BindingFlags.InvokeMethod, null, handle, null);
            return ConvertFromYGeoPoint(point);
		}

		/// <summary>
		/// 지도의 너비와 높이를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>지도의 너비와 높이</returns>
		public Size GetContainerSize()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return new Size();
			}

			object size = handle.GetType().InvokeMember("getContainerSize", BindingFlags.InvokeMethod, null, handle, null);
			return ConvertFromYSize(size);
		}

		/// <summary>
		/// 내부 반지름을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>내부 반지름</returns>
		public int GetInnerRadius()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return 0;
			}

			// The script must return an integer-typed number, or the unboxing cast throws.
			int radius = (int)handle.GetType().InvokeMember("getInnerRadius", BindingFlags.InvokeMethod, null, handle, null);
			return radius;
		}

		/// <summary>
		/// 마커들의 ID를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>마커의 ID</returns>
		public string[] GetMarkerIDs()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object array = handle.GetType().InvokeMember("getMarkerIDs", BindingFlags.InvokeMethod, null, handle, null);
			// An empty array gives null, not a zero-length array, so callers must check for null.
			int length = (int)array.GetType().InvokeMember("length", BindingFlags.GetProperty, null, array, null);
			if (length <= 0)
			{
				return null;
			}

			// The script array's toString joins its elements with commas, for example ["m1","m2"]
			// becomes "m1,m2" and then {"m1","m2"}. An ID that contains a comma splits into
			// several entries.
			string strMarkerIDs = (string)array.GetType().InvokeMember("toString", BindingFlags.InvokeMethod, null, array, null);
			string[] ids = strMarkerIDs.Split(',');
			return ids;
		}

		/// <summary>
		/// ID에 해당하는 마커 객체를 얻어오는 메쏘드입니다.
		/// </summary>
		/// <param name="id">마커 ID</param>
		/// <returns>마커 객체</returns>
		public object GetMarkerObject(string id)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object marker = handle.GetType().InvokeMember("getMarkerObject", BindingFlags.InvokeMethod, null, handle, new object[] { id });
			return marker;
		}

		/// <summary>
		/// 외부 반지름을 나타내는 메쏘드입니다.
		/// </summary>
		/// <returns>외부 반지름</returns>
		public int GetOuterRadius()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return 0;
			}

			int radius = (int)handle.GetType().InvokeMember("getOuterRadius", BindingFlags.InvokeMethod, null, handle, null);
			return radius;
		}

		/// <summary>
		/// 설정 줌 레벨에 맞는 x units per pixel에 관한 비를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.getUnitsPerPixel() 함수를 이용해 지도의 비율을 얻어온다.</remarks>
		/// <param name="zoomLevel">지도 Zoom 레벨</param>
		/// <returns>지도 Zoom 레벨에 대한 비율</returns>
		public object GetUnitsPerPixel(int zoomLevel)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			// The ratio is returned as the raw script value. The caller has to convert it.
			object ratio = handle.GetType().InvokeMember("getUnitsPerPixel", BindingFlags.InvokeMethod, null, handle, new object[] { zoomLevel });
			return ratio;
		}

		/// <summary>
		/// 현재의 줌 레벨을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>지도의 Zoom 레벨</returns>
		public int GetZoomLevel()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return 0;
			}

			// The unboxing cast needs a boxed int.
			int zoomLevel = (int)handle.GetType().InvokeMember("getZoomLevel", BindingFlags.InvokeMethod, null, handle, null);
			return zoomLevel;
		}

		/// <summary>
		/// 주어진 위치 리스트에 적합한 줌 레벨을 계산하여 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>어떤 객체가 모두 화면에 보이게 줌 레벨을 설정할 때 사용</remarks>
		/// <param name="points">객체의 위치</param>
		/// <returns>범위 Zoom 레벨</returns>
		public int GetZoomLevel(GeoPoint[] points)
		{
			return 0;
		}

		/// <summary>
		/// 좌표 리스트에 적합한 Best Zoom 레벨을 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>getBestZoomAndCenter() 함수는 리턴 값으로 Position 객체를 가짐(center & span)
		/// center is a GeoPoint(lat & lon)
		/// span is a LatLonSpan(latSpan & lonSpan)</remarks>
		/// <param name="points">좌표 리스트</param>
		/// <returns>좌표 리스트의 범위</returns>
		public object GetBestZoomAndCenter(GeoPoint[] points)
		{
			return null;
		}

		/// <summary>
		/// 현재 맵 유형에 적합한 zoom 숫자 리스트를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.getZoomValidLevels() 함수는 지도 유형에 따른 줌 레벨을 리턴한다.</remarks>
		/// <returns>현재 지도 유형에 적합한 zoom 숫자 리스트</returns>
		public string[] GetZoomValidLevels()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object array = handle.GetType().InvokeMember("getZoomValidLevels", BindingFlags.InvokeMethod, null, handle, null);
			int length = (int)array.GetType().InvokeMember("length", BindingFlags.GetProperty, null, array, null);
			if (length <= 0)
			{
				return null;
			}

			string strLevels = (string)array.GetType().InvokeMember("toString", BindingFlags.InvokeMethod, null, array, null);
			// Levels come back as strings, for example "1,2,3" becomes {"1","2","3"}. The caller
			// must parse them. An empty list gives null.
			string[] levels = strLevels.Split(',');
			return levels;
		}

		/// <summary>
		/// 지도가 드래그 할 수 있는지 여부를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.isDragMapEnabled() 함수는 유저가 지도를 움직일 수 있는지 여부를 리턴한다.
		/// disableDragMap() 이 호출되면 false를 리턴한다.</remarks>
		/// <returns>드래그 가능 여부</returns>
		public bool IsDragMapEnabled()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return false;
			}

			// The script must return a boolean, or the unboxing cast throws.
			bool enabled = (bool)handle.GetType().InvokeMember("isDragMapEnabled", BindingFlags.InvokeMethod, null, handle, null);
			return enabled;
		}

		/// <summary>
		/// 주어진 위치로 지도의 이동을 담당하는 메쏘드입니다.
		/// </summary>
		/// <remarks>panToLatLon() 함수는 object가 오른쪽 위 사분면에 위치해 있으면 해당 4등분을 제외한 다른 면으로부터
		/// 부드러운 loop로 이동을 시켜준다.</remarks>
		/// <param name="point">지도의 위치</param>
		public void panToLatLon(GeoPoint point)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("panToLatLon", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point) });
		}

		/// <summary>
		/// 주어진 픽셀 값을 중앙으로 지도 이동을 담당하는 메쏘드입니다.
		/// </summary>
		/// <remarks>panToXY() 함수는 object가 오른쪽 위 사분면에 위치해 있으면 해당 4등분을 제외한 다른 면으로부터
		/// 부드러운 loop로 이동을 시켜준다.</remarks>
		/// <param name="point">지도의 위치</param>
		public void panToXY(Point point)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("panToXY", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromPoint(point) });
		}

		/// <summary>
		/// ID로 마커를 지도에서 지우는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.removeMarker() 함수를 이용해 지도 위에 있는 특정 ID값을 가진 마커를 지도에서 지운다.</remarks>
		/// <param name="id">마커의 ID</param>
		public void RemoveMarker(string id)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("removeMarker", BindingFlags.InvokeMethod, null, handle, new object[] { id });
		}

		/// <summary>
		/// 모든 마커를 지도에서 제거하는 메쏘드입니다.
		/// </summary>
		public void RemoveMarkersAll()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("removeMarkersAll", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// YahooMap에 Overlay를 지우는 메쏘드입니다.
		/// </summary>
		/// <param name="overlay">지우려는 마커</param>
		public void RemoveOverlay(object overlay)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

            try
            {
                // Only removeOverlay has its failures logged and swallowed. Every other map call
                // lets the reflection exception reach the caller.
                handle.GetType().InvokeMember("removeOverlay", BindingFlags.InvokeMethod, null, handle, new object[] { overlay });
            }
            catch (Exception err)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(err);
            }

		}

		/// <summary>
		/// target에 이동을 도와주는 컨트롤을 삭제하는 메쏘드입니다.
		/// </summary>
		/// <remarks>removePanControl() 함수는 이미 설정된 지도의 이동 방식을 결정하는 함수를 삭제한다.</remarks>
		public void RemovePanControl()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("removePanControl", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// target에 등록되어 있는 좌 줌 컨트롤을 제거하는 메쏘드입니다.
		/// </summary>
		/// <remarks>removeZoomControl() 함수는 이미 설정된 지도의 Zoom 형태를 결정하는 함수를 삭제한다.</remarks>
		public void RemoveZoomControl()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("removeZoomControl", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 컨테이너의 너비와 높이를 재설정 메쏘드입니다.
		/// </summary>
		/// <param name="size">변경할 컨테이터의 사이즈</param>
		public void ResizeTo(Size size)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// If ConvertFromSize returns null, resizeTo receives null.
			handle.GetType().InvokeMember("resizeTo", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromSize(size) });
		}

		/// <summary>
		/// 지도의 Zoom 단계를 설정하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.setZoomLevel() 함수는 속도가 느려지므로 상대적인 줌을 권장함</remarks>
		/// <param name="level">설정할 Zoom 단계</param>
		public void SetZoomLevel(int level)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// The level is forwarded without a range check.
			handle.GetType().InvokeMember("setZoomLevel", BindingFlags.InvokeMethod, null, handle, new object[] { level });
		}

		/// <summary>
		/// 지도의 범위에 대한 Zoom단계를 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="minZoom">최소 Zoom 단계</param>
		/// <param name="maxZoom">최대 Zoom 단계</param>
		public void SetZoomRange(int minZoom, int maxZoom)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// Neither value is checked, including whether minZoom is at most maxZoom.
			handle.GetType().InvokeMember("setZoomRange", BindingFlags.InvokeMethod, null, handle, new object[] { minZoom, maxZoom });
		}

		/// <summary>
		/// 특정 위치에 SmartWindow(말풍선)을 보여주는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.showSmartWindow() 함수는 Callout을 가진 특별한 위치에 팝업을 보여준다.</remarks>
		/// <param name="point">SmartWindow를 보여줄 위치</param>
		/// <param name="text">SmartWindow에 보여질 글</param>
		public void ShowSmartWindow(GeoPoint point, string text)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("showSmartWindow", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point), text });
		}

		/// <summary>
		/// 어노테이션을 설정하는 메쏘드입니다.
		/// </summary>
		/// <param name="annotation">어노테이션</param>
		public void SetAnnotation(object annotation)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("setAnnotation", BindingFlags.InvokeMethod, null, handle, new object[] { annotation });
		}

		/// <summary>
		/// 어노테이션을 얻어오는 메쏘드입니다.
		/// </summary>
		/// <returns>어노테이션</returns>
		public object GetAnnotation()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object annotation = handle.GetType().InvokeMember("getAnnotation", BindingFlags.InvokeMethod, null, handle, null);
			return annotation;
		}

		/// <summary>
		/// 지도의 모양을 변경할 수 있는 메쏘드입니다.
		/// </summary>
		/// <remarks>임베드시에도 스크롤바는 생기지 않으며, 상단 툴바가 제거되고 하단 우측에
		/// 로고가 위치하도록 지도의 형태를 생성한다.</remarks>
		/// <param name="type">지도의 유형</param>
		/// <returns>URL</returns>
		public string ExportFormat(string type)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return "";
			}

			// A non-string result throws InvalidCastException.
			string url = (string)handle.GetType().InvokeMember("exportFormat", BindingFlags.InvokeMethod, null, handle, new object[] { type });
			return url;
		}

		/// <summary>
		/// 줌 바를 가로로 추가하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.addZoomScale() 함수는 범위 층을 밝힌 map에 scale 바를 더해준다.</remarks>
		public void AddZoomScale()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("addZoomScale", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// target으로부터 줌 바를 제거하는 메쏘드입니다.
		/// </summary>
		public void RemoveZoomScale()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("removeZoomScale", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 더블클릭에 의한 지도의 드래그를 방지하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.DisablePanOnDoubleClick() 함수는 더블클릭에 의한 지도의 이동을 방지한다.</remarks>
		public void DisablePanOnDoubleClick()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("disablePanOnDoubleClick", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// 키보드 제어를 끄는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.disableKeyControls() 함수는 키보드에 의한 줌 레벨을 수정하지 못한다.</remarks>
		public void DisableKeyControls()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("disableKeyControls", BindingFlags.InvokeMethod, null, handle, null);
		}

		/// <summary>
		/// GeoRSS를 처리하는 메쏘드입니다.
		/// </summary>
		/// <remarks>이 기능은 서버 측이 필요하다. URL은 GeoRSS와 GeoRSS로 조정된 XML 문서의 현재 위치와 위치 정보를 가지고 있다.
		/// resize를 보려면 Resize Map을, overlay를 보려면 Add Overlays 버튼을 누른다.</remarks>
		/// <param name="url">GeoRSS를 처리하는 URL</param>
		public void ProcessGeoRSS(string url)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("processGeoRSS", BindingFlags.InvokeMethod, null, handle, new object[] { url });
		}

		/// <summary>
		/// 지도의 중심에서 주어진 반경 1(km) 안의 박스 1 범위필터를 갖는 로컬 검색을 하고 
		/// 15개 이상의 지도 마커를 보인다.
		/// </summary>
		/// <remarks>YahooMap.searchLocal() 함수는 point-of-interest(공공시설 위치) 정보가 들어있는 map 을
		/// 얻어오기 위해 현재의 맵에 마커와 텍스트가 있는 SmartWindow(말풍선)을 보여주고
		/// 주변 얼마만큼(km)의 반지름 안의 지정한 건물이나 점으로부터 몇 개 정도의 결과값 창을 보여줄
		/// 지를 반환한다.</remarks>
		/// <param name="point">지정한 건물이나 점</param>
		/// <param name="query">검색할 내용</param>
		/// <param name="radius">검색 범위(km)</param>
		/// <param name="result">결과값을 보여줄 창의 수</param>
		public void SearchLocal(GeoPoint point, string query, double radius, int result)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// Arguments are passed in the order point, query, radius (km, double), result count
			// (int). The script receives them in exactly that order.
			handle.GetType().InvokeMember("searchLocal", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point), query, radius, result });
		}

		/// <summary>
		/// 주어진 중심에서 주어진 반경 km 안에 트레픽 인시던스 정보를 위한 로컬 검색을 하고 
		/// 15개 이상의 지도 마커를 보이는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.searchTraffic() 함수는 트래픽 인시던스 정보 맵을 얻기 위해 현재의 맵에 마커와 텍스트가
		/// 있는 SmartWindow(말풍선)을 보여준다.</remarks>
		/// <param name="point">주어진 중심</param>
		/// <param name="radius">검색 범위(km)</param>
		public void SearchTraffic(GeoPoint point, double radius)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("searchTraffic", BindingFlags.InvokeMethod, null, handle, new object[] { ConvertFromGeoPoint(point), radius });
		}

		/// <summary>
		/// 좌표 리스트에 대한 GeoBox를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.getGeoBox() 함수는 좌표에 대해 적합한 경계 박스를 산출한다.</remarks>
		/// <param name="points">경계 박스를 구하려는 위치 리스트</param>
		/// <returns>좌표 리스트에 대한 GeoBox</returns>
		public object GetGeoBox(GeoPoint[] points)
		{
			return null;
		}

		/// <summary>
		/// map 객체 안에 이미 추가되어 있는 polyline의 ID 리스트를 리턴하는 메쏘드입니다.
		/// </summary>
		/// <returns>ID 리스트</returns>
		public string[] GetPolylineIDs()
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object array = handle.GetType().InvokeMember("getPolylineIDs", BindingFlags.InvokeMethod, null, handle, null);
			int length = (int)array.GetType().InvokeMember("length", BindingFlags.GetProperty, null, array, null);
			if (length <= 0)
			{
				return null;
			}

			string strPointsIDs = (string)array.GetType().InvokeMember("toString", BindingFlags.InvokeMethod, null, array, null);
			// The same comma join and split as GetMarkerIDs, so IDs that contain commas split.
			string[] ids = strPointsIDs.Split(',');
			return ids;
		}

		/// <summary>
		/// map 객체로부터 주어진 ID의 polyline의 객체를 가져오는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.getPolylineObject() 함수는 polyline의 객체를 리턴해준다.</remarks>
		/// <param name="id">polyline의 ID</param>
		/// <returns>polyline 객체</returns>
		public object GetPolylineObject(string id)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return null;
			}

			object polyline = handle.GetType().InvokeMember("getPolylineObject", BindingFlags.InvokeMethod, null, handle, new object[] { id });
			return polyline;
		}

		/// <summary>
		/// 주소에 대한 지오코드 검색을 하는 메쏘드입니다.
		/// </summary>
		/// <remarks>YahooMap.geoCodeAddress() 함수는 x,y 픽셀 위치의 검색에 대한 적합한 경계 박스를 계산한다.</remarks>
		/// <param name="address">검색할 주소</param>
		public void GeoCodeAddress(string address)
		{
			object handle = GetMapHandle();
			if (handle == null)
			{
				return;
			}

			// The address is sent as given, unlike DrawZoomAndCenter(string, int), which encodes
			// it first.
			handle.GetType().InvokeMember("geoCodeAddress", BindingFlags.InvokeMethod, null, handle, new object[] { address });
		}
	}
}
