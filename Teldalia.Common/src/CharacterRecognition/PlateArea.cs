/*
 * Holds one resolution, as a width and a height, paired with a minimum and a maximum area. It is a
 * serializable settings record whose setters store values as given.
 */
using System;

namespace Teldalia.Common.CharacterRecognition
{
    [Serializable]
    public class PlateArea
    {
        private int resolutionW;
        private int resolutionH;
        private int minArea;
        private int maxArea;

        public int ResolutionW
        {
            set { resolutionW = value; }
            get { return resolutionW; }
        }
        public int ResolutionH
        {
            set { resolutionH = value; }
            get { return resolutionH; }
        }
        public int MinArea
        {
            set { minArea = value; }
            get { return minArea; }
        }
        public int MaxArea
        {
            set { maxArea = value; }
            get { return maxArea; }
        }

        /// <summary>
        /// Delegates to the four-argument constructor, so a default instance has a zero resolution
        /// and a zero area range.
        /// </summary>
        public PlateArea()
            : this(0, 0, 0, 0)
        {
        }
        public PlateArea(int w, int h, int min, int max)
        {
            resolutionW = w;
            resolutionH = h;
            minArea = min;
            maxArea = max;
        }

    }



}
