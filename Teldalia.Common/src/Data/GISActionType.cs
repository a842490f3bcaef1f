namespace Teldalia.Common.Data
{
	/* ●●●●●●●●●●●● 중 요 ●●●●●●●●●●●●
	 * GisCommon과 동일해야 합니다.
	 * GisActionType.cs
	 */
	public enum GISActionType
	{
		/// <summary>
		/// The member order must match the matching enum in GisCommon, because values are exchanged
		/// by position.
		/// </summary>
		None,
		MoveMap,			//지도이동
		Popup,				//모든카메라 디스플레이	
		Proximity,			//근접 리스트 검색
		RadarAuto,			//GPS 타겟 연속 계속 갱신
		RadarTracking,		//GPS 타겟 움직임
		RadarTrackingMove,	//GPS 타겟 지도추적 이동
		RadarStop,			//GPS 타겟 정지
		RadarPause,			//GPS 타겟 일시정지
		Change2DMap,		//2D 지도보기
		Change3DMap,		//3D 지도보기
		ChangeAllMap,		//2D/3D 지도함께 보기
		ChangeSession,		//통합로그인 세션으로 이동 ( 사용자 정보는 보지 않음 )
		AllClosePopup,		//모든 카메라화면 닫기
		SendRemoteClient,	//통합관제와 GIS인 경우 GIS에서 통합관제로 명령주기
		SendGIS,			//통합관제와 GIS인 경우 통합관제에서 GIS로 명령주기
		RadarSearch,		//지도( SW에서..) 위치기반 검색
		RadarSearchStop,	//지도( SW에서..) 위치기반 검색중지
		SendMessage,		//문자메시지 보내기
		GISClientMapChanged,
		GISRadarSequenceStarted
		
	}

}
