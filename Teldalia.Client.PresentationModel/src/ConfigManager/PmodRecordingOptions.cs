/*
 * Lets a page edit the recording retention and recompression settings of one server's storage
 * server. Load resets the given server's change flags and keeps it as originalServer, while a
 * clone of it becomes SelectedServer. The storage server is cloned separately, and all edits go to
 * that clone. The wrapper properties read and write the clone and raise PropertyChanged on each
 * write; while nothing is loaded they return 0 or false and ignore writes. SaveChanges writes the
 * clone through one transaction, CancelChanges copies the model's stored values back over it, and
 * property changes on the clone flow to OnEditableDataChanged.
 */
using System;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.Client;

using Teldalia.Client.Shared;

using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
	public class PmodRecordingOptions : PmodPageBase, IEditableItem
	{
		#region Members

		private Server originalServer = null;
		/// <summary>
		/// Clone of the server's storage server, and the only object edited and saved. It is null
		/// until Load runs, which is why every wrapper property checks it first.
		/// </summary>
		private StorageServer selectedStorageServer = null;

		#endregion

		#region Properties

		public Server SelectedServer
		{
			get { return (Server)this.SelectedEntity; }
			set { this.SelectedEntity = value; }
		}

		protected VideoManager VideoManager
		{
			get { return this.pmodConfigManager.VideoManager; }
		}

		public StorageServer SelectedStorageServer
		{
			get { return selectedStorageServer; }
			set { selectedStorageServer = value; }
		}

		public SortedBindingList<StorageServer> StorageServers
		{
			get { return DataModel.StorageServers; }
		}

		public int MaximumRecordDaysMinValue
		{
			get { return 1; }
		}

		public int MaximumRecordDaysMaxValue
		{
			get { return 1000; }
		}

		/// <summary>
		/// Days of recordings to keep. 0 means no limit, which is how EnableMaximumRecordDays reads
		/// it. The setter stores the value as given, without applying MaximumRecordDaysMinValue or
		/// MaximumRecordDaysMaxValue.
		/// </summary>
		public int MaximumRecordDays
		{
			get
			{
				if (this.SelectedStorageServer == null)
                    return 0;

                return this.SelectedStorageServer.MaximumRecordDays;
			}
			set
			{
                if (this.SelectedStorageServer == null)
                    return;

				this.SelectedStorageServer.MaximumRecordDays = value;
				OnPropertyChanged("MaximumRecordDays");
			}
		}

		public int MaximumRecordDaysDefault
		{
			get { return 30; }
		}

		public bool EnableMaximumRecordDays
		{
			get
			{
                if (this.SelectedStorageServer == null)
                    return false;

                return (this.SelectedStorageServer.MaximumRecordDays > 0);
			}
			// Turning the limit on always writes the 30-day default, replacing any earlier value,
			// and turning it off writes 0.
			set
			{
                if (this.SelectedStorageServer == null)
                    return;

				if (value)
                {
                    this.SelectedStorageServer.MaximumRecordDays = this.MaximumRecordDaysDefault;
                }
                else
                {
                    this.SelectedStorageServer.MaximumRecordDays = 0;
                }

				OnPropertyChanged("EnableMaximumRecordDays");
			}
		}

		public int RecompressDays
		{
			get
			{
                if (this.SelectedStorageServer == null)
                    return 0;

                return this.SelectedStorageServer.RecompressDays;
			}
			set
			{
                if (this.SelectedStorageServer == null)
                    return;

				this.SelectedStorageServer.RecompressDays = value;
				OnPropertyChanged("RecompressDays");
			}
		}

		public int RecompressDaysMinValue
		{
			get { return 1; }
		}

		/// <summary>
		/// The upper bound follows retention: with MaximumRecordDays at 10 the maximum is 10, and
		/// with 0 (no limit) it is 1000.
		/// </summary>
		public int RecompressDaysMaxValue
		{
			get { return this.MaximumRecordDays > 0 ? this.MaximumRecordDays : 1000; }
		}

		public int RecompressDaysDefault
		{
			get { return 15; }
		}

		public int RecompressFrameRateMinValue
		{
			get { return 1; }
		}

		public int RecompressFrameRateMaxValue
		{
			get { return 30; }
		}

		public int RecompressFrameRateDefault
		{
			get { return 20; }
		}

		/// <summary>
		/// Stored on the clone as given. The RecompressFrameRate min, max and default properties
		/// are not applied by this setter.
		/// </summary>
		public int RecompressFrameRate
		{
			get
			{
                if (this.SelectedStorageServer == null)
					return 0;

                return this.SelectedStorageServer.RecompressFrameRate;
			}
			set
			{
                if (this.SelectedStorageServer == null)
                    return;

				this.SelectedStorageServer.RecompressFrameRate = value;
				OnPropertyChanged("RecompressFrameRate");
			}
		}

		/// <summary>
		/// A RecompressDays value of 0 means recompression is off. Enabling it overwrites any
		/// earlier value with the 15-day default, capped at RecompressDaysMaxValue.
		/// </summary>
		public bool EnableRecompress
		{
			get
			{
                if (this.SelectedStorageServer == null)
                    return false;

                return (this.SelectedStorageServer.RecompressDays > 0);
			}
			set
			{
                if (this.SelectedStorageServer == null)
                    return;

				if (value)
                { 
					// With a 10-day retention limit, Math.Min(15, 10) gives 10; with no limit,
					// Math.Min(15, 1000) gives 15.
					this.SelectedStorageServer.RecompressDays = Math.Min(this.RecompressDaysDefault, this.RecompressDaysMaxValue);
                }
                else
                {
                    this.SelectedStorageServer.RecompressDays = 0;
                }

				OnPropertyChanged("EnableRecompress");
			}
		}

		#endregion

		#region Events

		public event EventHandler SaveChangesFinished;
		private void OnSaveChangesFinished()
		{
			if (this.SaveChangesFinished != null)
				this.SaveChangesFinished(this, EventArgs.Empty);
		}

		public event EventHandler CancelChangesFinished;
		private void OnCancelChangesFinished()
		{
			if (this.CancelChangesFinished != null)
				this.CancelChangesFinished(this, EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// Only the archive model's ConfigManager is passed to the base, and the archive model
		/// itself is not stored.
		/// </summary>
		public PmodRecordingOptions(PmodRecordingArchive model)
            : base(model.ConfigManager)
		{
		}

		#region Overriden methods

		protected override void InitPmod()
		{
		}
		#endregion

		#region Public methods

		public void LoadData(Server server)
		{
			this.Load(server);
		}

		/// <summary>
		/// Throws if objEntity is null or not a Server. Both clones get DataModel as their
		/// DataStore, and the storage clone is set before SelectedServer, so it is in place when
		/// the selection changes. A PropertyChanged handler is attached to the new storage clone on
		/// every Load.
		/// </summary>
		public void Load(object objEntity)
		{
            Server serverClone = objEntity as Server;
            if (serverClone == null)
                throw new Exception("Cannot load PmodRecordingOptions due to null or invalid server entity");

			this.isAddingNew = false;
			serverClone.ResetChangeFlags();

            Server server = serverClone.Clone() as Server;
			server.DataStore = DataModel;

			// The storage server is cloned from the server clone, so the page edits its own copy
			// rather than the object reached through server.StorageServer.
			this.SelectedStorageServer = server.StorageServer.Clone() as StorageServer;
			this.SelectedStorageServer.DataStore = DataModel;

			this.SelectedStorageServer.PropertyChanged += new PropertyChangedEventHandler(SelectedStorageServer_PropertyChanged);

			this.originalServer = serverClone;
			this.SelectedServer = server;
		}

		/// <summary>
		/// Only the storage server clone is written, and the server clone is not saved. On success
		/// SaveChangesFinished fires. On failure the error is logged and reported through
		/// OnErrorMessageRaised, and no finished event fires.
		/// </summary>
		public void SaveChanges()
		{
			try
			{
				using (TransactionTask transaction = new TransactionTask(DataModel))
				{
					transaction.UpdateEntity<StorageServer>(this.SelectedStorageServer);
					transaction.Commit();
				}

				OnSaveChangesFinished();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
			}
		}

		public void CancelChanges()
		{
			try
			{
				// Restores the clone's changed fields from the model's storage server with the
				// same ID. If the lookup or restore throws, the error is logged and the cancel stops.
				StorageServer storageServerClone = this.StorageServers.FindByID(this.SelectedStorageServer.ID);
				this.SelectedStorageServer.UpdateChangedFields(this.SelectedStorageServer.GetChangedFields(storageServerClone, false));
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				return;
			}

            // This runs only after a successful restore, so IsUnsavedChanges reads false afterwards
            // and the cancel event fires.
            this.SelectedStorageServer.ResetChangeFlags();
			OnCancelChangesFinished();
		}

		/// <summary>
		/// Always true, so no storage server value is checked before saving.
		/// </summary>
		public bool IsSaveOK()
		{
			return true;
		}

		/// <summary>
		/// False while nothing is loaded. Otherwise it follows the clone's HasChanged, which
		/// CancelChanges resets after a successful restore.
		/// </summary>
		public bool IsUnsavedChanges
		{
			get
			{
                if (this.SelectedStorageServer == null)
                    return false;

				return (this.SelectedStorageServer.HasChanged());
			}
		}
		#endregion

		public override void Dispose()
		{
		}

		#region Events

		/// <summary>
		/// Any property change the storage clone reports, including writes through the wrapper
		/// setters, marks the page as edited.
		/// </summary>
		private void SelectedStorageServer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnEditableDataChanged();
		}

		#endregion
	}
}
