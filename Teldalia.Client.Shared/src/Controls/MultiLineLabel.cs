using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// A label whose text wraps at its width; with AutoMultiLine it also takes the height the
	/// wrapped text needs.
	/// </summary>
	public class MultiLineLabel : LabelControl
	{
		private bool autoMultiLine = true;

		public MultiLineLabel()
		{
			this.AutoSize = false;
		}

		public bool AutoMultiLine
		{
			get { return this.autoMultiLine; }
			set { this.autoMultiLine = value; this.FitHeight(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.FitHeight();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.FitHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.FitHeight();
		}

		private void FitHeight()
		{
			if (!this.autoMultiLine || this.Width <= 0 || this.Dock == DockStyle.Fill || this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
				return;
			Size size = TextRenderer.MeasureText(this.Text, this.Font, new Size(this.Width - this.Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
			int height = size.Height + this.Padding.Vertical;
			if (height != this.Height)
				this.Height = height;
		}
	}
}
