using Teldalia.Client.Shared.Controls.Maps.Common;
using System.Reflection;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
	/// <summary>
	/// 지도의 이벤트을 처리할 수 있게 해주는 Class
	/// </summary>
	public class YahooEvent : YahooMapAPIBase
	{
		public YahooEvent(YahooMapManager manager)
			: base(manager)
		{
		}

		/// <summary>
		/// 등록한 이벤트를 다시 등록하는 메쏘드
		/// </summary>
		/// <remarks>중복 이벤트를 등록할 때는 해당 기능을 이용하여 재 등록한다.
		/// Event를 Capture()함수에서 미리 등록해두면 yahooevent.js 파일의 Dispatch()에서 Event처리를 담당한다.</remarks>
		public void Capture(object obj, string eventName, string callback)
		{
			// With no handle (initializing or no browser), the registration is silently skipped.
			// The caller has to call Capture again once the map is ready.
			object handle = GetEventHandle();
			if (handle == null)
			{
				return;
			}

			handle.GetType().InvokeMember("Capture", BindingFlags.InvokeMethod, null, handle, new object[] { obj, eventName, callback });
		}

	}
}
