/*
 * Declares the handler signature that takes a sender and FilterRemoveArgs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace Teldalia.Client.Shared.Controls.AlarmManager.FilterControl
{
	public delegate void FilterRemoveHandler(object sender, FilterRemoveArgs e);	
}
