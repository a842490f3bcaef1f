/*
 * Empty XML message with root RequestAllCameras; the element on its own asks for information on
 * all registered cameras.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestAllCameras"),
    Description("Triumi에 등록된 모든 카메라 정보 요청")]
    public class IMSPRequestAllCameras
    {
        public IMSPRequestAllCameras()
        {
        }
    }
}
