/*
 * Exports one camera's video, optionally with audio, into an AVI file through a VideoManager
 * session and an ExportAvi routine. LoadData sets the source devices, the time range and the live
 * or search mode, then loads the export settings and the codec list. ExportMovie opens or reuses a
 * session, starts the capture streams and, for search data, plays the recording over the range.
 * Each captured frame gets a name and time overlay before it is buffered. When a frame reaches the
 * end time or the stream reports Stopped, StopExportMovieCore(false) stops the streams and starts
 * the asynchronous write, while a forced stop cancels it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Export.AVI;
using static Teldalia.Client.Shared.Export.AVI.Avi;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces.PresentationModel;

namespace Teldalia.Client.PresentationModel.Shared
{
	public class PmodExport : IPresentationModel, System.ComponentModel.INotifyPropertyChanged, IPmodExport
	{
		#region Delegates

		/// <summary>
		/// Lets the frame handler raise ExportStatusChanged through BeginInvoke, so status
		/// subscribers run without holding up the capture callback.
		/// </summary>
		protected delegate void ExportStatusDelegate(ExportStatusEventArgs e);

		#endregion


		BRANELORConnection				branelorConnection;

		/// <summary>
		/// -1 means no session is open. An open session is kept after an export and reused while
		/// the data type stays the same.
		/// </summary>
		int							sessionID					= -1;

		Device						sourceCamera				= null;

		Device						sourceAudio					= null;

		DateTime					exportStartTime				= DateTime.MinValue;

		DateTime					exportEndTime				= DateTime.MinValue;

		/// <summary>
		/// Only LoadData assigns this, setting it to the start time.
		/// </summary>
		DateTime					exportRunningTime			= DateTime.MinValue;

		/// <summary>
		/// Set only after every start step has succeeded. The stream handlers drop all data while
		/// it is false.
		/// </summary>
		bool						isRunningExport				= false;

		string						saveFilePath				= @"C:\";

		ExportSetting				exportSetting				= null;

		/// <summary>
		/// Chooses between opening a live session and opening a search session that seeks and plays
		/// the range.
		/// </summary>
		ExportDataType				exportDataType				= ExportDataType.SearchData;

		/// <summary>
		/// Created on demand by InitializeExportMovieRoutine and then reused across exports.
		/// </summary>
		ExportAvi					exportMovieRoutine			= null;

		List<GenericListItem>		videoCodecs					= new List<GenericListItem>();

		VideoOSD					videoOSD					= new VideoOSD();

		#region Events

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string propName)
		{
			if(PropertyChanged == null) return;
			PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
		}

		public event ExportFinishEventHandler ExportFinished;
		private void OnExportFinished(ExportFinishEventArgs e)
		{
			if(ExportFinished == null) return;
			ExportFinished(this, e);
		}

		public event ExportStatusEventHandler ExportStatusChanged;
		private void OnExportStatusChanged(ExportStatusEventArgs e)
		{
			if(ExportStatusChanged == null) return;
			ExportStatusChanged(this, e);
		}
		#endregion

		#region Constructor

		public PmodExport(BRANELORConnection connection)
		{
			this.branelorConnection = connection;
			this.Initialize();
		}
		#endregion

		protected BRANELORConnection Connection
		{
			get { return this.branelorConnection; }
		}

		protected DataModel DataModel
		{
			get { return this.Connection.Data as DataModel; }
		}

		protected VideoManager VideoManager
		{
			get { return this.Connection.VideoManager as VideoManager; }
		}

		public Device SourceCamera
		{
			get { return this.sourceCamera; }
		}

		public Device SourceAudio
		{
			get { return this.sourceAudio; }
		}

		public DateTime ExportStartTime
		{
			get { return exportStartTime; }
		}

		public DateTime ExportEndTime
		{
			get { return exportEndTime; }
		}

		public DateTime ExportRunningTime
		{
			get { return this.exportRunningTime; }
		}

		public bool IsRunningExport
		{
			get { return isRunningExport; }
		}

		/// <summary>
		/// Only a camera is required; audio is optional.
		/// </summary>
		public bool CanExport
		{
			get
			{
				if(this.sourceCamera == null)
					return false;

				return true;
			}
		}

		protected SystemSettingsManager SystemSettingsManager
		{
			get { return DataModel.SystemSettings; }
		}


		public ExportSetting ExportSetting
		{
			get { return this.exportSetting; }
		}

		/// <summary>
		/// If the routine does not exist yet, the new path is copied into it when
		/// InitializeExportMovieRoutine runs.
		/// </summary>
		public string SaveFilePath
		{
			get { return this.saveFilePath; }
			set
			{
				if(this.saveFilePath == value) return;
				this.saveFilePath = value;

				if(this.exportMovieRoutine != null)
					this.exportMovieRoutine.TargetPath = value;
			}
		}

		public List<GenericListItem> VideoCodecs
		{
			get { return this.videoCodecs; }
		}

		/// <summary>
		/// Write-only, and creates the routine if needed so the options are already set when an
		/// export starts. This needs ExportSetting to be loaded first (by LoadData or
		/// RefreshExportSettings), because initialization reads it.
		/// </summary>
		public AVICOMPRESSOPTIONS CompressOption
		{
			set
			{
				if(this.exportMovieRoutine == null)
					this.InitializeExportMovieRoutine();

				this.exportMovieRoutine.CompressOptions = value;
			}
		}

		#region Private methods

		private void Initialize()
		{
		}

		/// <summary>
		/// Closes the session only for search data; a live session ID is left as it is.
		/// </summary>
		private void Uninitialize()
		{
			if(this.exportDataType == ExportDataType.SearchData && this.VideoManager != null)
				this.VideoManager.CloseSession(this.sessionID);

			if(this.videoOSD != null)
				this.videoOSD.Dispose();

			if(this.exportMovieRoutine != null)
				this.exportMovieRoutine.Dispose();
		}

		/// <summary>
		/// The routine is created and subscribed only once. Its signature settings and target path
		/// are copied again on every call, so each export uses the latest loaded settings.
		/// </summary>
		private void InitializeExportMovieRoutine()
		{
			if(this.exportMovieRoutine == null)
			{
				this.exportMovieRoutine = new ExportAvi();

				this.exportMovieRoutine.ExportFinished += new ExportFinishEventHandler(exportMovieRoutine_ExportFinished);
			}

			this.exportMovieRoutine.UseDigitalSignature = this.ExportSetting.CanUseDigitalSignature;
			this.exportMovieRoutine.DigitalSignatureKey = this.ExportSetting.DigitalSignatureKey;
			this.exportMovieRoutine.TargetPath = this.SaveFilePath;
		}

		/// <summary>
		/// Unsubscribes before disposing and clears the field, so the next initialization builds
		/// and subscribes a new routine.
		/// </summary>
		private void UninitializeExportMovieRoutine()
		{
			this.exportMovieRoutine.ExportFinished -= new ExportFinishEventHandler(exportMovieRoutine_ExportFinished);

			this.exportMovieRoutine.Dispose();
			this.exportMovieRoutine = null;
		}

		/// <summary>
		/// Attached at the start of each export and detached by StopExportMovieCore, so handlers
		/// are not stacked across exports.
		/// </summary>
		private void AttachVideoManagerEventHandlers()
		{
			this.VideoManager.StreamVideoDataCaptured += new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
			this.VideoManager.StreamAudioDataCaptured += new StreamAudioDataEventHandler(VideoManager_StreamAudioDataCaptured);
			this.VideoManager.StreamStatusChanged += new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
		}

		private void DetachVideoManagerEventHandlers()
		{
			if(this.VideoManager != null)
			{
				this.VideoManager.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
				this.VideoManager.StreamAudioDataCaptured -= new StreamAudioDataEventHandler(VideoManager_StreamAudioDataCaptured);
				this.VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
			}
		}

		/// <summary>
		/// Rebuilds the list on every call from the compressor names and their numeric identifiers.
		/// </summary>
		private void MakeVideoCodecs()
		{
			this.videoCodecs.Clear();

			Dictionary<string, uint> compressors = AviManager.GetCompressCodecList();
			foreach(string name in compressors.Keys)
				this.videoCodecs.Add(new GenericListItem(name, compressors[name]));
		}

		/// <summary>
		/// The first call creates the settings object. Later calls reload values into that same
		/// object, so callers holding the reference see the new values.
		/// </summary>
		private ExportSetting LoadExportSettings()
		{
			if(this.exportSetting == null)
				this.exportSetting = this.SystemSettingsManager.CreateSettingInstance<ExportSetting>();
			else
				this.SystemSettingsManager.LoadSettingsToObject(this.exportSetting);

			return this.exportSetting;
		}

		/// <summary>
		/// Returns false without side effects if an export is already running or no camera is set.
		/// Any failure after the handlers are attached is rolled back by a forced stop.
		/// </summary>
		private bool ExportMovieCore()
		{
			if(this.IsRunningExport || !this.CanExport)
				return false;

			try
			{
				this.AttachVideoManagerEventHandlers();

				if(this.sessionID < 0)
				{
					if(this.exportDataType == ExportDataType.LiveData)
						this.sessionID = this.VideoManager.OpenSessionForLive();
					else
						this.sessionID = this.VideoManager.OpenSessionForSearch(-1);
				}
				// Also catches the case where opening a session just returned a negative ID.
				if(this.sessionID < 0) throw new Exception("Can't open session for search");

				this.VideoManager.CreateDevice(this.sessionID, this.sourceCamera);

				if(!this.VideoManager.StartCaptureStream(this.sessionID, this.sourceCamera, StreamType.Decompressed))
					throw new Exception("Can't start capture video stream");

				if(!this.VideoManager.StartVideo(this.sessionID, this.sourceCamera))
					throw new Exception("Can't start video");

				// Audio is captured only for live data; search exports are video only.
				if(this.sourceAudio != null && this.exportDataType == ExportDataType.LiveData)
				{
					VideoManager.CreateDevice(this.sessionID, this.sourceAudio);
					VideoManager.StartCaptureStream(this.sessionID, this.sourceAudio, StreamType.Decompressed);
					VideoManager.StartAudioIn(this.sessionID, this.sourceAudio);
				}

				this.InitializeExportMovieRoutine();

				// Buffering starts before search playback is started below.
				this.exportMovieRoutine.StartMakeBuffer();

				if(this.exportDataType == ExportDataType.SearchData)
				{
					this.VideoManager.SeekTime(this.sessionID, this.ExportStartTime, true);
					this.VideoManager.SetSpeed(this.sessionID, 0);
					// Plays to one millisecond before the end time. The frame handler stops the
					// export once stream time reaches exportEndTime.
					this.VideoManager.PlayForward(this.sessionID, this.ExportEndTime - new TimeSpan(0, 0, 0, 0, 1));
				}

				// Set last, so frames that arrive while the streams are still starting are
				// ignored.
				this.isRunningExport = true;
			}
			catch(Exception ex)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
				// A forced stop detaches the handlers, stops whatever streams exist and cancels
				// the routine instead of writing a file.
				this.StopExportMovieCore(true);
				return false;
			}

			return true;
		}

		/// <summary>
		/// With force false it only acts while an export is running, then finalizes by stopping the
		/// buffer and writing asynchronously. With force true it always runs and cancels. The
		/// session itself stays open for reuse.
		/// </summary>
		private void StopExportMovieCore(bool force)
		{
			if(!force && this.isRunningExport == false)
				return;

			this.DetachVideoManagerEventHandlers();

			// Without a session no stream was started, so only the handler detach above was
			// needed.
			if(this.sessionID < 0)
				return;

			if(this.exportDataType == ExportDataType.SearchData)
				this.VideoManager.StopPlay(this.sessionID);

			if(this.sourceAudio != null && this.exportDataType == ExportDataType.LiveData)
			{
				VideoManager.StopCaptureStream(this.sessionID, this.sourceAudio, StreamType.Decompressed);
				VideoManager.StopAudioIn(this.sessionID, this.sourceAudio);
			}

			this.VideoManager.StopCaptureStream(this.sessionID, this.sourceCamera, StreamType.Decompressed);
			this.VideoManager.StopVideo(this.sessionID, this.sourceCamera);

			if(this.exportMovieRoutine != null)
			{
				if(force == true)
				{
					this.exportMovieRoutine.Cancel();
				}
				else
				{
					this.exportMovieRoutine.StopMakeBuffer();
					this.exportMovieRoutine.AsyncStartExport();
				}
			}

			this.isRunningExport = false;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Ignored while an export runs. When the data type changes, a search session is closed and
		/// a live session ID is simply dropped, so the next export opens a new session of the right
		/// kind.
		/// </summary>
		public void LoadData(	Device cameraDevice, Device audioDevice,
								DateTime startTime, DateTime endTime,
								ExportDataType dataType)
		{
			if(this.IsRunningExport) return;

			this.sourceCamera = cameraDevice;
			this.sourceAudio = audioDevice;

			this.exportStartTime = startTime;
			this.exportEndTime = endTime;
			this.exportRunningTime = startTime;
			if(this.sessionID >= 0 && this.exportDataType != dataType)
			{
				if(this.exportDataType == ExportDataType.SearchData)
					this.VideoManager.CloseSession(this.sessionID);
				this.sessionID = -1;
			}
			this.exportDataType = dataType;

			this.LoadExportSettings();
			this.MakeVideoCodecs();
		}

		public ExportSetting RefreshExportSettings()
		{
			return this.LoadExportSettings();
		}

		public bool ExportMovie()
		{
			return this.ExportMovieCore();
		}

		public void StopExportMovie()
		{
			this.StopExportMovieCore(true);
		}
		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Forces a stop first so the streams are halted before the session and the routine are
		/// released.
		/// </summary>
		public void Dispose()
		{
			this.StopExportMovieCore(true);
			this.Uninitialize();
		}
		#endregion

		#region VideoManager events

		private void VideoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
		{
			// Other sessions and devices share these VideoManager events, so only this session's
			// camera frames are used.
			if( !this.isRunningExport ||
				e.SessionID != this.sessionID ||
				this.sourceCamera == null ||
				this.sourceCamera.ID != e.DeviceID) return;

			// The check comes before drawing, so a frame stamped at or after the end time is not
			// written.
			if(e.StreamTime >= this.exportEndTime)
			{
				this.StopExportMovieCore(false);
				return;
			}

			// The overlay is drawn onto the display bitmap, which ImageConverter then turns into a
			// byte array for the buffer.
			ImageConverter imgConverter = new ImageConverter();
			Bitmap tempImage = e.CreateBitmapForDisplay();
			using(Graphics g = Graphics.FromImage(tempImage))
			{
				this.videoOSD.DrawNameOSD(g, new RectangleF(0, 0, e.Width, e.Height), this.sourceCamera.DeviceName);
				this.videoOSD.DrawTimeOSD(g, new RectangleF(0, 0, e.Width, e.Height), e.StreamTime.ToString());
			}

			byte[] imgData = (byte[])imgConverter.ConvertTo(tempImage, typeof(byte[]));

			this.exportMovieRoutine.AddVideoDataToBuffer(imgData, imgData.Length, e.StreamTime);

			tempImage.Dispose();

			// Progress is the elapsed share of the range as a percent. For example, with a 100 s
			// range and a frame 25 s after the start, 25 * 100.0 / 100 gives 25.
			TimeSpan exportTimeSpan = this.exportEndTime - this.exportStartTime;
			TimeSpan currentTimeSpan = e.StreamTime - this.exportStartTime;
			new ExportStatusDelegate(this.OnExportStatusChanged).BeginInvoke(
				new ExportStatusEventArgs(this.exportMovieRoutine.ExportStatus, (int)((currentTimeSpan.TotalSeconds * 100.0) / exportTimeSpan.TotalSeconds)), null, this);
		}

		private void VideoManager_StreamAudioDataCaptured(object sender, StreamAudioDataEventArgs e)
		{
			if( !this.isRunningExport ||
				e.SessionID != this.sessionID ||
				this.sourceAudio == null ||
				this.sourceAudio.ID != e.DeviceID) return;

			// The wave format is copied from every packet into the AVI structure, narrowing each
			// field to short or int.
			Teldalia.Client.Shared.Export.AVI.Avi.PCMWAVEFORMAT waveFormat = new PCMWAVEFORMAT();
			waveFormat.cbSize			= (short)e.WaveFormat.cbSize;
			waveFormat.nAvgBytesPerSec	= (int)e.WaveFormat.nAvgBytesPerSec;
			waveFormat.nBlockAlign		= (short)e.WaveFormat.nBlockAlign;
			waveFormat.nChannels		= (short)e.WaveFormat.nChannels;
			waveFormat.nSamplesPerSec	= (int)e.WaveFormat.nSamplesPerSec;
			waveFormat.wBitsPerSample	= (short)e.WaveFormat.wBitsPerSample;
			waveFormat.wFormatTag		= (short)e.WaveFormat.wFormatTag;

			this.exportMovieRoutine.WaveFormat	= waveFormat;
			this.exportMovieRoutine.AddAudioDataToBuffer(e.StreamData, e.StreamData.Length, e.StreamTime);
		}

		private void VideoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
		{
			if( !this.isRunningExport ||
				e.SessionID != this.sessionID) return;

			switch(e.Status)
			{
			// A stopped stream, such as playback reaching its end, reports 100 percent and then
			// finalizes the file like a normal end.
			case StreamStatus.Stopped:
				this.OnExportStatusChanged(new ExportStatusEventArgs(this.exportMovieRoutine.ExportStatus, 100));
				this.StopExportMovieCore(false);
				break;
			default:
				break;
			}
		}
		#endregion

		/// <summary>
		/// Forwards the routine's completion to this object's subscribers, with this object as the
		/// sender.
		/// </summary>
		private void exportMovieRoutine_ExportFinished(object sender, ExportFinishEventArgs e)
		{
			this.OnExportFinished(e);
		}
	}
}
