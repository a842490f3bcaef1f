/*
 * Carries the data of a zoom request: a zoom percentage and the center point, built from separate
 * X and Y values. Both are fixed when the object is constructed and can only be read afterwards.
 */
using System;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public class ZoomControllerEventArgs : EventArgs
    {
        private int zoomPercent;
        private System.Drawing.Point centerPosition;

        public ZoomControllerEventArgs(int percent, int centerX, int centerY)
        {
            zoomPercent = percent;
            centerPosition = new System.Drawing.Point(centerX, centerY);
        }

        public int ZoomPercent
        {
            get { return zoomPercent; }
        }

        public System.Drawing.Point CenterPosition
        {
            get { return centerPosition; }
        }

    }

}
