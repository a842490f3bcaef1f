/*
 * Stores a four-sided area as a list of corner points plus camera position values. It picks out
 * the two top and two bottom corners by sorting a copy of the points by Y, then by X.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    public class RecognitionAreaRectangle
    {
        /// <summary>
        /// The top getters need at least two entries here and the bottom getters at least four;
        /// with fewer, the list indexer throws an out-of-range exception.
        /// </summary>
        public List<Point> EdgePoints = new List<Point>();
        private int presetNo;

        public RecognitionAreaRectangle()
        {
            // The ID defaults to the current local time, formatted with the current culture's
            // default DateTime format, and can be replaced through the setter.
            this.RecognitionAreaLineID = DateTime.Now.ToString();
        }

        #region get top, right, bottom, left
        //-- some rule for get top poistion and bottom position
        //-- step 1. sort point by Y
        //-- step 2. if X1<X2, position[0] is the correct result
        //-- step 3. if X2<X1, position[1] is the correct result

        public Point GetTopPosition1
        {
            get
            {
                // Sorting a copy leaves EdgePoints in the caller's order. Ties in Y are broken by
                // ascending X, so when the two topmost points share a Y, index 0 already has the
                // smaller or equal X. Example: (60,3) and (5,9) sort in that order; 60 is not less
                // than 5, so index 1, (5,9), is returned.
                List<Point> FourPoints = new List<Point>();
                FourPoints.AddRange(EdgePoints);
                FourPoints.Sort((p1, p2) => {
                    int YResult = p1.Y.CompareTo(p2.Y);
                    if (YResult.Equals(0))
                    {
                        return p1.X.CompareTo(p2.X);
                    }
                    else
                    {
                        return YResult;
                    }
                });

                if (FourPoints[0].X < FourPoints[1].X)
                    return FourPoints[0];
                else
                    return FourPoints[1];
            }
        }

        public Point GetTopPosition2
        {
            get
            {
                List<Point> FourPoints = new List<Point>();
                FourPoints.AddRange(EdgePoints);
                FourPoints.Sort((p1, p2) => {
                    int YResult = p1.Y.CompareTo(p2.Y);
                    if (YResult.Equals(0))
                    {
                        return p1.X.CompareTo(p2.X);
                    }
                    else
                    {
                        return YResult;
                    }
                });

                // Returns whichever of the two lowest-Y points GetTopPosition1 does not; when both
                // X values are equal, this getter returns index 0 and the other returns index 1.
                if (FourPoints[0].X < FourPoints[1].X)
                    return FourPoints[1];
                else
                    return FourPoints[0];
            }
        }

        public Point GetBottomPosition1
        {
            get
            {
                List<Point> FourPoints = new List<Point>();
                FourPoints.AddRange(EdgePoints);
                FourPoints.Sort((p1, p2) =>
                {
                    int YResult = p1.Y.CompareTo(p2.Y);
                    if (YResult.Equals(0))
                    {
                        return p1.X.CompareTo(p2.X);
                    }
                    else
                    {
                        return YResult;
                    }
                });
                // Uses indices 2 and 3, the points with the third and fourth smallest Y; with more
                // than four points these are not the two largest Y values. Example:
                // (10,5),(50,8),(12,40),(48,42) gives bottom corners (12,40) and (48,42).
                if (FourPoints[2].X < FourPoints[3].X)
                    return FourPoints[2];
                else
                    return FourPoints[3];
            }
        }

        public Point GetBottomPosition2
        {
            get
            {
                List<Point> FourPoints = new List<Point>();
                FourPoints.AddRange(EdgePoints);
                FourPoints.Sort((p1, p2) =>
                {
                    int YResult = p1.Y.CompareTo(p2.Y);
                    if (YResult.Equals(0))
                    {
                        return p1.X.CompareTo(p2.X);
                    }
                    else
                    {
                        return YResult;
                    }
                });
                if (FourPoints[2].X < FourPoints[3].X)
                    return FourPoints[3];
                else
                    return FourPoints[2];
            }
        }
        #endregion

        public int PresetNo
        {
            get { return presetNo; }
            set { presetNo = value; }
        }

        /// <summary>
        /// Plain stored values; nothing in this class reads or checks them.
        /// </summary>
        public int AbsolutePan { get; set; }
        
        public int AbsoluteTilt { get; set; }

        public int AbsoluteZoom { get; set; }

        public int AbsoluteFocus { get; set; }
        
        public string RecognitionAreaLineID { get; set; }
    }

}
