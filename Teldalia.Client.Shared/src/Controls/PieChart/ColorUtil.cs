using System.Drawing;

namespace Teldalia.Client.Shared.Controls.PieChart
{
    /// <summary>
    /// Pure static helpers; the struct holds no instance state.
    /// </summary>
    public struct ColorUtil
    {
        public static readonly float BrightnessEnhancementFactor1 = 0.3f;
        public static readonly float BrightnessEnhancementFactor2 = 0.5f;

        /// <summary>
        /// Factor range -1..1 keeps each channel within 0..255. Outside it Color.FromArgb throws.
        /// Alpha is always preserved.
        /// </summary>
        public static Color CreateColorWithCorrectedLightness(Color color, float correctionFactor)
        // Creates a system.drawing.color "color" from a color struct and applies a lightness correction factor by multiplying each
        // basic color value with the correction factor
        {
            if (correctionFactor == 0) return color;

            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            // Negative darkens toward black: -0.3 scales R 200 to 140.
            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }
    }
}
