using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Client
{
	/// <summary>
	/// 상호 운용(Interop) 기본 클래스를 나타냅니다.
	/// </summary>
    [Serializable]
    [XmlInclude(typeof(AppInteropWindowMessage))]
    [XmlInclude(typeof(AppInteropRemoting))]
	public abstract class AppInteropItemBase
	{
		/// <summary>
		/// Required by XmlSerializer to rebuild derived items.
		/// </summary>
		public AppInteropItemBase()
		{
		}

		/// <summary>
		/// AppInteropInfoItem 클래스의 새 인스턴스를 초기화 합니다.
		/// </summary>
		/// <param name="name">이름</param>
		/// <param name="type">상호 운용 종류</param>
		public AppInteropItemBase(string name, AppInteropType type)
		{
			_interopName = name;
			_interopType = type;
		}

		protected string _interopName;
		/// <summary>
		/// 이름을 가져오거나 설정합니다.
		/// </summary>
		public string Name
		{
			get { return _interopName; }
			set { _interopName = value; }
		}
		protected AppInteropType _interopType;
		/// <summary>
		/// 상호 운용 종류를 가져오거나 설정합니다.
		/// </summary>
		public AppInteropType InteropType
		{
			get { return _interopType; }
			set { _interopType = value; }
		}
	}
}
