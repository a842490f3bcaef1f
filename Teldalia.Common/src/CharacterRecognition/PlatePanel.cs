/*
 * Wraps one detected plate candidate: its bounding rectangle in OpenCV form plus the kind of
 * detection that produced it. A candidate can be built from a point contour, which is reduced to
 * its upright bounding box by Cv2.BoundingRect, or from a ready rectangle. The box can be read
 * back as a System.Drawing rectangle.
 */
using OpenCvSharp;                  // OpenCvlib
using System.Collections.Generic;
using System.Drawing;

namespace Teldalia.Common.CharacterRecognition
{
    public class PlatePanel
    {
        DetectionKind detectionKind;    // 교통정보/진입차량
        Rect boundCvRect;             // 내부 사각형 구조체 [left/top/width/height]

        #region POLYPROPERTY
        public DetectionKind DetectionKind
        {
            get { return detectionKind; }
            set { detectionKind = value; }
        }
        public Rect BoundCvRect
        {
            get { return boundCvRect; }
            set { boundCvRect = value; }
        }
        // CvRect --> Rectangle 변환
        public Rectangle BoundRectangle
        {
            get 
            {
                // Copies the four values unchanged, so coordinates stay in the source image's
                // pixel space.
                return new Rectangle(
                    BoundCvRect.Left, BoundCvRect.Top,
                    BoundCvRect.Width, BoundCvRect.Height);
            }
        }
        #endregion

        #region CONSTRUCTION/DESTRUCTION
        // 시퀀스 버전
        public PlatePanel(IEnumerable<OpenCvSharp.Point> _plateSeq, DetectionKind _kind)
            : this(Cv2.BoundingRect(_plateSeq), _kind)
        {
        }

        // 구조체 직접 전달 버전
        public PlatePanel(Rect _plateRect, DetectionKind _kind)
        {
            detectionKind = _kind;
            boundCvRect = _plateRect;
        }
        ~PlatePanel()
        {
        }
        #endregion
    }
}
