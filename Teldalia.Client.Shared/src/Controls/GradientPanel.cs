/*
 * A Panel whose background is a linear gradient from BackColor to GradientColor at the angle
 * Rotation, with BackgroundImage then drawn over it at its own size in the top-left corner.
 * Setting either property or resizing the panel invalidates it, so the gradient is rebuilt over
 * the current client area on the next paint. Errors during painting are logged instead of being
 * allowed to propagate.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    [ToolboxBitmapAttribute(typeof(Panel))]
    public class GradientPanel : Panel
    {
        private Color _gradientColor;
        private float _rotation;

        public GradientPanel()
        {
            this.Resize += GradientPanel_Resize;
        }

        private void GradientPanel_Resize(object sender, System.EventArgs e)
        {
            // The gradient is computed from the whole ClientRectangle, so the entire panel must be
            // repainted whenever its size changes.
            this.Invalidate();
        }
        
        public Color GradientColor
        {
            get
            {
                return _gradientColor;
            }
            set
            {
                _gradientColor = value;
                this.Invalidate();
            }
        }

        public float Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
                this.Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // A zero-width or zero-height rectangle cannot form a LinearGradientBrush, so
                // painting is skipped while the panel is collapsed.
                if (this.ClientRectangle.Width < 1 || this.ClientRectangle.Height < 1)
                    return;
                // The angle argument of LinearGradientBrush is in degrees, so a Rotation of 90
                // runs the gradient vertically.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.BackColor, GradientColor, Rotation))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }

                if (this.BackgroundImage != null)
                {
                    int width = this.BackgroundImage.Width;
                    int height = this.BackgroundImage.Height;
                    // The base background painting is not called, so BackgroundImageLayout is not
                    // applied; the image is always drawn at its own pixel size at (0,0).
                    var rect = new Rectangle(0, 0, width, height);
                    e.Graphics.DrawImage(this.BackgroundImage, rect);
                }

            }
            catch (System.Exception exc)
            {
                LogWriter.WriteLogEntry(exc);
            }
        }
    }
}
