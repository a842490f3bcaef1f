// Stands in for Emgu CV's colour types (Emgu.CV.Structure.Gray and Bgr, Emgu.CV.IColor), its
// interpolation kinds (Emgu.CV.CvEnum.INTER) and its image window (Emgu.CV.UI.ImageViewer): the
// ones PTZ calibration uses.
namespace Emgu.CV
{
    /// <summary>A colour of an image: its channel values, as doubles.</summary>
    public interface IColor
    {
        int Dimension { get; }
        double[] Channels { get; set; }
    }
}

namespace Emgu.CV.Structure
{
    public struct Gray : IColor
    {
        public Gray(double intensity) : this() { Intensity = intensity; }

        public double Intensity { get; set; }

        public int Dimension { get { return 1; } }

        public double[] Channels
        {
            get { return new double[] { Intensity }; }
            set { Intensity = value[0]; }
        }
    }

    public struct Bgr : IColor
    {
        public Bgr(double blue, double green, double red) : this()
        {
            Blue = blue;
            Green = green;
            Red = red;
        }

        public double Blue { get; set; }
        public double Green { get; set; }
        public double Red { get; set; }

        public int Dimension { get { return 3; } }

        public double[] Channels
        {
            get { return new double[] { Blue, Green, Red }; }
            set { Blue = value[0]; Green = value[1]; Red = value[2]; }
        }
    }
}

namespace Emgu.CV.CvEnum
{
    public enum INTER
    {
        CV_INTER_NN = 0,
        CV_INTER_LINEAR = 1,
        CV_INTER_CUBIC = 2,
        CV_INTER_AREA = 3,
    }
}

namespace Emgu.CV.UI
{
    /// <summary>
    /// Stands in for Emgu.CV.UI.ImageViewer: a window to show an image in.
    /// </summary>
    public class ImageViewer : System.Windows.Forms.Form
    {
    }
}
