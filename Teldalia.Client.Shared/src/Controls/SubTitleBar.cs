using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// The title line over a section of a page: its Title in the Appearance font, underlined.
	/// </summary>
	public class SubTitleBar : LabelControl
	{
		public SubTitleBar()
		{
			this.AutoSize = false;
			this.TextAlign = ContentAlignment.MiddleLeft;
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
		}
	}
}
