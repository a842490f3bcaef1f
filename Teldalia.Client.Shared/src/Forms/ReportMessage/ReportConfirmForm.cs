/*
 * Modal viewer for one confirmable report item. ShowDialog builds the form, LoadData fills the
 * subject and the read-only message box, and the button bar sets OK and closes.
 */
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;



namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public partial class ReportConfirmForm : CustomXtraForm
	{
		public ReportConfirmForm()
		{
			InitializeComponent();
		}

		public void LoadData( IConfirmReportItem reportItem )
		{
			this.lblSubject.Text = reportItem.Name;
			this.richTextBoxMessage.Text = reportItem.Message;
		}

		public static DialogResult ShowDialog( IConfirmReportItem reportItem )
		{
			// The using block disposes the dialog once the modal loop returns its result.
			using ( ReportConfirmForm dialog = new ReportConfirmForm() )
			{
				dialog.LoadData( reportItem );

				return dialog.ShowDialog();
			}
		}

		private void pageButtons1_ButtonClick( object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e )
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
