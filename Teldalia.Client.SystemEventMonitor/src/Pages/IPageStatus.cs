/*
 * Contract for a status page that loads a list of HealthData.
 */
using System.Collections.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
	public interface IPageStatus
	{
		void LoadData(List<HealthData> datas);
	}
}
