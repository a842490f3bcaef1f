/*
 * Settings that ReportMessageForm.LoadOption applies: the window title, an optional icon (null
 * keeps the current one), and whether a user close hides the form instead of closing it.
 */
using System.Drawing;

namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public class ReportFormOption
	{
		private string reportFormText;
		private Icon reportFormIcon;
		private bool reportFormHide;

		public ReportFormOption()
		{
		}

		/// <summary>
		/// The two-argument overload defaults to closing rather than hiding.
		/// </summary>
		public ReportFormOption( string formText, Icon formIcon )
			: this( formText, formIcon, false )
		{
		}

		public ReportFormOption( string formText, Icon formIcon, bool hideWhenClose )
			: this()
		{
			this.reportFormText = formText;
			this.reportFormIcon = formIcon;
			this.reportFormHide = hideWhenClose;
		}

		public string FormText
		{
			get { return this.reportFormText; }
			set { this.reportFormText = value; }
		}

		public Icon FormIcon
		{
			get { return this.reportFormIcon; }
			set { this.reportFormIcon = value; }
		}

		public bool FormHideWhenClose
		{
			get { return this.reportFormHide; }
			set { this.reportFormHide = value; }
		}
	}
}
