namespace Teldalia.Common.Entities
{
    /// <summary>
    /// 문자인식 시스템 설정을 위한 enum
    /// </summary>
    public enum RecognitionSystemSettings
    {
        TimeInterval1,
        TimeInterval2,
        TimeInterval3,
        TimeInterval4,
        TimeInterval5,
        ZoomRate1,
        ZoomRate2,
        ZoomRate3,
        ZoomRate4,
        ZoomRate5,
        TourInterval,
        ImageCount,
        RecognitionInterval,
        RecognitionTruckVehicleInterval,
        RecognitionSUVVehicleInterval,
        ZoomIn,
        ZoomOut,
        FocusIn,
        FocusOut,
        Recognition,
        TourAllStartAndStop,
        RecognitionSiteCode,            //2010.05.05 차량인식 센터코드를 입력
        RecognitionImageQuality,        //자동차번호인식 사진의 화질
        UseOSDFontResize,               //자동차번호인식 시스템의 OSD를 표시
        UseInterlopArrearServer,        //체납정보 연동
        UseFirstStep,                   //설치자를 위한 설정만 존재하는 모드
        UseDigitalBoardGroup,           //2011.04.04 전광판의 번호판정보 그룹화를 통해 번호판정보를 노출하는 기능 옵션
        UseTvDigitalBoard               //2011.12.05 전광판 자동등록 기능 사용
    }

    /// <summary>
    /// RecognitionSettings 설정 키
    /// </summary>
    public enum RecognitionSettings
    {
        LPRServerAddress,   // LRP Server IP Address
        LPRServerPort,      // LRP Server Port
        FaceRecognitionAddress,   // LRP Server IP Address
        FaceRecognitionPort,      // LRP Server Port
        LPRServerUsedInterlockServer,      // LPR Server Used InterlockServer
    }

    /// <summary>
    /// 얼굴 등록 타입
    /// </summary>
    public enum FaceRegistrationType
    {
        Undefined,
        MissingChild,
        Criminal
    }
}
