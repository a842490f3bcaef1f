using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Client
{
	/// <summary>
	/// 원격 개체로 상호 작용하는 인스턴스를 나타냅니다.
	/// </summary>
    [Serializable]
    [XmlRootAttribute("Remoting")]
	public class AppInteropRemoting : AppInteropItemBase
    {
        /// <summary>
        /// Required by XmlSerializer. The name and URL are null until set.
        /// </summary>
        public AppInteropRemoting() : base() { }
		/// <summary>
		/// AppInteropRemoting 클래스의 새 인스턴스를 초기화 합니다.
		/// </summary>
		/// <param name="type">상호 운용 종류</param>
		/// <param name="url">URL</param>
		public AppInteropRemoting(AppInteropType type, string url) : this(string.Empty, type, url) { }
		/// <summary>
		/// AppInteropRemoting 클래스의 새 인스턴스를 초기화 합니다.
		/// </summary>
		/// <param name="name">이름</param>
		/// <param name="type">상호 운용 종류</param>
		/// <param name="url">URL</param>
		public AppInteropRemoting(string name, AppInteropType type, string url) : 
			base(name, type)
		{
			_url = url;
		}

		string _url;
		/// <summary>
		/// 원격 개체 주소를 가져오거나 설정합니다.
		/// </summary>
		public string URL
		{
			get { return _url; }
			set { _url = value; }
		}
	}
}
