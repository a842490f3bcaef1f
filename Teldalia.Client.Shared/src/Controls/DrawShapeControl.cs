/*
 * Paints a single filled shape (rectangle, ellipse or triangle) chosen by DrawShapeType, with a
 * one-pixel black outline. Each of the three public appearance properties stores its value and,
 * when the value changed and a window handle exists, invalidates the control so OnPaint redraws
 * with the new state. OnPaint fills with a solid brush when the inner and outer colors match.
 * Otherwise it uses a vertical gradient that runs from the outer to the inner color over the top
 * half and mirrors back over the bottom half. Any exception raised while painting is logged rather
 * than propagated.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Displays a simple shape, such as triangle or rectangle
    /// </summary>
    public class DrawShapeControl : System.Windows.Forms.Control
    {
        /// <summary>
        /// Selects which branch of OnPaint runs; a value outside the three handled cases leaves
        /// only the background painted.
        /// </summary>
        DrawShapeTypeEnum drawShapeType;

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Color shapeInnerColor = Color.Black;
        private Color shapeOuterColor = Color.Black;

        private Color backColor = Color.Transparent;

        /// <summary>
        /// Ctor
        /// </summary>
        public DrawShapeControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Double buffering together with AllPaintingInWmPaint sends all drawing through
            // OnPaint into an off-screen buffer, with no separate erase step to cause flicker;
            // SupportsTransparentBackColor allows BackColor to be a transparent color.
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);

            // Stop tabbing in this control
            this.TabStop = false;
        }

        /// <summary>
        /// Gets or sets draw shape type
        /// </summary>
        [Description("Gets or sets draw shape type"),
         DefaultValue(typeof(DrawShapeTypeEnum), "Rectangle")]
        public DrawShapeTypeEnum DrawShapeType
        {
            get { return this.drawShapeType; }
            set
            {
                // Returning on an unchanged value avoids a needless repaint.
                if (this.drawShapeType == value)
                {
                    return;
                }

                this.drawShapeType = value;

                // Before the handle exists there is nothing on screen to refresh, and the first
                // paint reads the new value anyway; Invalidate(false) does not invalidate child
                // controls.
                if (this.IsHandleCreated)
                {
                    this.Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets inner color of shape
        /// </summary>
        [Description("Gets or sets inner color of shape"),
         DefaultValue(typeof(Color), "Black")]
        public Color ShapeInnerColor
        {
            get { return this.shapeInnerColor; }
            set
            {
                if (this.shapeInnerColor == value)
                {
                    return;
                }

                // Same pattern as DrawShapeType: unchanged values are skipped, and a repaint is
                // requested only once a handle exists.
                this.shapeInnerColor = value;

                if (this.IsHandleCreated)
                {
                    this.Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets outer color of shape
        /// </summary>
        [Description("Gets or sets outer color of shape"),
         DefaultValue(typeof(Color), "Black")]
        public Color ShapeOuterColor
        {
            get { return this.shapeOuterColor; }
            set
            {
                if (this.shapeOuterColor == value)
                {
                    return;
                }

                this.shapeOuterColor = value;

                if (this.IsHandleCreated)
                {
                    this.Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Stops tabbing on this control
        /// </summary>
        [Browsable(false),
         DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new bool TabStop
        {
            // The property is hidden from the property grid and designer serialization but keeps
            // the base behavior; the constructor sets it to false.
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }
        
        /// <summary>
        /// Overrides OnPaintBackground method
        /// </summary>
        /// <param name="pevent">Contains information about the control to paint</param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The default background painting fills with BackColor, which may be transparent,
            // before OnPaint draws the shape on top.
            base.OnPaintBackground(pevent);
        }
        
        /// <summary>
        /// Override the On Paint method.
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            try
            {
                pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;

                Rectangle rc1 = this.DisplayRectangle;
                // Insetting by one pixel keeps the outline inside the client area, since
                // DrawRectangle draws up to rc1.Right and rc1.Bottom inclusive. For a 100x50
                // control, rc1 becomes (1,1,98,48) and the outline spans x 1 to 99 and y 1 to 49.
                rc1.Inflate(-1, -1);

                switch (this.drawShapeType)
                {
                    case DrawShapeTypeEnum.Rectangle:
                        if (this.shapeInnerColor == this.shapeOuterColor)
                        {
                            using (System.Drawing.SolidBrush the_brush = new System.Drawing.SolidBrush(this.shapeInnerColor))
                            {
                                pe.Graphics.FillRectangle(the_brush, rc1);
                            }
                        }
                        else
                        {
                            // The gradient is defined over the top half only, and TileFlipXY
                            // mirrors it below: outer color at the top edge, inner at mid-height,
                            // outer again at the bottom. With rc1 height 48, rc2 height is 24,
                            // giving outer at y=1, inner at y=25 and outer at y=49. If rc1 is
                            // under two pixels tall, rc2 height is 0, the brush constructor
                            // throws, and the catch below logs it.
                            Rectangle rc2 = new Rectangle(rc1.Left, rc1.Top, rc1.Width, rc1.Height / 2);
                            using (LinearGradientBrush the_brush = new LinearGradientBrush(rc2,
                                shapeOuterColor, shapeInnerColor, LinearGradientMode.Vertical))
                            {
                                the_brush.WrapMode = WrapMode.TileFlipXY;
                                pe.Graphics.FillRectangle(the_brush, rc1);
                            }
                        }

                        // The outline is black whatever the fill colors are.
                        using (System.Drawing.Pen the_pen = new Pen(System.Drawing.Color.Black))
                        {
                            pe.Graphics.DrawRectangle(the_pen, rc1);
                        }
                        break;

                    case DrawShapeTypeEnum.Ellipse:
                        if (this.shapeInnerColor == this.shapeOuterColor)
                        {
                            using (System.Drawing.SolidBrush the_brush = new System.Drawing.SolidBrush(this.shapeInnerColor))
                            {
                                pe.Graphics.FillEllipse(the_brush, rc1);
                            }
                        }
                        else
                        {
                            // This is the same half-height mirrored gradient as the rectangle
                            // case, clipped to the ellipse.
                            Rectangle rc2 = new Rectangle(rc1.Left, rc1.Top, rc1.Width, rc1.Height / 2);
                            using (LinearGradientBrush the_brush = new LinearGradientBrush(rc2,
                                this.shapeOuterColor, this.shapeInnerColor, LinearGradientMode.Vertical))
                            {
                                the_brush.WrapMode = WrapMode.TileFlipXY;
                                pe.Graphics.FillEllipse(the_brush, rc1);
                            }
                        }

                        using (Pen the_pen = new Pen(Color.Black))
                        {
                            pe.Graphics.DrawEllipse(the_pen, rc1);
                        }
                        break;

                    case DrawShapeTypeEnum.Triangle:
                        using (GraphicsPath path_obj = new GraphicsPath())
                        {
                        // The path runs from the apex at the top center to the bottom right, then
                        // the bottom left, and back to the apex. With rc1 = (1,1,98,48), the apex
                        // is at (50,1) and the base runs from (99,49) to (1,49).
                        path_obj.AddLine(new Point(rc1.Left + rc1.Width / 2, rc1.Top),
                            new Point(rc1.Left + rc1.Width, rc1.Top + rc1.Height));
                        path_obj.AddLine(new Point(rc1.Left + rc1.Width, rc1.Top + rc1.Height),
                            new Point(rc1.Left, rc1.Top + rc1.Height));
                        path_obj.AddLine(new Point(rc1.Left, rc1.Top + rc1.Height),
                            new Point(rc1.Left + rc1.Width / 2, rc1.Top));

                        if (this.shapeInnerColor == this.shapeOuterColor)
                        {
                            using (System.Drawing.SolidBrush the_brush = new System.Drawing.SolidBrush(this.shapeInnerColor))
                            {
                                pe.Graphics.FillPath(the_brush, path_obj);
                            }
                        }
                        else
                        {
                            // The gradient rectangle matches the other shapes, so the triangle
                            // shades the same way.
                            Rectangle rc2 = new Rectangle(rc1.Left, rc1.Top, rc1.Width, rc1.Height / 2);
                            using (LinearGradientBrush the_brush = new LinearGradientBrush(rc2,
                                shapeOuterColor, shapeInnerColor, LinearGradientMode.Vertical))
                            {
                                the_brush.WrapMode = WrapMode.TileFlipXY;
                                pe.Graphics.FillPath(the_brush, path_obj);
                            }
                        }

                        using (Pen the_pen = new Pen(Color.Black))
                        {
                            pe.Graphics.DrawPath(the_pen, path_obj);
                        }

                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Paint errors are passed to the logger and swallowed, so a failed draw does not
                // propagate out of the paint handling.
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; the finalizer path
            // leaves managed objects alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
