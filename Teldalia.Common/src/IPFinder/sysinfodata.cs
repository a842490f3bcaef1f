using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Teldalia.Common.IPFinder
{
	/// <summary>
	/// 장비의 Signiture 정보 구조 구현
	/// </summary>
	/// <remarks>
	/// Version 값에 따라 Client(CamManager) 에서 사용할 정보의 범위를 걸러낸다.
	/// 
	/// 
	/// 장비 정보의 호환성을 유지 하기 위해서는, 추가된 변수는 항상 Version 과 DefaultValue 가 정의 되어야 한다.
	/// Version 은 Client(CamManager)의 버전으로 해석되어야 하며, DefaultValue 는 Default 로 동작하는 경우를 대비한다.
	/// </remarks>
	[StructLayoutAttribute(LayoutKind.Sequential)]
	public struct SysInfoData
	{
		/// <summary>
		/// Stays 0 until SetVersion parses a version string; no setter exists on Version.
		/// </summary>
		private double xmlVersion;

		#region Version History : 모니터 출력용 정보 구조
		private string manufacturer;
		private string modelName;
		private int dsiDeviceType;
		private int dsiDeviceModel;
		private int dsiAlternativeType;
		private int dsiAlternativeModel;
		#endregion

		#region Version History : 명령 수행용 정보 구조
		private int commandPort;
		private int videoCount;
		private int audioInCount;
		private int audioOutCount;
		private int relayCount;
		private int sensorCount;
		#endregion

		#region Version History : 기타 기능 지원
		/// <summary>
		/// Null means the device did not state PTZ support.
		/// </summary>
		private bool? supportPtz;
		#endregion

		#region Version History : ver.1.1 : 클립 백업 기능 지원
		/// <summary>
		/// Nullable so that a value the device did not send is null rather than false or 0.
		/// </summary>
		private Nullable<bool> supportClipBackup;
		private Nullable<int> clipBackupPort;
		#endregion

		#region Version History : ver.1.1 : 헬스체크 기능 지원
		private Nullable<bool> supportHealthCheck;
		private Nullable<int> healthCheckPort;
		#endregion

		/// <summary>
		/// 장비에서 Broadcast 되는 정보의 XML 버전
		/// </summary>
		/// <remarks>장비의 지원 기능 확인을 위한 로직이 포함되므로 반드시 필요</remarks>
		public double Version
		{
			// Read by the code that checks which optional features the device supports.
			get { return this.xmlVersion; }
		}

		/// <summary>
		/// 제조사
		/// </summary>
		public string Manufacturer
		{
			get { return this.manufacturer; }
			set { this.manufacturer = value; }
		}

		/// <summary>
		/// 모델 명
		/// </summary>
		public string ModelName
		{
			get { return this.modelName; }
			set { this.modelName = value; }
		}

		/// <summary>
		/// DSI 장비 타입
		/// </summary>
		public int DSIDeviceType
		{
			get { return this.dsiDeviceType; }
			set { this.dsiDeviceType = value; }
		}

		/// <summary>
		/// DSI 장비 모델 번호
		/// </summary>
		public int DSIDeviceModel
		{
			get { return this.dsiDeviceModel; }
			set { this.dsiDeviceModel = value; }
		}

		/// <summary>
		/// DSI 장비 타입
		/// </summary>
		/// <remarks>
		/// 장비가 Dual Channel 장비 인 경우, Primary, Alternative 로 구분하여, 최초 Add 시에는 Primary 를 Add 하고, Alternative 가 존재하는 경우 추가 Add 한다.
		/// </remarks>
		public int DSIAlternativeType
		{
			get { return this.dsiAlternativeType; }
			set { this.dsiAlternativeType = value; }
		}

		/// <summary>
		/// DSI 장비 모델 번호
		/// </summary>
		/// <remarks>
		/// 장비가 Dual Channel 장비 인 경우, Primary, Alternative 로 구분하여, 최초 Add 시에는 Primary 를 Add 하고, Alternative 가 존재하는 경우 추가 Add 한다.
		/// </remarks>
		public int DSIAlternativeModel
		{
			get { return this.dsiAlternativeModel; }
			set { this.dsiAlternativeModel = value; }
		}

		/// <summary>
		/// Command Port
		/// </summary>
		public int CommandPort
		{
			get { return this.commandPort; }
			set { this.commandPort = value; }
		}

		/// <summary>
		/// Video Channel 수
		/// </summary>
		public int VideoCount
		{
			get { return this.videoCount; }
			set { this.videoCount = value; }
		}

		/// <summary>
		/// Audio Un-Mix Channel 수
		/// </summary>
		/// <remarks>
		/// Audio 를 개별 Un-Mix Channel 개 단위로 받아 볼 수 있는 수
		/// </remarks>
		public int AudioInCount
		{
			get { return this.audioInCount; }
			set { this.audioInCount = value; }
		}

		/// <summary>
		/// Audio Mix Channel 수
		/// </summary>
		/// <remarks>
		/// Audio 를 Mix Channel 개 단위로 송신할 수 있는 수
		/// </remarks>
		public int AudioOutCount
		{
			get { return this.audioOutCount; }
			set { this.audioOutCount = value; }
		}

		/// <summary>
		/// 릴레이 출력 수
		/// </summary>
		/// <remarks>
		/// 장비의 Dry-Contact 릴레이 확팅 단위
		/// </remarks>
		public int RelayCount
		{
			get { return this.relayCount; }
			set { this.relayCount = value; }
		}

		/// <summary>
		/// 센서 입력 수
		/// </summary>
		/// <remarks>
		/// 장비의 Dry-Contact 센서 확팅 단위
		/// </remarks>
		public int SensorCount
		{
			get { return this.sensorCount; }
			set { this.sensorCount = value; }
		}

		/// <summary>
		/// PTZ 제어 지원 여부
		/// </summary>
		public bool? SupportPtz
		{
			get { return this.supportPtz; }
			set { this.supportPtz = value; }
		}

		/// <summary>
		/// 클립 백업 기능 지원 여부
		/// </summary>
		[SysInformationAttribute(Version = 1.1, DefaultValue = false)]
		public Nullable<bool> SupportClipBackup
		{
			get { return this.supportClipBackup; }
			set { this.supportClipBackup = value; }
		}

		/// <summary>
		/// 클립 백업 서비스 제어 Service Port
		/// </summary>
		[SysInformationAttribute(Version = 1.1, DefaultValue = 0)]
		public Nullable<int> ClipBackupPort
		{
			get { return this.clipBackupPort; }
			set { this.clipBackupPort = value; }
		}

		/// <summary>
		/// 헬스체크 기능 지원 여부
		/// </summary>
		[SysInformationAttribute(Version = 1.1, DefaultValue = false)]
		public Nullable<bool> SupportHealthCheck
		{
			get { return this.supportHealthCheck; }
			set { this.supportHealthCheck = value; }
		}

		/// <summary>
		/// 헬스체크 서비스 제어 Service Port
		/// </summary>
		[SysInformationAttribute(Version = 1.1, DefaultValue = 0)]
		public Nullable<int> HealthCheckPort
		{
			get { return this.healthCheckPort; }
			set { this.healthCheckPort = value; }
		}

		/// <summary>
		/// 비어있는 구조체를 반환
		/// </summary>
		public static readonly SysInfoData Empty = new SysInfoData();

		public override bool Equals(object obj)
		{
			// ValueType.Equals compares field by field, so two instances with the same field
			// values are equal, and strings compare by content.
			return base.Equals(obj);
		}

		/// <summary>
		/// Comparing against Empty is true only while every field still holds its default,
		/// including xmlVersion 0 and null Nullable fields.
		/// </summary>
		public static bool operator ==(SysInfoData data1, SysInfoData data2)
		{
			return data1.Equals(data2);
		}

		public static bool operator !=(SysInfoData data1, SysInfoData data2)
		{
			return !data1.Equals(data2);
		}

		/// <summary>
		/// XML 의 버전 정보를 설정한다.
		/// </summary>
		/// <param name="versionString">if not set 0.0</param>
		public void SetVersion(string versionString)
		{
			// Version 정보를 얻을 수 없다면 Ver.1.0 구조로서 해석한다.
			if (string.IsNullOrEmpty(versionString))
				return;

			double version = 0;
			// A string that does not parse leaves xmlVersion unchanged, so it stays 0 on a fresh
			// instance.
			if (!double.TryParse(versionString, out version))
				return;

			// 0.1 ~ 1.x
			this.xmlVersion = version;
			object boxed = this;

			// Reflection finds every public property, but only those tagged with
			// SysInformationAttribute are considered below.
			foreach (PropertyInfo property in this.GetType().GetProperties())
			{
				object[] atts = property.GetCustomAttributes(typeof(SysInformationAttribute), false);
				if (atts.Length > 0)
				{
					// Only the first SysInformationAttribute on a property is read.
					SysInformationAttribute att = atts[0] as SysInformationAttribute;
					// Only properties whose attribute Version is at or below the parsed version
					// qualify. For example, a parsed 1.0 skips the four ver.1.1 properties, while
					// 1.1 or 1.2 selects them.
					if (!(att.Version > version))
						property.SetValue(boxed, att.DefaultValue, null);
				}
			}
			this = (SysInfoData)boxed;
		}
	}
}
