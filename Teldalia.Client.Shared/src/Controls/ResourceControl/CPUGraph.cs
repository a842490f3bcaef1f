/*
 * Draws a CPU load meter as horizontal stripes. Setting CPUValue stores the value and invalidates
 * the picture box. Its Paint handler draws every stripe in Pen, overdraws the lower share in
 * green-yellow in proportion to the value, and writes the percentage label. ShowValueText only
 * shows or hides the label panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
	/// <summary>
	/// CPUGraph
	/// </summary>
	public class CPUGraph : UserControl
	{
		#region Constructor
		/// <summary>
		/// CPUGraph()
		/// </summary>
		public CPUGraph()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Properties
		private Int32 cpuValue;
		/// <summary>
		/// Write-only, with no range check. An equal value skips the repaint. A negative value
		/// lights nothing: with height 50 and value -10, the lit part would start at 55, which is
		/// below the bottom.
		/// </summary>
		public Int32 CPUValue
		{
			set
			{
				if (this.cpuValue != value)
				{
					this.cpuValue = value;
					// The label text is set in the Paint handler, so this invalidation also
					// refreshes the percentage text.
					this.picCpu.Invalidate();
				}
			}
		}

		/// <summary>
		/// Write-only; the value itself is not kept, only the panel's visibility.
		/// </summary>
		public Boolean ShowValueText
		{
			set
			{
				if (value)
				{
					this.panelText.Visible = true;
				}
				else
					this.panelText.Visible = false;
			}
		}

		/// <summary>
		/// Used only for the unlit stripes; the lit stripes always use Pens.GreenYellow.
		/// </summary>
		private Pen _pen = Pens.Green;
		public Pen Pen
		{
			get
			{
				return _pen;
			}
			set
			{
				// A new pen does not trigger a repaint; it shows on the next paint.
				if (!(this._pen == value))
				{
					this._pen = value;
				}
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Reads cpuValue and the picture box's current size on every paint, so a resize changes
		/// the stripe layout.
		/// </summary>
		private void picCpu_Paint(Object sender, PaintEventArgs e)
		{
			try
			{
				Graphics graph = e.Graphics;

				// Draws two-pixel lines every 3 pixels in two columns split at Width / 2 with a
				// gap between them; with width 21 the columns span 0–9 and 11–21.
				for (Int32 y = 0; y <= this.picCpu.Height; y += 3)
				{
					graph.DrawLine(this._pen, 0, y, this.picCpu.Width / 2 - 1, y);
					graph.DrawLine(this._pen, 0, y + 1, this.picCpu.Width / 2 - 1, y + 1);

					graph.DrawLine(this._pen, this.picCpu.Width / 2 + 1, y, this.picCpu.Width, y);
					graph.DrawLine(this._pen, this.picCpu.Width / 2 + 1, y + 1, this.picCpu.Width, y + 1);
				}

				// Zero draws only the dark background lines.
				if (this.cpuValue != 0)
				{
					// The lit part starts at Height - value * Height / 100 and runs to the bottom,
					// e.g. height 50 and value 40 give 50 - 2000 / 100 = 30. Values above 100
					// start above the top.
					Int32 height = this.picCpu.Height - this.cpuValue * this.picCpu.Height / 100;
					for (Int32 y = height; y <= this.picCpu.Height; y += 3)
					{
						graph.DrawLine(Pens.GreenYellow, 0, y, this.picCpu.Width / 2 - 1, y);
						graph.DrawLine(Pens.GreenYellow, 0, y + 1, this.picCpu.Width / 2 - 1, y + 1);

						graph.DrawLine(Pens.GreenYellow, this.picCpu.Width / 2 + 1, y, this.picCpu.Width, y);
						graph.DrawLine(Pens.GreenYellow, this.picCpu.Width / 2 + 1, y + 1, this.picCpu.Width, y + 1);
					}
				}

				// "00" pads to two digits: 5 shows as "05%", 100 as "100%".
				this.labelCpu.Text = this.cpuValue.ToString("00") + "%";
			}
			catch (System.Exception err)
			{
				// An exception is logged and swallowed, so a failed paint may leave only some
				// stripes drawn and the label unchanged.
				LogWriter.WriteLogEntry(err);
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.picCpu = new System.Windows.Forms.PictureBox();
			this.panelText = new System.Windows.Forms.Panel();
			this.labelCpu = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picCpu)).BeginInit();
			this.panelText.SuspendLayout();
			this.SuspendLayout();
			//
			// picCpu
			//
			this.picCpu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picCpu.Location = new System.Drawing.Point(0, 18);
			this.picCpu.Margin = new System.Windows.Forms.Padding(0);
			this.picCpu.Name = "picCpu";
			this.picCpu.Size = new System.Drawing.Size(21, 50);
			this.picCpu.TabIndex = 6;
			this.picCpu.TabStop = false;
			this.picCpu.Paint += new System.Windows.Forms.PaintEventHandler(this.picCpu_Paint);
			//
			// panelText
			//
			this.panelText.Controls.Add(this.labelCpu);
			this.panelText.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText.Location = new System.Drawing.Point(0, 0);
			this.panelText.Margin = new System.Windows.Forms.Padding(0);
			this.panelText.Name = "panelText";
			this.panelText.Size = new System.Drawing.Size(21, 18);
			this.panelText.TabIndex = 7;
			//
			// labelCpu
			//
			this.labelCpu.AutoSize = true;
			this.labelCpu.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCpu.ForeColor = System.Drawing.Color.Lime;
			this.labelCpu.Location = new System.Drawing.Point(-1, 3);
			this.labelCpu.Margin = new System.Windows.Forms.Padding(0);
			this.labelCpu.Name = "labelCpu";
			this.labelCpu.Size = new System.Drawing.Size(28, 12);
			this.labelCpu.TabIndex = 0;
			this.labelCpu.Text = "000%";
			//
			// CPUGraph
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Black;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.picCpu);
			this.Controls.Add(this.panelText);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CPUGraph";
			this.Size = new System.Drawing.Size(21, 68);
			((System.ComponentModel.ISupportInitialize)(this.picCpu)).EndInit();
			this.panelText.ResumeLayout(false);
			this.panelText.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Docked to fill the space below the 18-pixel label panel, which is docked to the top.
		/// </summary>
		private System.Windows.Forms.PictureBox picCpu;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Label labelCpu;
		#endregion
	}
}
