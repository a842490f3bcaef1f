/*
 * Page that shows a read-only tree list of per-device traffic counts, drawing rows whose Total
 * field is true in bold red.
 */
namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    public partial class PageTrafficSearchStatisticList : Pages.TeldaliaPageBase
    {
        public PageTrafficSearchStatisticList()
        {
            InitializeComponent();  
        }

    }
}
