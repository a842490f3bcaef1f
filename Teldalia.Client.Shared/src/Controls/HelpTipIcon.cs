/*
 * Shows a 16×16 information icon with a DevExpress super tooltip made of a title and a body text.
 * The designer attaches a placeholder tip. Once TipTitle or TipContents is given a different
 * value, SetHelpTip replaces that tip on the picture box with one built from both stored strings.
 */
using System;
using DevExpress.Utils;
using System.Windows.Forms;
using System.ComponentModel;
using Teldalia.SharedResources;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// HelpTipIcon - Help tip icon
	/// </summary>
	public class HelpTipIcon : XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private String title = "";
		private String contents = "";

		#region Initialize
		/// <summary>
		/// Initializes a new instance of the HelpTipIcon class
		/// </summary>
		public HelpTipIcon()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// 도움말 제목을 가져오거나 설정합니다.
		/// </summary>
		[Localizable(true)]
		public String TipTitle
		{
			get
			{
				return title;
			}
			set
			{
				// The tooltip is rebuilt only when the value really changes. Assigning an equal
				// value, including the initial empty string, leaves the current tip in place, so
				// the placeholder text stays.
				if (title != value)
				{
					title = value;
					this.SetHelpTip();
				}
			}
		}

		/// <summary>
		/// 도움말 내요을 가져오거나 설정합니다.
		/// </summary>
		[Localizable(true)]
		public String TipContents
		{
			get
			{
				return contents;
			}
			set
			{
				if (contents != value)
				{
					contents = value;
					this.SetHelpTip();
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// SetHelpTip()
		/// </summary>
		private void SetHelpTip()
		{
			// Each call builds a new tooltip from both fields, so changing one property still
			// shows the other's current text. The body item is added from a plain string without
			// the LeftIndent of 6 that the designer placeholder sets.
			SuperToolTip toolTip = new SuperToolTip();
			ToolTipTitleItem titleItem = new ToolTipTitleItem();
			titleItem.Text = this.title;

			toolTip.Items.Add(titleItem);
			toolTip.Items.Add(this.contents);
			toolTipController1.SetSuperTip(this.pictureBox1, toolTip);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			// components owns toolTipController1, so disposing it also releases the tooltip
			// controller.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = Teldalia.SharedResources.SharedResources.Etc_Information;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			toolTipTitleItem1.Text = "[Tip Title]";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "[Tip Contents]";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.toolTipController1.SetSuperTip(this.pictureBox1, superToolTip1);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// HelpTipIcon
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(32, 32);
			this.Name = "HelpTipIcon";
			this.Size = new System.Drawing.Size(16, 16);
			this.toolTipController1.SetSuperTip(this, null);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
