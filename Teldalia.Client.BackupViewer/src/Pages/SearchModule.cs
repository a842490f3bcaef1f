/*
 * Hosts the search page and media controller in one user control, built on a PmodSearchModule
 * derived from the viewer's presentation model. The constructor lays out the designer panels and
 * creates the model. It then fills pnlSearch with a PageBasicSearch and pnlController with a
 * PageMediaController, and links the two through their presentation models. Dispose runs
 * UnInitialize first, which disposes the child pages, drops the stream-status subscription and
 * disposes the model.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.BackupViewer.PresentationModel;

namespace Teldalia.Client.BackupViewer.Pages
{
	public partial class SearchModule : XtraUserControl
	{
		PmodSearchModule pmodSearchModule = null;

		/// <summary>
		/// Create a new SearchModule instance
		/// </summary>
		public SearchModule(PmodBackupViewer pmodBackupViewer)
		{
			// Must run before Initialize, since Initialize adds the child pages into the pnlSearch
			// and pnlController panels created here.
			InitializeComponent();

			pmodSearchModule = new PmodSearchModule(pmodBackupViewer);
			pmodSearchModule.CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);

			Initialize();
		}

		public PmodSearchModule PresentationModel
		{
			get { return pmodSearchModule; }
		}

		private Teldalia.Client.Shared.VideoManager VideoManager
		{
			get
			{
				return PresentationModel != null ? PresentationModel.VideoManager : null; ;
			}
		}

		private void Initialize()
		{
			//검색 패널
			PageBasicSearch pageBasicSearch = new PageBasicSearch();
			pageBasicSearch.Dock = DockStyle.Fill;
			pnlSearch.Controls.Add(pageBasicSearch);

			// 미디어 컨트롤러 패널
			PageMediaController mediaControllerSearch = new PageMediaController(pmodSearchModule);
			mediaControllerSearch.Dock = DockStyle.Fill;
			pnlController.Controls.Add(mediaControllerSearch);

			// Runs after the controller is built because the search page needs the controller's
			// PresentationModel.
			pageBasicSearch.Initialize(this.pmodSearchModule, mediaControllerSearch.PresentationModel);

			if (VideoManager != null)
			{
				VideoManager.StreamStatusChanged += new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
			}
		}

		private void VideoManager_StreamStatusChanged(object sender, Teldalia.Client.Shared.EventHandlers.StreamStatusEventArgs e)
		{
		}


		private void UnInitialize()
		{
			if (pnlSearch != null)
			{
				foreach (Control ctrl in pnlSearch.Controls)
				{
					if (ctrl != null)
						ctrl.Dispose();
				}
			}

			if (pnlController != null)
			{
				foreach (Control ctrl in pnlController.Controls)
				{
					if (ctrl != null)
						ctrl.Dispose();
				}
			}

			if (VideoManager != null)
				VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(VideoManager_StreamStatusChanged);

			if (pmodSearchModule != null)
			{
				// This binds to PmodSearchModule's own empty Dispose, which hides
				// PmodBase.Dispose, so OnDispose is not called from here.
				pmodSearchModule.Dispose();
				pmodSearchModule = null;
			}
		}

		#region Event handlers

		private void BeforeDisposeComponents(bool disposing)
		{
			UnInitialize();
		}

		private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
		{
		}

		#endregion

		#region IDisposable 멤버

		protected override void Dispose(bool disposing)
		{
			// Runs UnInitialize whatever the disposing flag is, before the designer components and
			// the base control are released.
			BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion
	}
}
