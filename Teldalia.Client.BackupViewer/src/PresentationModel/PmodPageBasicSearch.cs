/*
 * Holds the basic search page's selected time on a model that shares the search module's context,
 * commands and parameters, and raises SearchTimeChanged when that time changes.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.BackupViewer.Interface;

namespace Teldalia.Client.BackupViewer.PresentationModel
{
	public class PmodPageBasicSearch : PmodBase
	{
		private EventHandler searchTimeChanged;
		
		private DateTime searchTime = DateTime.MinValue;
		
		public PmodPageBasicSearch(PmodSearchModule _pmodsearchModule) : base(_pmodsearchModule.MainContext, _pmodsearchModule.CommandModel, _pmodsearchModule.CmdParam)
		{ }

		public DateTime SearchTime
		{
			get { return searchTime; }
			set
			{
				// Equal values are ignored, so setting the same time twice raises the event once;
				// the value starts at DateTime.MinValue.
				if (searchTime == value)
					return;

				searchTime = value;

				// 해당 View를 Refresh합니다.
				SetSearchTime(searchTime);
			}
		}

		/// <summary>
		/// Fired when the search time has been changed
		/// </summary>
		public event EventHandler SearchTimeChanged
		{
			add { searchTimeChanged += value; }
			remove { searchTimeChanged -= value; }
		}

		protected void OnSearchTimeChanged()
		{
			if (searchTimeChanged != null)
				searchTimeChanged.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the event even when the time is unchanged, so derived models can force a refresh.
		/// </summary>
		protected void SetSearchTime(DateTime time)
		{
			this.searchTime = time;

			OnSearchTimeChanged();
		}
	}
}
