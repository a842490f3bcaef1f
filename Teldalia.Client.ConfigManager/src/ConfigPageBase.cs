/*
 * Routes dialog keys through three stages: optional wrap-around Tab cycling, then the base
 * control's handling, then any direct child control that implements IProcessDialogKey. Each stage
 * runs only when the previous one did not claim the key. On load, when the page sits on a form
 * with a fixed border, its direct ConfigPagePanel children lose their size cap and are docked to
 * fill the page. On a sizable form, the designed layout is kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.ConfigManager
{
	public class ConfigPageBase : BindingPageBase
	{
		private System.ComponentModel.IContainer components = null;

		public ConfigPageBase( )
		{
			InitializeComponent();
		}

		/// <summary>
		/// Subclasses return true to make Tab and Shift+Tab cycle through the page's controls. The
		/// default false leaves Tab to the base handling.
		/// </summary>
		protected virtual bool RecurrenceTabStop
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// With cycling on, Tab selects forward and Shift+Tab backward, among tab stops in nested
		/// containers, wrapping at the ends. It returns true only when some control was actually
		/// selected; otherwise the key falls through to the next stage.
		/// </summary>
		protected virtual bool BeforeProcessDialogKey(Keys keyData)
		{
			if(RecurrenceTabStop)
			{
				bool result = false;

				switch(keyData) 
				{
					case Keys.Tab:
						result = SelectNextControl(ActiveControl, true, true, true, true);

							if (result)
								return true;
						break;
					case Keys.Shift | Keys.Tab :
						result = SelectNextControl(ActiveControl, false, true, true, true);

							if (result)
								return true;
						break;
				}
			}

			return false;
		}

		/// <summary>
		/// Offers the key to direct children in collection order. The first child whose DoKeyStroke
		/// returns true stops the loop. The result is false when no child claims the key.
		/// </summary>
		protected virtual bool AfterProcessDialogKey(Keys keyData)
		{
			bool Result = false;

			foreach(Control ctl in Controls)
			{
				IProcessDialogKey processDialogKey = ctl as IProcessDialogKey;
				if(processDialogKey != null)
				{
					Result = processDialogKey.DoKeyStroke(keyData);

					if(Result == true)
						break;
				}
			}
			return Result;
		}

		/// <summary>
		/// The custom Tab cycling must run before base.ProcessDialogKey, otherwise the base's own
		/// Tab navigation would consume the key first.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool Result = false;

			Result = BeforeProcessDialogKey(keyData);

			if(!Result)
				Result = base.ProcessDialogKey(keyData);

			if(!Result)
				Result = AfterProcessDialogKey(keyData);

			return Result;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(ParentForm == null)
				return;

			switch(ParentForm.FormBorderStyle)
			{
				case FormBorderStyle.Sizable:
					break;
				case FormBorderStyle.FixedSingle:
				case FormBorderStyle.Fixed3D:
				case FormBorderStyle.FixedDialog:
				case FormBorderStyle.FixedToolWindow:
					// Only fixed-border forms reach here. Clearing MaximumSize lets DockStyle.Fill
					// stretch each panel to the page's full size.
					foreach(Control ctl in Controls)
					{
						if(ctl is ConfigPagePanel)
						{
							ctl.MaximumSize = Size.Empty;
							ctl.Dock = DockStyle.Fill;
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// This hides Control.BringToFront rather than overriding it, so a call made through a
		/// Control reference skips the parent step. The parent is raised first so a page nested in
		/// a container becomes visible too.
		/// </summary>
		public void BringToFront()
		{
			if(this.Parent != null)
				this.Parent.BringToFront();

			base.BringToFront();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Appearance
			// 
			this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Appearance.Options.UseFont = true;
			// 
			// AutoScaleMode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

			this.Name = "ConfigPageBase";
			this.ResumeLayout(false);
		}
	}
}
