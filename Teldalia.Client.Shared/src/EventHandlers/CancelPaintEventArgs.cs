/*
 * Paint event data that carries the same Graphics and clip rectangle as a normal paint event, plus
 * a settable IsCancel flag that stays false until a handler sets it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Summary description for CancelPaintEventArgs.
    /// </summary>
    public class CancelPaintEventArgs
        : PaintEventArgs
    {
        private bool isCancel = false;

        public CancelPaintEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }

        /// <summary>
        /// Copies Graphics and ClipRectangle from an existing paint event.
        /// </summary>
        public CancelPaintEventArgs(PaintEventArgs e)
            : this(e.Graphics, e.ClipRectangle)
        {
        }

        public bool IsCancel
        {
            get { return this.isCancel; }
            set { this.isCancel = value; }
        }
    }
}
