/*
 * A time-line control that lets the user select a UTC time range with the mouse and shows a dotted
 * trace line at the pointer's time. Mouse down, move and up drive selectionBarState through
 * Drawing, Resizing or Dragging and back to Drawn or None. During a gesture selectionRect holds
 * the bar in pixels, and UpdateTimes turns it into startUtcTime/endUtcTime through
 * SelectionRangeChanging and SelectionRangeChanged. Buffered trace-time changes go through
 * timerTraceLine, whose tick raises TraceTimeChanged and repaints. DrawTimeLineData paints the bar
 * slot by slot from the stored times.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
	public class TimeLineSelecter : TimeLineBase
	{
		#region Controls...
		private Timer timerTraceLine;
		private IContainer components;
		private TimeLineMouseWheel timeLineMouseWheel1;
		#endregion

		#region Member variables...
		/// <summary>
		/// Gesture state: OnMouseDown starts a gesture, and OnMouseUp or loss of capture returns
		/// the state to Drawn or None through ResetSelectionViewData.
		/// </summary>
		private SelectionBarState selectionBarState;
		
		/// <summary>
		/// Bar rectangle in pixels, valid only during a gesture; once the gesture ends it is
		/// emptied, and the drawn bar is rebuilt from the stored times.
		/// </summary>
		private Rectangle selectionRect = Rectangle.Empty;
		private Color traceLineColor = Color.Orange;
		private Color barOuterColor = Color.Gray;
		private Color barInnerColor = Color.White;
		private Color centerGuideLineColor = Color.Red;

		private Point mouseDownPoint;
		private Point mouseOldMovePoint;
		/// <summary>
		/// The corners of the bar edge that stays put while resizing: the right edge when the left
		/// edge is grabbed, and the reverse.
		/// </summary>
		private Point fixedCornerPoint1 = Point.Empty;
		private Point fixedCornerPoint2 = Point.Empty;
		private DateTime traceTime;
		/// <summary>
		/// Committed range as slot start times in UTC, both ends inclusive; equal values mean no
		/// range, and the MinValue pair is the cleared state.
		/// </summary>
		private DateTime startUtcTime = DateTime.MinValue;
		private DateTime endUtcTime = DateTime.MinValue;

		private bool useSelectionMove;
		private bool lockSelecter;
		/// <summary>
		/// True while a buffered trace-time change is waiting for the timer tick.
		/// </summary>
		private bool traceLineTimerStarted;
		#endregion

		#region Event and delegate...
		public event EventHandler SelectionRangeChanged;
		protected void OnSelectionRangeChanged()
		{
			if (SelectionRangeChanged == null)
				return;

			SelectionRangeChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handlers may cancel the change or replace the start and end in the event args before
		/// they are stored.
		/// </summary>
		public event SelectionRangeChangingEventHandler SelectionRangeChanging;
		protected void OnSelectionRangeChanging(SelectionRangeChangingEventArgs e)
		{
			if (SelectionRangeChanging == null)
				return;

			SelectionRangeChanging(this, e);
		}

		/// <summary>
		/// Raised once when a drawing, resizing or dragging gesture ends with the mouse button
		/// released.
		/// </summary>
		public event EventHandler SelectionFinished;
		protected void OnSelectionFinished()
		{
			if (SelectionFinished == null)
				return;

			SelectionFinished(this, EventArgs.Empty);
		}

		public event EventHandler TraceTimeChanged;
		private void OnTraceTimeChanged()
		{
			if (TraceTimeChanged == null)
				return;

			TraceTimeChanged(this, EventArgs.Empty);
		}
		#endregion

		#region Constructors...
		public TimeLineSelecter()
		{
			InitializeComponent();
		}
		#endregion

		#region Public properties...
		[DefaultValue(typeof(Color), "White")]
		[Description("Gets or sets inner color of selection bar")]
		public Color BarInnerColor
		{
			get
			{
				return barInnerColor;
			}
			set
			{
				if (barInnerColor == value)
					return;

				barInnerColor = value;
				if (IsHandleCreated)
					RedrawTimeLine();
			}
		}

		[Description("Gets or sets outer color of selection bar")]
		[DefaultValue(typeof(Color), "Gray")]
		public Color BarOuterColor
		{
			get
			{
				return barOuterColor;
			}
			set
			{
				if (barOuterColor == value)
					return;

				barOuterColor = value;
				if (IsHandleCreated)
					RedrawTimeLine();
			}
		}

		[DefaultValue(typeof(Color), "Red")]
		[Description("Gets or sets color of center guide line")]
		public Color CenterGuideLineColor
		{
			get
			{
				return centerGuideLineColor;
			}
			set
			{
				if (centerGuideLineColor == value)
					return;

				centerGuideLineColor = value;
				if (IsHandleCreated)
					RedrawTimeLine();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTime SelectionStartTime
		{
			get
			{
				return startUtcTime;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTime SelectionEndTime
		{
			get
			{
				return endUtcTime;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HaveSelectionRange
		{
			get
			{
				// If the bar's right edge maps exactly one step past its left edge, a one-slot bar
				// stores start equal to end and counts here as no range.
				if (startUtcTime == endUtcTime)
					return false;

				return true;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTime TraceTime
		{
			get
			{
				return traceTime;
			}
			set
			{
				// Public sets are unbuffered: an actual change redraws at once and raises
				// TraceTimeChanged.
				SetTraceTime(value, false);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HaveTraceTime
		{
			get
			{
				// MinValue marks "no trace line" and is set when the pointer leaves the control or
				// the time line area outside a gesture.
				if (traceTime == DateTime.MinValue)
					return false;

				return true;
			}
		}

		[DefaultValue(typeof(Color), "Orange")]
		[Description("Gets or sets trace line color")]
		public Color TraceLineColor
		{
			get
			{
				return traceLineColor;
			}
			set
			{
				if (traceLineColor == value)
					return;

				traceLineColor = value;
				if (IsHandleCreated)
					Invalidate(false);
			}
		}

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				if (base.ForeColor == value)
					return;

				base.ForeColor = value;
				if (IsHandleCreated)
					RedrawTimeLine();
			}
		}

		public override Color BackColor
		{
			get
			{
				// A disabled control reports gray whatever color is stored; the setter still
				// compares against the stored base color.
				if (Enabled == false)
					return Color.Gray;
				
				return base.BackColor;
			}
			set
			{
				if (base.BackColor == value)
					return;

				base.BackColor = value;
				if (IsHandleCreated)
					RedrawTimeLine();
			}
		}

		#region LockSelecter...
		[Description("Lock or unlock selecter")]
		[DefaultValue(false)]
		public bool LockSelecter
		{
			get
			{
				return lockSelecter;
			}
			set
			{
				if (lockSelecter == value)
					return;

				// The lock only stops OnMouseDown from starting gestures; SetSelectionRange and
				// the trace line still work.
				lockSelecter = value;
			}
		}
		#endregion
		#endregion

		#region Event methods of built-in controls...
		private void BeforeDisposeComponents(bool disposing)
		{
			// Stops the timer before the components are disposed, so no tick repaints a control
			// being torn down.
			timerTraceLine.Stop();
		}
		#endregion

		#region Event methods of base class...
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The first tick stops the timer again after one TraceTimeChanged and a repaint.
			timerTraceLine.Start();
		}

		private void SetTraceTime(DateTime newTime, bool useBuffered)
		{
			SetTraceTime(newTime, useBuffered, true);
		}
		#endregion

		#region Internal methods...
		/// <summary>
		/// Unbuffered changes redraw and notify at once. A buffered change redraws only when it
		/// starts the timer; later buffered changes just store the time, and the tick notifies.
		/// Clearing to MinValue always stops the timer and redraws. With notify false the time is
		/// stored and the timer managed, but nothing is drawn or raised.
		/// </summary>
		private void SetTraceTime(DateTime newTime, bool useBuffered
			, bool notify)
		{
			bool shouldRedraw = !useBuffered;

			// An unchanged time returns before the timer is touched, so moves within one slot
			// cause no extra work.
			if (traceTime == newTime)
				return;

			traceTime = newTime;
			if (traceTime != DateTime.MinValue)
			{
				if (useBuffered && !traceLineTimerStarted)
				{
					shouldRedraw = true;
					traceLineTimerStarted = true;
					timerTraceLine.Start();
				}
			}
			else
			{
				timerTraceLine.Stop();
				traceLineTimerStarted = false;
				shouldRedraw = true;
			}

			if (shouldRedraw == false)
				return;

			if (notify)
			{
				if (IsHandleCreated)
				{
					// Draws the whole time line into an off-screen bitmap and copies it to the
					// window in one call, so the trace line appears without waiting for a paint
					// message.
					using (Graphics formGraphics = Graphics.FromHwnd(Handle))
					{
						Bitmap newBitmap = CreateWholeBitmap();
						Graphics g = Graphics.FromImage(newBitmap);
						DrawTimeLine(g);
						formGraphics.DrawImage(newBitmap, 0, 0);
						g.Dispose();
						newBitmap.Dispose();
					}
				}

				OnTraceTimeChanged();
			}
		}

		/// <summary>
		/// Called once per scale slot at pointX. A slot whose UTC time lies within the inclusive
		/// range gets a gradient bar, and a big-unit slot gets a dotted silver guide line.
		/// </summary>
		protected override void DrawTimeLineData(Graphics g, Bitmap bitmap, int pointX, DateTime utcTime)
		{
			DateTime localTime = utcTime.ToLocalTime();

			base.DrawTimeLineData(g, bitmap, pointX, utcTime);

			if (startUtcTime <= utcTime && utcTime <= endUtcTime)
			{
				var rectDest = new Rectangle(pointX, 1, ScaleBarDistance, bitmap.Height - 2);

				// The brush spans half the bar's height and TileFlipXY mirrors it: with a bitmap
				// 20 high, the bar is 18 high, the brush 9, so the fill runs outer to inner to
				// outer.
				var backRect = new Rectangle(pointX, 1, ScaleBarDistance, (bitmap.Height - 2) / 2);
				using (var brushBack = new LinearGradientBrush(backRect
					, barOuterColor, barInnerColor, GetLinearGradientMode()))
				{
					brushBack.WrapMode = WrapMode.TileFlipXY;
					g.FillRectangle(brushBack, rectDest);
				}
			}

			if (GetScaleUnitType(localTime) == ScaleUnitType.BigUnit)
			{
				using (var penGuideLine = new Pen(Color.Silver))
				{
					penGuideLine.DashStyle = DashStyle.Dot;

					g.DrawLine(penGuideLine, new Point(pointX, 0)
						, new Point(pointX, bitmap.Height));
				}
			}
		}

		protected override void DrawTimeLineBackground(Graphics g, Bitmap bitmap)
		{
			base.DrawTimeLineBackground(g, bitmap);
		}

		/// <summary>
		/// Clamps a point into 0..Right and 0..Bottom of TimeLineRectangle; for example X -15
		/// becomes 0, so a drag past the control stays on the time line.
		/// </summary>
		private Point AdjustPoint(Point point)
		{
			Point adjustedPoint = point;

			if (point.X < 0)
				adjustedPoint.X = 0;
			else if (point.X > TimeLineRectangle.Right)
			{
				Rectangle rectangle = this.TimeLineRectangle;
				adjustedPoint.X = rectangle.Right;
			}

			if (point.Y < 0)
				adjustedPoint.Y = 0;
			else if (point.Y > TimeLineRectangle.Bottom)
				adjustedPoint.Y = TimeLineRectangle.Bottom;

			return adjustedPoint;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!lockSelecter && e.Button == MouseButtons.Left)
			{
				mouseDownPoint = new Point(e.X, e.Y);
				mouseOldMovePoint = new Point(e.X, e.Y);

				// None: start a one-slot bar at the clicked slot. Drawn: a click outside the bar
				// starts a new one; within 2 px of an edge, resize with the opposite edge fixed;
				// inside with moving enabled, drag; otherwise start a new bar.
				switch (selectionBarState)
				{
					case SelectionBarState.None:
						selectionRect = CreateSelectionBarRectangle(mouseDownPoint);

						selectionBarState = SelectionBarState.Drawing;
						break;

					case SelectionBarState.Drawn:
						Rectangle currentRect = GetSelectionBarRectangle();

						// The rectangle is empty when start equals end, so then every click starts
						// a new bar.
						if (!currentRect.Contains(mouseDownPoint))
						{
							selectionRect = CreateSelectionBarRectangle(mouseDownPoint);

							selectionBarState = SelectionBarState.Drawing;
							UpdateTimes(selectionRect);
							RedrawTimeLine();
						}
						else
						{
							if (IsOnLeftEdge(mouseDownPoint, currentRect, 2))
							{
								selectionBarState = SelectionBarState.Resizing;
								// Grabbing the left edge fixes the right edge's top and bottom
								// corners.
								fixedCornerPoint1 = new Point(currentRect.X + currentRect.Width
									, currentRect.Y);
								fixedCornerPoint2 = new Point(currentRect.X + currentRect.Width
									, currentRect.Y + currentRect.Height);
							}
							else if (IsOnRightEdge(mouseDownPoint, currentRect, 2))
							{
								selectionBarState = SelectionBarState.Resizing;
								fixedCornerPoint1 = new Point(currentRect.X, currentRect.Y);
								fixedCornerPoint2 = new Point(currentRect.X
									, currentRect.Y + currentRect.Height);
							}
							else if (useSelectionMove)
							{
								selectionBarState = SelectionBarState.Dragging;
							}
							else
							{
								selectionRect = CreateSelectionBarRectangle(mouseDownPoint);

								selectionBarState = SelectionBarState.Drawing;
								UpdateTimes(selectionRect);
								RedrawTimeLine();

								break;
							}

							// Resizing and dragging work on a copy of the committed bar's
							// rectangle.
							selectionRect = currentRect;
						}
						break;
				}
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Point mousePoint = new Point(e.X, e.Y);

			// With no gesture running, moving only sets the cursor: SizeWE near an edge, Hand
			// inside when moving is enabled, Arrow otherwise.
			if (selectionBarState == SelectionBarState.Drawn)
			{
				Rectangle rect = GetSelectionBarRectangle();

				if (rect.Contains(mousePoint) == false)
				{
					if (Cursor != Cursors.Arrow)
						Cursor = Cursors.Arrow;
				}
				else if (IsOnLeftEdge(mousePoint, rect, 2)
					|| IsOnRightEdge(mousePoint, rect, 2))
				{
					if (Cursor != Cursors.SizeWE)
						Cursor = Cursors.SizeWE;
				}
				else if (useSelectionMove == true)
				{
					if (Cursor != Cursors.Hand)
						Cursor = Cursors.Hand;
				}
				else
				{
					if (Cursor != Cursors.Arrow)
						Cursor = Cursors.Arrow;
				}
			}
			else if (selectionBarState != SelectionBarState.None)
			{
				bool shouldRedraw = false;

				switch (selectionBarState)
				{
					case SelectionBarState.Drawing:
						Point adjustedPoint = AdjustPoint(mousePoint);

						#region Case of 'C4HL-52677。时间轴：框选的条状区域无法看到..2010-12-16'..
						// The bar follows the pointer only once it is at least one slot from the
						// press point. With a slot of 10 and a press at X 100, a pointer at 93
						// keeps the bar; at 85 the bar becomes X 85, width 15.
						int width = Math.Abs(mouseDownPoint.X - adjustedPoint.X);

						if (width >= ScaleBarDistance)
						{
							if (mouseDownPoint.X > adjustedPoint.X)
								selectionRect.X = adjustedPoint.X;
							else
								selectionRect.X = mouseDownPoint.X;

							selectionRect.Width = width;
						}
						#endregion

						UpdateTimes(selectionRect);
						shouldRedraw = true;

						break;

					case SelectionBarState.Resizing:
						Point adjustedPoint2 = AdjustPoint(mousePoint);

						// 在调整(放大、缩小)选择条区域长度时，只允许其沿着时间轴方向变化。
						Point temp = fixedCornerPoint2;
						// Only X moves; Y stays at the fixed bottom corner, so the bar keeps its
						// height.
						temp.Offset(adjustedPoint2.X - fixedCornerPoint2.X, 0);

						// The moving X is snapped to a slot boundary by a round trip through time;
						// CreateRectangle orders the corners, so dragging past the fixed edge
						// flips the bar.
						Rectangle resizedRect = CreateRectangle(fixedCornerPoint1
							, new Point(GetPointXByDateTime(GetDateTimeByPointX(temp.X)), temp.Y));
						// A zero-width result keeps the previous rectangle, so the bar stays at
						// least one slot wide.
						if (resizedRect.Width > 0)
							selectionRect = resizedRect;
						UpdateTimes(selectionRect);

						shouldRedraw = true;
						break;

					case SelectionBarState.Dragging:
						// Shifts by the distance since the last move, then moves the start to the
						// time at the new left edge while keeping the duration.
						selectionRect.Offset(e.X - mouseOldMovePoint.X, 0);
						OffsetTimes(GetDateTimeByPointX(selectionRect.Left));

						shouldRedraw = true;
						break;

				}

				if (shouldRedraw)
				{
					RedrawTimeLine();
					mouseOldMovePoint = mousePoint;
				}
			}

			// During a gesture the trace line follows the pointer even outside the time line;
			// otherwise only inside it, and leaving the time line clears it at once.
			if ((selectionBarState != SelectionBarState.None
				&& selectionBarState != SelectionBarState.Drawn)
				|| TimeLineRectangle.Contains(mousePoint))
			{
				SetTraceTime(GetDateTimeByPointX(e.X), true);
			}
			else
			{
				SetTraceTime(DateTime.MinValue, false);
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Drawing and resizing store the times from the bar again, dragging applies the offset
			// again, then SelectionFinished, a redraw and a reset follow. Without a gesture the
			// event goes straight to the base.
			switch (selectionBarState)
			{
				case SelectionBarState.Drawing:
				case SelectionBarState.Resizing:
					UpdateTimes(selectionRect);
					OnSelectionFinished();
					break;

				case SelectionBarState.Dragging:
					OffsetTimes(GetDateTimeByPointX(selectionRect.Left));
					OnSelectionFinished();
					break;

				default:
					base.OnMouseUp(e);
					return;
			}

			RedrawTimeLine();
			ResetSelectionViewData();
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			SetTraceTime(DateTime.MinValue, false);
			base.OnMouseLeave(e);
		}
		#endregion

		#region Private methods...
		/// <summary>
		/// The end is the slot before the right edge: three one-hour slots from 10:00 have their
		/// right edge at 13:00, so the range stored is 10:00 to 12:00.
		/// </summary>
		private bool UpdateTimes(Rectangle rect)
		{
			DateTime redrawStart = GetDateTimeByPointX(rect.Left);
			DateTime redrawEnd = GetDateTimeByPointX(rect.Right) - GetTimeSpanForStep();

			return UpdateTimes(redrawStart, redrawEnd);
		}

		/// <summary>
		/// Returns false when the range is unchanged or the change is cancelled; callers redraw
		/// only on true.
		/// </summary>
		private bool UpdateTimes(DateTime start, DateTime end)
		{
			if (startUtcTime == start && endUtcTime == end)
				return false;

			var e = new SelectionRangeChangingEventArgs(start, end);

			OnSelectionRangeChanging(e);

			if (e.Cancel)
				return false;

			startUtcTime = e.StartTime;
			endUtcTime = e.EndTime;

			OnSelectionRangeChanged();

			return true;
		}

		/// <summary>
		/// Moves the range so it starts at time and keeps its duration: 10:00–12:00 with time 09:00
		/// becomes 09:00–11:00. No SelectionRangeChanging is raised here.
		/// </summary>
		private void OffsetTimes(DateTime time)
		{
			if (startUtcTime == time)
				return;

			if (startUtcTime > time)
			{
				TimeSpan difference = startUtcTime - time;

				startUtcTime -= difference;
				endUtcTime -= difference;
			}
			else
			{
				TimeSpan difference = time - startUtcTime;

				startUtcTime += difference;
				endUtcTime += difference;
			}

			OnSelectionRangeChanged();
		}

		private void ResetSelectionViewData()
		{
			// If either time is MinValue the state returns to None, so no bar can be grabbed
			// afterwards.
			if (startUtcTime != DateTime.MinValue && endUtcTime != DateTime.MinValue)
			{
				selectionBarState = SelectionBarState.Drawn;
			}
			else
				selectionBarState = SelectionBarState.None;

			Cursor = Cursors.Arrow;
			selectionRect = Rectangle.Empty;
		}

		private void DrawTraceLine(Graphics g, DateTime time)
		{
			int pointX = GetPointXByDateTime(time);

			using (Pen pen = new Pen(traceLineColor))
			{
				pen.DashStyle = DashStyle.Dot;

				g.DrawLine(pen, new Point(pointX, 0), new Point(pointX, TimeLineRectangle.Height));
			}
		}

		protected override void DrawTimeLine(Graphics g)
		{
			base.DrawTimeLine(g);

			// A 2 px guide line marks the base class's current UTC time; the trace line is drawn
			// over it.
			int currentLinePoint = GetPointXByDateTime(curUtcDateTime);

			using (Pen guideLinePen = new Pen(centerGuideLineColor, 2.0f))
			{
				g.DrawLine(guideLinePen, new Point(currentLinePoint, TimeLineRectangle.Top)
					, new Point(currentLinePoint, TimeLineRectangle.Bottom));
			}

			if (HaveTraceTime)
			{
				DrawTraceLine(g, traceTime);
			}
		}
		#endregion

		#region Rendering methods...
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			try
			{
				DrawTimeLine(e.Graphics);
			}
			catch (Exception ex)
			{
				// Drawing exceptions are logged and not rethrown, so a failed paint does not
				// escape OnPaint.
				LogWriter.WriteLogEntry(ex);
			}
		}
		#endregion

		#region Other event methods...
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Keeps the time line area equal to the client display rectangle after every resize.
			TimeLineRectangle = DisplayRectangle;
		}

		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			base.OnMouseCaptureChanged(e);

			// Runs after each release of capture, also after a normal mouse up. A gesture cut off
			// this way raises no SelectionFinished, but times already stored by mouse moves
			// remain.
			if (Capture == false)
			{
				RedrawTimeLine();
				ResetSelectionViewData();
			}
		}
		#endregion

		#region Private support methods...
		/// <summary>
		/// The width adds one slot because the end is the last slot's start: start at X 40, end at
		/// X 60, slot 10 gives X 40, width 30.
		/// </summary>
		private Rectangle GetSelectionBarRectangle()
		{
			if (startUtcTime == endUtcTime)
				return Rectangle.Empty;

			int startPoint = GetPointXByDateTime(startUtcTime);
			int endPoint = GetPointXByDateTime(endUtcTime);

			return new Rectangle(startPoint, TimeLineRectangle.Top + 1
				, endPoint - startPoint + ScaleBarDistance
				, TimeLineRectangle.Height - 2);
		}

		/// <summary>
		/// Snaps the X to its slot's start by a round trip through time; the bar is one slot wide
		/// and inset 1 px at top and bottom.
		/// </summary>
		private Rectangle CreateSelectionBarRectangle(Point pt)
		{
			return new Rectangle(
				GetPointXByDateTime(GetDateTimeByPointX(pt.X))
				, TimeLineRectangle.Top + 1
				, ScaleBarDistance
				, TimeLineRectangle.Height - 2);
		}

		/// <summary>
		/// The gradient runs across the time axis: vertical for a horizontal time line.
		/// </summary>
		private LinearGradientMode GetLinearGradientMode()
		{
			TimeLineDrawModeEnum drawMode = TimeLineDrawMode;

			if (drawMode == TimeLineDrawModeEnum.Horz)
				return LinearGradientMode.Vertical;

			return LinearGradientMode.Horizontal;
		}

		/// <summary>
		/// Orders two corners into a rectangle with positive size: (50,1) and (30,19) give X 30, Y
		/// 1, size 20×18.
		/// </summary>
		private Rectangle CreateRectangle(Point startPoint, Point endPoint)
		{
			int startX = 0, startY = 0;

			int horizontalRange = Math.Abs(endPoint.X - startPoint.X);
			int verticalRange = Math.Abs(endPoint.Y - startPoint.Y);

			if (startPoint.X < endPoint.X && startPoint.Y < endPoint.Y)
			{
				startX = startPoint.X;
				startY = startPoint.Y;
			}
			else if (startPoint.X > endPoint.X && startPoint.Y < endPoint.Y)
			{
				startX = startPoint.X - horizontalRange;
				startY = startPoint.Y;
			}
			else if (startPoint.X > endPoint.X && startPoint.Y > endPoint.Y)
			{
				startX = startPoint.X - horizontalRange;
				startY = startPoint.Y - verticalRange;
			}
			else
			{
				startX = startPoint.X;
				startY = startPoint.Y - verticalRange;
			}

			Rectangle newRect = new Rectangle(new Point(startX, startY)
				, new Size(horizontalRange, verticalRange));

			return newRect;
		}

		private bool IsOnTopEdge(Point p, Rectangle r, int threshold)
		{
			return (Math.Abs(p.Y - r.Y) <= threshold);
		}

		private bool IsOnBottomEdge(Point p, Rectangle r, int threshold)
		{
			return (Math.Abs(p.Y - (r.Y + r.Height)) <= threshold);
		}

		/// <summary>
		/// Tests one axis only; callers check Contains first.
		/// </summary>
		private bool IsOnLeftEdge(Point p, Rectangle r, int threshold)
		{
			return (Math.Abs(p.X - r.X) <= threshold);
		}

		private bool IsOnRightEdge(Point p, Rectangle r, int threshold)
		{
			return (Math.Abs(p.X - (r.X + r.Width)) <= threshold);
		}
		#endregion

		#region Public support methods...
		/// <summary>
		/// The stored range may differ from the arguments if a SelectionRangeChanging handler
		/// changes them.
		/// </summary>
		public void SetSelectionRange(DateTime start, DateTime end)
		{
			if (!UpdateTimes(start, end))
				return;

			RedrawTimeLine();
		}

		public void ResetSelectionRange()
		{
			if (!UpdateTimes(DateTime.MinValue, DateTime.MinValue))
				return;

			RedrawTimeLine();
		}

		/// <summary>
		/// The point is in screen coordinates and is converted to client coordinates before the
		/// test.
		/// </summary>
		public bool ContainOnSelectionRange(Point point)
		{
			if (startUtcTime == endUtcTime)
				return false;

			Rectangle selectionRectangle = GetSelectionBarRectangle();

			if (selectionRectangle.Contains(PointToClient(point)))
				return true;

			return false;
		}

		/// <summary>
		/// Get Point for trace line.
		/// </summary>
		/// <returns></returns>
		public Point GetScreenPointForTraceTime()
		{
			// X comes from the trace time's slot and Y from the current pointer; the result is in
			// screen coordinates.
			if (HaveTraceTime == false)
				return Point.Empty;

			Point tempPoint = PointToClient(MousePosition);

			tempPoint = new Point(GetPointXByDateTime(traceTime), tempPoint.Y);

			return PointToScreen(tempPoint);
		}
		#endregion

		#region Event methods of Timer control...
		/// <summary>
		/// Runs one interval after a buffered change: stops the timer so it fires only once,
		/// notifies, and repaints through an off-screen bitmap.
		/// </summary>
		private void timerBufferedEvent_Tick(object sender, EventArgs e)
		{
			timerTraceLine.Stop();
			traceLineTimerStarted = false;

			OnTraceTimeChanged();

			if (IsHandleCreated)
			{
				using (Graphics formGraphics = Graphics.FromHwnd(Handle))
				{
					Bitmap newBitmap = CreateWholeBitmap();
					Graphics g = Graphics.FromImage(newBitmap);
					DrawTimeLine(g);
					formGraphics.DrawImage(newBitmap, 0, 0);
					g.Dispose();
					newBitmap.Dispose();
				}
			}
		}
		#endregion

		#region Disposing methods...
		protected override void Dispose(bool disposing)
		{
			BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Nested enumerators...
		private enum SelectionBarState
		{
			None,
			Drawing,
			Resizing,
			Dragging,
			Drawn,
		}
		#endregion

		#region Controls designer generated code...
		/// <summary>
		/// No timer interval is set, so the WinForms default of 100 ms sets the trace notification
		/// delay.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			timerTraceLine = new Timer(components);
			timeLineMouseWheel1 = new TimeLineMouseWheel(components);
			SuspendLayout();
			timerTraceLine.Tick += new EventHandler(timerBufferedEvent_Tick);
			timeLineMouseWheel1.TimeLineControl = this;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			Name = "TimeLineSelecter";
			Size = new System.Drawing.Size(462, 20);
			ResumeLayout(false);
		}
		#endregion
	}
}
