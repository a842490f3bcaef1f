using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace Teldalia.Client.Shared.Controls.Wizard
{
	/// <summary>
	/// A wizard page that tells the user something: its Image stands at the top of a strip on the
	/// left, ImageTile repeats below it down the strip, and the page's Text is written beside it.
	/// </summary>
	public class InfoPage : WizardPage
	{
		private readonly AppearanceObject appearance = new AppearanceObject();
		private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		private Image image;
		private Image imageTile;

		public InfoPage()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public AppearanceObject Appearance
		{
			get { return this.appearance; }
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return this.lookAndFeel; }
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; this.Invalidate(); }
		}

		public Image ImageTile
		{
			get { return this.imageTile; }
			set { this.imageTile = value; this.Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back = this.appearance.Options.UseBackColor && !this.appearance.BackColor.IsEmpty ? this.appearance.BackColor : this.BackColor;
			using (Brush brush = new SolidBrush(back))
			{
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}

			int stripWidth = 0;
			int top = 0;
			if (this.image != null)
			{
				e.Graphics.DrawImage(this.image, 0, 0, this.image.Width, this.image.Height);
				stripWidth = this.image.Width;
				top = this.image.Height;
			}
			if (this.imageTile != null && this.imageTile.Height > 0)
			{
				for (int y = top; y < this.Height; y += this.imageTile.Height)
				{
					e.Graphics.DrawImage(this.imageTile, 0, y, this.imageTile.Width, this.imageTile.Height);
				}
				stripWidth = System.Math.Max(stripWidth, this.imageTile.Width);
			}

			Rectangle textBounds = new Rectangle(stripWidth + 12, 12, this.Width - stripWidth - 24, this.Height - 24);
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textBounds, this.ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
