/*
 * Presentation model for the search module, built over the viewer model's context and parameters
 * with a new SearchCommands as its command model.
 */
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.BackupViewer.Interface;

namespace Teldalia.Client.BackupViewer.PresentationModel
{
	public class PmodSearchModule :PmodBase
	{
		public PmodSearchModule(PmodBackupViewer _pmodBackupViewer)
			: base(_pmodBackupViewer.MainContext, new SearchCommands(), _pmodBackupViewer.CmdParam)
		{
		}

		/// <summary>
		/// Hides PmodBase.Dispose and does nothing.
		/// </summary>
		public void Dispose()
		{
    	}
	}
}
