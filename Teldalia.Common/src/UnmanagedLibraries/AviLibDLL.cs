/*
 * Wraps a native AVI library that is loaded at run time through the base DynamicLibraryLoader, and
 * writes video frames to an AVI output file. A constructor picks the library path and Initialize
 * loads it; each native export is then looked up by name on demand through a protected delegate
 * property. The intended call order is Create (or OpenAVIFile), then SetVideo, then repeated
 * WriteFrame calls, then Close or Dispose. The native handle in ptrHandle is the shared state:
 * zero means no file is open, and every video method first checks it. Native error codes and the
 * last Win32 error are turned into typed exceptions, and a running byte count stops writes before
 * the file reaches 2e9 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Reflection;
using System.Security.Permissions;
using System.IO;
namespace Teldalia.Common.UnmanagedLibraries
{
	public class AviLibDLL : DynamicLibraryLoader
	{
		#region struct
		/// <summary>
		/// Three 64-bit fields with the same sequential shape as the index entries the native side
		/// keeps per audio chunk; only the video part of the library is driven by this class.
		/// </summary>
		public struct audio_index_entry
		{
			public long pos;
			public long len;
			public long tot;
		} ;
		/// <summary>
		/// Managed view of the native handle's memory, read back in WriteFrame with
		/// Marshal.PtrToStructure to get AVI_errno. Pack = 1 removes padding between fields, so
		/// field order and sizes here fix every offset; adding, removing or reordering a field
		/// moves AVI_errno and makes WriteFrame read the wrong value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct avi_t
		{
			public long fdes; // descriptor of opened file
			public long mode; // open mode 
			// description of the video part 
			public long width;                     // frame width  
			public long height;                    // frame height  
			public double fps;                      // frames per second  
			/// <summary>
			/// Marshalled as an inline 8-character buffer, so the struct holds the characters
			/// themselves and not a pointer; the string ends at the first null.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
			public string compressor;               // type of compressor (4 bytes + padding for 0 byte)  
			public long video_strn;                // video stream number  
			public long video_frames;              // number of video frames  
			/// <summary>
			/// Same inline marshalling as compressor, with a fixed 4-character buffer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
			public string video_tag;                // tag of video data 
			public long video_pos;                 // number of next frame to be read   
			                                                                                //(if index present) 
			public long a_fmt;                // audio format, 1 for PCM  
			public long a_chans;              // number of channels  
			public long a_rate;               // sample frequency  
			public long a_bits;               // number of bits per sample    
			public long a_start;              // first sample in audio chunk  
			public long a_audio_strn;         // audio stream number    
			public long a_audio_bytes;        // total number of bytes of audio data  
			public long a_audio_chunks;       // total number of audio chunks  
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
			public string audio_tag;        // tag of audio data  
			public long audio_posc;           // audio position: chunk  
			public long audio_posb;           // audio position: byte within chunk  
			public long pos;                  // position in file  
			public long n_idx;                // number of index entries actually filled  
			public long max_idx;              // number of index entries actually allocated    
			public IntPtr idx;  // pointer to list of index entries (each 16 bytes)  
			public IntPtr video_index;  // pointer to video index, will be realloc'd     
			public IntPtr audio_index;    // pointer to audio index                                             
			public long last_pos;             // last written position in file   
			public long last_len;             // length of last written chunk  
			public int must_use_index;        // flag: Must use index to find chunks   
			public long movi_start;
			public long AVI_errno;            // error number if AVI_open_* failed  
			public long AVI_max_len;          // maximum length of a AVI chunk  
		};
		public struct video_index_entry
		{
			public long pos;
			public long len;
		} ;
		#endregion //struct

		#region Const
		//error code
		private const int AVI_ERR_SUCCESS = 0;
		private const int AVI_ERR_SIZELIM = -551; //The write of the data would exceed the maximum size of the AVI file
		private const int AVI_ERR_OPEN = -552; //  Error opening the AVI file - wrong path / name / file not existing etc.
		private const int AVI_ERR_READ = -553; // Error reading from AVI File
		private const int AVI_ERR_WRITE = -554; //  Error writing to AVI File, disk full ???
		private const int AVI_ERR_WRITE_INDEX = -555; // Could not write index to AVI file during close, file may still be usable
		private const int AVI_ERR_CLOSE = -556; //  Could not write header to AVI file or not truncate the file during close, file is most probably corrupted
		private const int AVI_ERR_NOT_PERM = -557; // Operation not permitted: trying to read from a file open for writing or vice versa
		private const int AVI_ERR_NO_MEM = -558; // malloc failed
		private const int AVI_ERR_NO_AVI = -559; // Not an AVI file
		private const int AVI_ERR_NO_HDRL = -560; // AVI file has no header list -> corrupted ?
		private const int AVI_ERR_NO_MOVI = -561; // AVI file has no MOVI list -> corrupted ?
		private const int AVI_ERR_NO_VIDS = -562; // AVI file contains no video data
		private const int AVI_ERR_NO_IDX = -563; // The file has been opend with getIndex==0, but an operation has been performed that needs an index
		#endregion

		#region Members
		private string aviFilePath;
		/// <summary>
		/// Pointer to the native AVI state returned by the open calls; IsCreated, Close and every
		/// CheckConditions call test it against IntPtr.Zero.
		/// </summary>
		private IntPtr ptrHandle;
		private bool isSetted;
		private double fps;
		private int height;
		private int width;
		/// <summary>
		/// Running total of bytes handed to WriteFrame, compared with 2e9 by CheckConditions(long).
		/// Neither Create nor Close resets it, so it carries over to the next file unless a caller
		/// sets AviSize.
		/// </summary>
		private long aviSize;
		/// <summary>
		/// Passed to the native open call as max_len in Create; a new value only affects files
		/// created afterwards.
		/// </summary>
		private int maxFileLength = 2000; //mb order
		private int fileCount = 1;
		private string fccType = string.Empty;
		#endregion // Members

		#region Constructor
		/// <summary>
		/// Avi DLL
		/// </summary>
		public AviLibDLL()
		{
			// The library is expected in the same directory as this assembly, not the current
			// working directory.
			string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string libPath = Path.Combine(path, "avilib.dll");
			Initialize(libPath);
		}
		/// <summary>
		/// Avi DLL
		/// </summary>
		/// <param name="libPath"></param>
		public AviLibDLL(string libPath)
		{
			// The caller supplies the full path, including the file name, of the library to load.
			Initialize(libPath);
		}
		#endregion // Constructor

		#region Proeprty
		/// <summary>
		/// Read only when Create opens a file; it is not the limit that CheckConditions(long)
		/// applies.
		/// </summary>
		public int MaxFileLength
		{
			get
			{
				return maxFileLength;
			}
			set
			{
				maxFileLength = value;
			}
		}
		/// <summary>
		/// True from a successful Create or OpenAVIFile until Close zeroes the handle.
		/// </summary>
		public bool IsCreated
		{
			get { return ptrHandle != IntPtr.Zero; }
		}
		/// <summary>
		/// Asks the native library on each read rather than returning the width stored by SetVideo;
		/// throws if no file is open.
		/// </summary>
		public int VideoWidth
		{
			get
			{
				CheckConditions();
				return _AVIVideoWidth(ptrHandle);
			}
		}
		/// <summary>
		/// Like VideoWidth, queried from the native library on each read.
		/// </summary>
		public int VideoHeight
		{
			get
			{
				CheckConditions();
				return _AVIVideoHeight(ptrHandle);
			}
		}
		/// <summary>
		/// Both accessors throw when no file is open, so the counter can only be read or seeded
		/// while a handle exists.
		/// </summary>
		public long AviSize
		{
			get
			{
				CheckConditions();
				return aviSize;
			}
			set
			{
				CheckConditions();
				aviSize = value;
			}
		}
		#endregion // Property

		#region Methods
		/// <summary>
		/// Splits the path into the directory and file name that the base loader uses, setting the
		/// debug and release names to the same file, then calls Load. Load must come last because
		/// it needs these fields.
		/// </summary>
		protected void Initialize(string libPath)
		{

			directoryPath = Path.GetDirectoryName(libPath); ;
			debugFileName = Path.GetFileName(libPath);
			releaseFileName = debugFileName;

			Load();
		}
		/// <summary>
		/// Guards every operation that passes ptrHandle to native code.
		/// </summary>
		protected void CheckConditions()
		{
			if (!IsCreated)
				throw new Exception("Did not created.");
		}
		/// <summary>
		/// Rejects a write that would bring the total to 2e9 bytes or more. Example: aviSize
		/// 1,999,000,000 plus size 1,000,000 gives 2,000,000,000, which throws; size 999,999 would
		/// pass.
		/// </summary>
		protected void CheckConditions(long size)
		{
			if (!IsCreated)
				throw new Exception("Did not created.");
			long totalSize = aviSize + size;
			if (totalSize >= 2e9)
				throw new FileSizeLimitedException("File size is bigger then limited size");
		}
		/// <summary>
		/// Returns false without touching any state when the library is not loaded. Otherwise it
		/// closes any open file, deletes an existing file at outPath, and opens a new output file;
		/// the result tells whether the native open gave a non-zero handle.
		/// </summary>
		public bool Create(string outPath)
		{
			if (!IsLoaded) return false;
			Close();
			if (File.Exists(outPath)) File.Delete(outPath);
			aviFilePath = outPath;
			ptrHandle = _AVIOpenOutputFile(aviFilePath, maxFileLength);
			return ptrHandle != IntPtr.Zero;
		}
		/// <summary>
		/// Does nothing when no file is open, so it can be called repeatedly. Zeroing the handle
		/// after the native close prevents a second close on the same pointer.
		/// </summary>
		public void Close()
		{
			if (ptrHandle == IntPtr.Zero) return;
			_AVIClose(ptrHandle);
			ptrHandle = IntPtr.Zero;
		}
		/// <summary>
		/// Close runs before base.Dispose so the native close call is made while the base loader
		/// has not yet been disposed.
		/// </summary>
		public override void Dispose()
		{
			
			Close();
			base.Dispose();
		}
		/// <summary>
		/// Configures the video stream of the open file. The dimensions, rate and compressor are
		/// stored before the result is checked, so they hold the new values even when an exception
		/// follows. Known negative codes each map to their own exception type.
		/// </summary>
		public void SetVideo(int _width, int _height, double _fps, string _compressor)
		{
			CheckConditions();
			int returnValue = _AVISetVideo(ptrHandle, _width, _height, _fps, _compressor);
			fps = _fps;
			height = _height;
			width = _width;
			fccType = _compressor;
			//Check error code
			if(returnValue == AVI_ERR_OPEN)
				throw new FileOpenException("Error opening the AVI file - wrong path or name or file nor readable/writable ");
			// Each check compares against one code, and at most one throw is reached because each
			// throw leaves the method.
			if (returnValue == AVI_ERR_NOT_PERM)
				throw new FilePermissionException("Operation not permitted: trying to read from a file open for writing or vice versa");
			if (returnValue == AVI_ERR_NO_MEM)
				throw new FileMallocException("malloc failed");
			if (returnValue == AVI_ERR_NO_AVI)
				throw new FileNotExistException("Not an AVI file");
			if (returnValue == AVI_ERR_NO_HDRL)
				throw new AVINoHeaderListException("AVI file has no header list");
			if (returnValue == AVI_ERR_NO_MOVI)
				throw new AVINoMoviListException("AVI file has no MOVI list");
			if (returnValue == AVI_ERR_NO_VIDS)
				throw new AVINoVideoDataException("AVI file contains no video data");
			if (returnValue == AVI_ERR_NO_IDX)
				throw new AVINoIndexException("The file has been opend with get index ==0, but an operatiopn has been performed that needs an index");
			// This runs only when none of the codes above matched, and only when the call did not
			// return success.
			if (returnValue != AVI_ERR_SUCCESS && Marshal.GetLastWin32Error() == 0x70) throw new DiskFullException("Not enough space on the disk.");
		}
		/// <summary>
		/// Closes any open file first and opens filepath for reading, passing index as the native
		/// getIndex argument. It does not check IsLoaded. A zero result leaves the object not
		/// created, and the next checked call throws.
		/// </summary>
		public void OpenAVIFile(string filepath, int index)
		{
			Close();
			ptrHandle = _AVIOpenInputFile(filepath, index);
		}
		/// <summary>
		/// Throws before writing when the size limit would be reached. Success means the native
		/// write returned 0, and aviSize grows by bytes whether or not the write succeeded.
		/// </summary>
		public bool WriteFrame(IntPtr pData, long bytes)
		{
			CheckConditions(bytes);
			bool isSucceed = _AVIWriteFrame(ptrHandle, pData, bytes) == 0;
			aviSize += bytes;
			if (!isSucceed)
			{
				// On failure the error number is read from the native struct behind the handle,
				// which needs avi_t to match the native layout.
				avi_t tempStruct = ((avi_t)Marshal.PtrToStructure(ptrHandle, typeof(avi_t)));
				
				if (tempStruct.AVI_errno == AVI_ERR_SIZELIM) throw new FileSizeLimitedException("File size is bigger then limited size.");
				// The Win32 error is only checked when AVI_errno did not report the size limit;
				// any other failure falls through and returns false.
				if (Marshal.GetLastWin32Error() == 0x70) throw new DiskFullException("Not enough space on the disk.");
			}
			return isSucceed;
		}
		#endregion // Methods

		#region Delegate
		/// <summary>
		/// Delegate signatures for the native exports. Those without an attribute use the default
		/// Winapi convention applied by GetDelegateForFunctionPointer.
		/// </summary>
		protected delegate int AVIAudioBitsDelegate(IntPtr AVI);
		protected delegate long AVIAudioBytesDelegate(IntPtr AVI);
		protected delegate int AVIAudioChannelsDelegate(IntPtr AVI);
		protected delegate int AVIAudioFormatDelegate(IntPtr AVI);
		protected delegate long AVIAudioRateDelegate(IntPtr AVI);
		protected delegate long AVIByteRemainDelegate(IntPtr AVI);
		protected delegate int AVICloseDelegate(IntPtr AVI);
		protected delegate int AVICloseNoneCompDelegate(IntPtr AVI);
		protected delegate int AVIDupFrameDelegate(IntPtr AVI);
		protected delegate long AVIFrameSizeDelegate(IntPtr AVI, long frame);
		/// <summary>
		/// The file name is marshalled as a UTF-16 wide string, so the export must take a
		/// wide-character path.
		/// </summary>
		protected delegate IntPtr AVIOpenInputFileDelegate(
		[MarshalAs(UnmanagedType.LPWStr)] string filename, int getIndex);
		protected delegate IntPtr AVIOpenOutputFileDelegate(
		[MarshalAs(UnmanagedType.LPWStr)] string filename, long max_len);
		protected delegate long AVIReadAudioDelegate(IntPtr AVI,
		[MarshalAs(UnmanagedType.LPStr)] string audbuf, long bytes);
		protected delegate int AVIReadDataDelegate(IntPtr AVI, [MarshalAs(UnmanagedType.LPStr)]
		string vidbuf, long max_vidbuf, [MarshalAs(UnmanagedType.LPStr)] string audbuf,
		long max_audbuf, ref long len);
		protected delegate long AVIReadFrameDelegate(IntPtr AVI,
		[MarshalAs(UnmanagedType.LPStr)] string vidbuf);
		protected delegate int AVISeekStartDelegate(IntPtr AVI);
		protected delegate int AVISetAudioDelegate(IntPtr AVI, int channels,
		long rate, int bits, int format);
		protected delegate int AVISetAudioFrameDelegate(IntPtr AVI, long frame,
		ref long frame_len);
		protected delegate int AVISetAudioPositionDelegate(IntPtr AVI, long bytes);
		protected delegate int AVISetAudioStartDelegate(IntPtr AVI, long start);
		/// <summary>
		/// SetLastError = true makes the marshaller save the native error after the call, which
		/// lets SetVideo read it with Marshal.GetLastWin32Error.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Winapi, SetLastError = true)]
		protected delegate int AVISetVideoDelegate(IntPtr AVI, int width, int height,
		double fps, [MarshalAs(UnmanagedType.LPStr)] string compressor);
		protected delegate int AVISetVideoPositionDelegate(IntPtr AVI, long frame,
		ref long frame_len);
		protected delegate string AVIVideoCompressorDelegate(IntPtr AVI);
		protected delegate double AVIVideoFrameRateDelegate(IntPtr AVI);
		protected delegate long AVIVideoFramesDelegate(IntPtr AVI);
		protected delegate int AVIVideoHeightDelegate(IntPtr AVI);
		protected delegate int AVIVideoWidthDelegate(IntPtr AVI);
		protected delegate int AVIWriteAudioDelegate(IntPtr AVI,
		[MarshalAs(UnmanagedType.LPStr)] string data, long bytes);
		/// <summary>
		/// SetLastError = true is required so that WriteFrame can find error 0x70 after a failed
		/// write.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Winapi, SetLastError = true)]
		protected delegate int AVIWriteFrameDelegate(IntPtr AVI, IntPtr pData, long bytes);
		protected delegate int AVIWriteHeaderDelegate(IntPtr AVI);

		#endregion
		#region Delegate Property 
		/// <summary>
		/// Each delegate property looks up its export by name and builds a new delegate on every
		/// get; nothing is cached, so WriteFrame repeats the lookup for every frame.
		/// </summary>
		protected AVIOpenOutputFileDelegate _AVIOpenOutputFile
		{
			get
			{
				return (AVIOpenOutputFileDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_open_output_file"), typeof(AVIOpenOutputFileDelegate));
			}
		}
		/// <summary>
		/// The returned delegate carries the SetLastError setting of AVISetVideoDelegate.
		/// </summary>
		protected AVISetVideoDelegate _AVISetVideo
		{
			get
			{
				return (AVISetVideoDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_set_video"), typeof(AVISetVideoDelegate));
			}
		}
		protected AVISetAudioDelegate _AVISetAudio
		{
			get
			{
				return (AVISetAudioDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_set_audio"), typeof(AVISetAudioDelegate));
			}
		}
		protected AVISetAudioStartDelegate _AVISetAudioStart
		{
			get
			{
				return (AVISetAudioStartDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_set_audio_start"), typeof(AVISetAudioStartDelegate));
			}
		}
		/// <summary>
		/// Called once per frame by WriteFrame; the pointer passed must stay valid for the given
		/// byte count during the call.
		/// </summary>
		protected AVIWriteFrameDelegate _AVIWriteFrame
		{
			get
			{
				return (AVIWriteFrameDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_write_frame"), typeof(AVIWriteFrameDelegate));
			}
		}
		protected AVIDupFrameDelegate _AVIDupFrame
		{
			get
			{
				return (AVIDupFrameDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_dup_frame"), typeof(AVIDupFrameDelegate));
			}
		}
		protected AVIWriteAudioDelegate _AVIWriteAudio
		{
			get
			{
				return (AVIWriteAudioDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_write_audio"), typeof(AVIWriteAudioDelegate));
			}
		}
		protected AVIByteRemainDelegate _AVIByteRemain
		{
			get
			{
				return (AVIByteRemainDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_byte_remain"), typeof(AVIByteRemainDelegate));
			}
		}
		/// <summary>
		/// Used by Close, which ignores the returned status.
		/// </summary>
		protected AVICloseDelegate _AVIClose
		{
			get
			{
				return (AVICloseDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_close"), typeof(AVICloseDelegate));
			}
		}
		protected AVICloseNoneCompDelegate _AVICloseNoneComp
		{
			get
			{
				return (AVICloseNoneCompDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_closeNoneComp"), typeof(AVICloseNoneCompDelegate));
			}
		}
		protected AVIWriteHeaderDelegate _AVIWriteHeader
		{
			get
			{
				return (AVIWriteHeaderDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_write_header"), typeof(AVIWriteHeaderDelegate));
			}
		}

		/// <summary>
		/// Used by OpenAVIFile; its getIndex argument is the index parameter given by the caller.
		/// </summary>
		protected AVIOpenInputFileDelegate _AVIOpenInputFile
		{
			get
			{
				return (AVIOpenInputFileDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_open_input_file"), typeof(AVIOpenInputFileDelegate));
			}
		}
		protected AVIVideoFramesDelegate _AVIVideoFrames
		{
			get
			{
				return (AVIVideoFramesDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_video_frames"), typeof(AVIVideoFramesDelegate));
			}
		}
		/// <summary>
		/// Backs the VideoWidth property.
		/// </summary>
		protected AVIVideoWidthDelegate _AVIVideoWidth
		{
			get
			{
				return (AVIVideoWidthDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_video_width"), typeof(AVIVideoWidthDelegate));
			}
		}
		/// <summary>
		/// Backs the VideoHeight property.
		/// </summary>
		protected AVIVideoHeightDelegate _AVIVideoHeight
		{
			get
			{
				return (AVIVideoHeightDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_video_height"), typeof(AVIVideoHeightDelegate));
			}
		}
		protected AVIVideoFrameRateDelegate _AVIVideoFrameRate
		{
			get
			{
				return (AVIVideoFrameRateDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_video_frame_rate"), typeof(AVIVideoFrameRateDelegate));
			}
		}
		protected AVIVideoCompressorDelegate _AVIVideoCompressor
		{
			get
			{
				return (AVIVideoCompressorDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_video_compressor"), typeof(AVIVideoCompressorDelegate));
			}
		}
		protected AVIAudioChannelsDelegate _AVIAudioChannels
		{
			get
			{
				return (AVIAudioChannelsDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_audio_channels"), typeof(AVIAudioChannelsDelegate));
			}
		}
		protected AVIAudioBitsDelegate _AVIAudioBits
		{
			get
			{
				return (AVIAudioBitsDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_audio_bits"), typeof(AVIAudioBitsDelegate));
			}
		}
		protected AVIAudioFormatDelegate _AVIAudioFormat
		{
			get
			{
				return (AVIAudioFormatDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_audio_format"), typeof(AVIAudioFormatDelegate));
			}
		}
		protected AVIAudioRateDelegate _AVIAudioRate
		{
			get
			{
				return (AVIAudioRateDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_audio_rate"), typeof(AVIAudioRateDelegate));
			}
		}
		protected AVIAudioBytesDelegate _AVIAudioBytes
		{
			get
			{
				return (AVIAudioBytesDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_audio_bytes"), typeof(AVIAudioBytesDelegate));
			}
		}
		protected AVIFrameSizeDelegate _AVIFrameSize
		{
			get
			{
				return (AVIFrameSizeDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_frame_size"), typeof(AVIFrameSizeDelegate));
			}
		}
		protected AVISeekStartDelegate _AVISeekStart
		{
			get
			{
				return (AVISeekStartDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_seek_start"), typeof(AVISeekStartDelegate));
			}
		}
		protected AVISetVideoPositionDelegate _AVISetVideoPosition
		{
			get
			{
				return (AVISetVideoPositionDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_set_video_position"), typeof(AVISetVideoPositionDelegate));
			}
		}
		protected AVIReadFrameDelegate _AVIReadFrame
		{
			get
			{
				return (AVIReadFrameDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_read_frame"), typeof(AVIReadFrameDelegate));
			}
		}

		protected AVISetAudioPositionDelegate _AVISetAudioPosition
		{
			get
			{
				return (AVISetAudioPositionDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_set_audio_position"), typeof(AVISetAudioPositionDelegate));
			}
		}
		protected AVISetAudioFrameDelegate _AVISetAudioFrame
		{
			get
			{
				return (AVISetAudioFrameDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress(""), typeof(AVISetAudioFrameDelegate));
			}
		}
		protected AVIReadAudioDelegate _AVIReadAudio
		{
			get
			{
				return (AVIReadAudioDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_read_audio"), typeof(AVIReadAudioDelegate));
			}
		}
		protected AVIReadDataDelegate _AVIReadData
		{
			get
			{
				return (AVIReadDataDelegate)Marshal.GetDelegateForFunctionPointer(
					GetProcAddress("AVI_read_data"), typeof(AVIReadDataDelegate));
			}
		}
		#endregion
	}
	/// <summary>
	/// Thrown by CheckConditions(long) before a write that would reach 2e9 bytes, and by WriteFrame
	/// when the native library reports AVI_ERR_SIZELIM.
	/// </summary>
	[Serializable]
	public class FileSizeLimitedException : Exception //2gb order!!!
	{
		public FileSizeLimitedException() { }
		public FileSizeLimitedException(string message) : base(message) { }
		/// <summary>
		/// The protected serialization constructor lets the runtime rebuild the exception, matching
		/// the Serializable attribute.
		/// </summary>
		protected FileSizeLimitedException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
		public FileSizeLimitedException(string message, Exception innerException)
			: base(message, innerException) { }
	}
	/// <summary>
	/// Thrown by SetVideo and WriteFrame when a failed native call leaves the last Win32 error at
	/// 0x70.
	/// </summary>
	[Serializable]
	public class DiskFullException : Exception
	{
		public DiskFullException() { }
		public DiskFullException(string message) : base(message) { }
		/// <summary>
		/// Same serialization support as FileSizeLimitedException.
		/// </summary>
		protected DiskFullException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
		public DiskFullException(string message, Exception innerException)
			: base(message, innerException) { }
	}
}
