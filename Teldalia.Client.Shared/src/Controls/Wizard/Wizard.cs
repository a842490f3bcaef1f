using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.Wizard
{
	/// <summary>
	/// A stack of pages of which one shows at a time: PageIndex picks the page of Pages that fills
	/// the control, the others are hidden.
	/// </summary>
	public class Wizard : XtraUserControl
	{
		private readonly List<WizardPage> pages = new List<WizardPage>();
		private int pageIndex = -1;

		public List<WizardPage> Pages
		{
			get { return this.pages; }
		}

		public int PageIndex
		{
			get { return this.pageIndex; }
			set
			{
				this.pageIndex = value;
				this.ShowPage();
			}
		}

		private WizardPage CurrentPage
		{
			get { return this.pageIndex >= 0 && this.pageIndex < this.pages.Count ? this.pages[this.pageIndex] : null; }
		}

		/// <summary>No page shows navigation buttons while this is false.</summary>
		public bool ShowButtons { get; set; }

		/// <summary>Data the pages share.</summary>
		public object WizardData { get; set; }

		public bool AutoFocus { get; set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			this.ShowPage();
		}

		/// <summary>
		/// Designer code adds the page controls and sets PageIndex before it fills Pages: the page
		/// at PageIndex shows as the control is created.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			this.ShowPage();
		}

		private void ShowPage()
		{
			WizardPage current = this.CurrentPage;
			foreach (Control control in this.Controls)
			{
				WizardPage page = control as WizardPage;
				if (page == null)
					continue;
				if (page == current)
				{
					page.Dock = DockStyle.Fill;
					page.Visible = true;
					page.BringToFront();
				}
				else
					page.Visible = false;
			}
		}
	}
}
