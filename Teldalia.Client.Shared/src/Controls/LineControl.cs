/*
 * Draws a single straight line through the middle of a panel, either horizontally or vertically.
 * The style setters share one Pen. Changes to dash style, colour, width or fit mode go through
 * OnLineStyleChanged, which disposes and rebuilds the pen and then invalidates. OnPaint draws with
 * whatever pen is current. With FitLineToArea set, the pen width follows the control's size across
 * the line, and OnSizeChanged keeps it in step when the control is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls
{
	public class LineControl : System.Windows.Forms.Panel
	{
		public LineControl()
		{
			// Field initializers have already run, so the first pen uses the defaults: black,
			// solid and width 20, because fitting is off.
			UpdatePen();
			this.BackColor = Color.Transparent;
			this.DoubleBuffered = true;
			this.TabStop = false;
		}

		public DashStyle LineDashStyle
		{
			get
			{
				return lineDashStyle;
			}
			set
			{
				// Each style setter returns early on an unchanged value, which avoids a needless
				// pen rebuild and repaint.
				if (lineDashStyle == value)
					return;

				lineDashStyle = value;
				this.OnLineStyleChanged();
			}
		}

		public Color LineColor
		{
			get
			{
				return lineColor;
			}
			set
			{
				if (lineColor == value)
					return;
				
				lineColor = value;
				this.OnLineStyleChanged();
			}
		}

		public int LineWidth
		{
			get
			{
				return lineWidth;
			}
			set
			{
				if (lineWidth == value)
					return;
				
				lineWidth = value;
				this.OnLineStyleChanged();
			}
		}

		public LineDirectionType LineDirection
		{
			get
			{
				return lineDirection;
			}
			set
			{
				if (lineDirection == value)
					return;
				
				lineDirection = value;
				this.Invalidate(false);
			}
		}

		public bool FitLineToArea
		{
			get
			{
				return fitLineToArea;
			}
			set
			{
				if (fitLineToArea == value)
					return;
				
				fitLineToArea = value;
				this.OnLineStyleChanged();
			}
		}
		#region Overrided properties

		/// <summary>
		/// Hidden from the property browser because the constructor fixes the background as
		/// transparent.
		/// </summary>
		[Browsable(false)]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(false)]
		public new bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		#endregion

		#region Privates

		/// <summary>
		/// Order matters here: the pen must be rebuilt before the invalidate, so the next paint
		/// uses the new style.
		/// </summary>
		private void OnLineStyleChanged()
		{
			this.UpdatePen();
			this.Invalidate(false);
		}

		private void UpdatePen()
		{
			// The old pen is disposed before it is replaced, so only one GDI pen is held at a
			// time.
			if (this.linePen != null)
			{
				linePen.Dispose();
			}

			// The pen width is chosen here. Example: with FitLineToArea on, a vertical line in a
			// 30x200 display rectangle gets width 30, so the line fills the control. With fitting
			// off, the width is LineWidth.
			linePen = new Pen(this.LineColor, this.FitLineToArea ? (this.LineDirection == LineDirectionType.Horizontal ? this.DisplayRectangle.Height : this.DisplayRectangle.Width) : this.LineWidth);
			linePen.DashStyle = this.LineDashStyle;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);

				switch (this.LineDirection)
				{
					case LineDirectionType.Horizontal:
						// The line runs through the centre. Example: a horizontal line in a 100x40
						// area goes from (0,20) to (100,20).
						e.Graphics.DrawLine(linePen, new Point(0, this.DisplayRectangle.Height / 2), new Point(this.DisplayRectangle.Width, this.DisplayRectangle.Height / 2));
						break;
					case LineDirectionType.Vertical:
						e.Graphics.DrawLine(linePen, new Point(this.DisplayRectangle.Width / 2, 0), new Point(this.DisplayRectangle.Width / 2, this.DisplayRectangle.Height));
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				// Paint errors are logged instead of propagating out of the paint handler.
				LogWriter.WriteLogEntry(ex);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Only fitted lines track the new size; a fixed LineWidth is left unchanged.
			if (this.fitLineToArea)
			{
				switch (this.LineDirection)
				{
					case LineDirectionType.Horizontal:
						linePen.Width = this.DisplayRectangle.Height;
						break;
					case LineDirectionType.Vertical:
						linePen.Width = this.DisplayRectangle.Width;
						break;
					default:
						break;
				}
			}

			this.Invalidate(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && linePen != null)
			{
				linePen.Dispose();
				// The pen is nulled so a later UpdatePen does not dispose it a second time.
				linePen = null;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Datas

		Pen linePen = null;

		DashStyle lineDashStyle = DashStyle.Solid;
		Color lineColor = Color.Black;
		int lineWidth = 20;
		bool fitLineToArea = false;
		LineDirectionType lineDirection = LineDirectionType.Vertical;
		#endregion
	}
}
