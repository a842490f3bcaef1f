using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// A busy indicator: spokes round a circle, one of them lit, the light moving on each tick
	/// while Active.
	/// </summary>
	public class LoadingCircle : Control
	{
		public enum StylePresets
		{
			MacOSX,
			Firefox,
			IE7,
			Custom
		}

		private readonly Timer timer;
		private Color color = Color.DarkGray;
		private int outerCircleRadius = 10;
		private int innerCircleRadius = 8;
		private int numberSpoke = 10;
		private int spokeThickness = 4;
		private int progress;
		private StylePresets stylePreset = StylePresets.Custom;

		public LoadingCircle()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			this.timer = new Timer();
			this.timer.Interval = 100;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}

		public LoadingCircle(IContainer container)
			: this()
		{
			container.Add(this.timer);
		}

		public bool Active
		{
			get { return this.timer.Enabled; }
			set
			{
				this.timer.Enabled = value;
				this.Invalidate();
			}
		}

		public Color Color
		{
			get { return this.color; }
			set { this.color = value; this.Invalidate(); }
		}

		public int OuterCircleRadius
		{
			get { return this.outerCircleRadius; }
			set { this.outerCircleRadius = value; this.Invalidate(); }
		}

		public int InnerCircleRadius
		{
			get { return this.innerCircleRadius; }
			set { this.innerCircleRadius = value; this.Invalidate(); }
		}

		public int NumberSpoke
		{
			get { return this.numberSpoke; }
			set { this.numberSpoke = Math.Max(1, value); this.Invalidate(); }
		}

		public int SpokeThickness
		{
			get { return this.spokeThickness; }
			set { this.spokeThickness = value; this.Invalidate(); }
		}

		/// <summary>Milliseconds between two steps of the light.</summary>
		public int RotationSpeed
		{
			get { return this.timer.Interval; }
			set { if (value > 0) this.timer.Interval = value; }
		}

		/// <summary>
		/// A preset sets the spoke count, thickness and radii of its look; Custom keeps them.
		/// </summary>
		public StylePresets StylePreset
		{
			get { return this.stylePreset; }
			set
			{
				this.stylePreset = value;
				switch (value)
				{
					case StylePresets.MacOSX:
						this.SetValues(11, 5, 13, 2);
						break;
					case StylePresets.Firefox:
						this.SetValues(10, 8, 10, 4);
						break;
					case StylePresets.IE7:
						this.SetValues(11, 8, 24, 4);
						break;
				}
			}
		}

		private void SetValues(int outer, int inner, int spokes, int thickness)
		{
			this.outerCircleRadius = outer;
			this.innerCircleRadius = inner;
			this.numberSpoke = spokes;
			this.spokeThickness = thickness;
			this.Invalidate();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			this.progress = (this.progress + 1) % this.numberSpoke;
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			PointF center = new PointF(this.Width / 2f, this.Height / 2f);
			for (int i = 0; i < this.numberSpoke; i++)
			{
				double angle = 2 * Math.PI * i / this.numberSpoke;
				// The lit spoke is drawn in full colour, the ones behind it fade out.
				int age = this.Active ? (this.progress - i + this.numberSpoke) % this.numberSpoke : this.numberSpoke - 1;
				int alpha = 255 - (255 - 40) * age / Math.Max(1, this.numberSpoke - 1);
				using (Pen pen = new Pen(Color.FromArgb(alpha, this.color), this.spokeThickness))
				{
					pen.StartCap = LineCap.Round;
					pen.EndCap = LineCap.Round;
					e.Graphics.DrawLine(pen,
						center.X + (float)(this.innerCircleRadius * Math.Cos(angle)), center.Y + (float)(this.innerCircleRadius * Math.Sin(angle)),
						center.X + (float)(this.outerCircleRadius * Math.Cos(angle)), center.Y + (float)(this.outerCircleRadius * Math.Sin(angle)));
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
