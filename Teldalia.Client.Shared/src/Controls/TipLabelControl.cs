using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// A tip box: a panel showing LabelText in LabelFont and LabelForeColor; other controls may be
	/// put on it.
	/// </summary>
	public class TipLabelControl : PanelControl
	{
		private readonly MultiLineLabel label = new MultiLineLabel();

		public TipLabelControl()
		{
			this.label.Dock = DockStyle.Top;
			this.label.BackColor = Color.Transparent;
			this.Controls.Add(this.label);
		}

		public string LabelText
		{
			get { return this.label.Text; }
			set { this.label.Text = value; }
		}

		public Font LabelFont
		{
			get { return this.label.Font; }
			set { this.label.Font = value; }
		}

		public Color LabelForeColor
		{
			get { return this.label.ForeColor; }
			set { this.label.ForeColor = value; }
		}

		public bool AutoMultiLine
		{
			get { return this.label.AutoMultiLine; }
			set { this.label.AutoMultiLine = value; }
		}
	}
}
