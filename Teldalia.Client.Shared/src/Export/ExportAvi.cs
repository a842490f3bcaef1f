/*
 * Buffers timestamped encoded video frames and PCM audio chunks into two temporary files, then
 * builds an AVI file from them when an export runs. A caller starts a session with
 * StartMakeBuffer, feeds data through AddVideoDataToBuffer and AddAudioDataToBuffer, and stops
 * with StopMakeBuffer. ExportRoutine then calls CreateAviSave, which writes the video stream and,
 * if any audio was buffered, the audio stream after it. Per-second dictionaries of BufferIndex
 * entries record where each chunk sits in the temp files, and streamStartTime and streamEndTime
 * bound the seconds walked. After a save, ClearBuffer closes and deletes the temp files, and an
 * optional step adds a digital signature through a temporary copy.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Teldalia.Client.Shared.Export.AVI;

using Teldalia.Common.Generic;


namespace Teldalia.Client.Shared.Export
{
    #region Delegate

    /// <summary>
    /// Carries only whether the export produced its file; ExportRoutine passes its bCreateReturn,
    /// which is false after any caught exception.
    /// </summary>
    public class ExportFinishEventArgs : EventArgs
    {
        public ExportFinishEventArgs(bool success)
        {
            isSuccessed = success;
        }

        public bool IsSuccessed
        {
            get { return isSuccessed; }
        }
        bool isSuccessed;
    };

    #endregion

    public class ExportAvi : ExportBase
    {
        #region Variable & Module var

        /// <summary>
        /// Locates one buffered chunk: its full timestamp with milliseconds kept, its byte length
        /// and its byte offset in the temp file. The dictionary key separately holds the same time
        /// cut to the whole second.
        /// </summary>
        protected class BufferIndex
        {
            public BufferIndex() { }

            public BufferIndex(DateTime dateTime, int size, long pos)
            {
                bufDateTime = dateTime;
                bufSize = size;
                position = pos;
            }

            public DateTime BufTime { get { return bufDateTime; } }
            public int BufSize { get { return bufSize; } }
            public long Position { get { return position; } }

            private int bufSize;
            private long position;
            private DateTime bufDateTime;
        }

        /// <summary>
        /// Holds the size, pixel format and byte size (stride times height) of one decoded frame,
        /// taken by GetFrameInfoFromBuffer and used to create both the placeholder bitmap and the
        /// AVI video stream.
        /// </summary>
        protected struct FrameInformation
        {
            public int Width
            {
                get { return frameWidth; }
                set { frameWidth = value; }
            }

            public int Height
            {
                get { return frameHeight; }
                set { frameHeight = value; }
            }

            public int Size
            {
                get { return frameSize; }
                set { frameSize = value; }
            }

            public PixelFormat PixelFormat
            {
                get { return framePixelFormat; }
                set { framePixelFormat = value; }
            }

            private int frameWidth;
            private int frameHeight;
            private int frameSize;
            private PixelFormat framePixelFormat;
        }

        // Wave file 관련 상수들
        private const UInt32 WaveHeaderSize = 38;
        /// <summary>
        /// WaveHeaderSize counts the header bytes after the 8-byte RIFF tag and size: WAVE 4, fmt
        /// 4, size 4, format 18, data 4, length 4 = 38, so the whole header is 46 bytes.
        /// WaveFormatSize is 2+2+4+4+2+2+2 = 18, the seven format fields including cbSize.
        /// </summary>
        private const UInt32 WaveFormatSize = 18;

        // 비디오 압축 관련 옵션
        private Avi.AVICOMPRESSOPTIONS compressOption;

        // 초당 프레임수
        private int maxFrameRate;

        // 임시 비디오 file stream
        private FileStream tempVideoFile;

        // 임시 오디오 file stream
        private FileStream tempAudioFile;

        // index 관리에 필요한 Dictionary ( Key : 초 단위, Value : index 관리class의 Array )
        private Dictionary<DateTime, List<BufferIndex>> dicVideoIndexs = new Dictionary<DateTime, List<BufferIndex>>();
        /// <summary>
        /// Both dictionaries map a whole second to its chunks in arrival order. The per-second
        /// lists drive the frame spreading in SaveVideo and the sample count in SaveAudio.
        /// </summary>
        private Dictionary<DateTime, List<BufferIndex>> dicAudioIndexs = new Dictionary<DateTime, List<BufferIndex>>();

        // Export할 Stream의 시작 시간(초단위)
        private DateTime streamStartTime = DateTime.MinValue;

        // Export할 Stream의 마지막 시간(초단위)
        private DateTime streamEndTime = DateTime.MinValue;

        // Buffering시 audio wave format 설정을 위한 구조체
        private Avi.PCMWAVEFORMAT waveFormat = new Avi.PCMWAVEFORMAT();

        // mutex
        private Object lockStreamTime = new Object();

        // temp folder
        private string tempPath = GlobalProperties.TempFolder;

        // temp video file path
        private string tempVideoFilePath;

        // temp audio file path
        private string tempAudioFilePath;

        // Buffing flag
        private bool makingBuffer;

        // 출력 대상 파일
        private string targetPath;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Leaves the target empty; TargetPath can set it before the export runs.
        /// </summary>
        public ExportAvi()
        {
            Initialize("");
        }

        public ExportAvi(string fullPath)
        {
            Initialize(fullPath);
        }

        #endregion

        #region Property

        /// <summary>
        /// With a digital signature, the AVI is first written to the temp folder under this file
        /// name, and only the signed result is placed here.
        /// </summary>
        public string TargetPath
        {
            set { targetPath = value; }
            get { return targetPath; }
        }

        /// <summary>
        /// Read when StartMakeBuffer builds the temp file names, so a change takes effect at the
        /// next buffering session.
        /// </summary>
        public string TempPath
        {
            set { tempPath = value; }
            get { return tempPath; }
        }

        /// <summary>
        /// True from StartMakeBuffer until StopMakeBuffer or ClearBuffer. Add calls drop data while
        /// it is false, and GetFrameInfoFromBuffer refuses to read while it is true, so buffering
        /// has to stop before an export can succeed.
        /// </summary>
        public bool IsMakingBuffer { get { return makingBuffer; } }

        /// <summary>
        /// Passed as is to AddVideoStream for the output video stream; Initialize sets the
        /// defaults.
        /// </summary>
        public Avi.AVICOMPRESSOPTIONS CompressOptions
        {
            get
            {
                return compressOption;
            }
            set
            {
                compressOption = value;
            }
        }

        /// <summary>
        /// Write-only. Its value is used for the temp file's WAVE header, for AVIStreamSetFormat
        /// and for the sample-size arithmetic in SaveAudio. It should be set before the first audio
        /// chunk arrives, because that chunk triggers the first header write.
        /// </summary>
        public Avi.PCMWAVEFORMAT WaveFormat
        {
            set { waveFormat = value; }
        }

        #endregion

        #region Feature

        /// <summary>
        /// Sets a video-type stream with handler 0, quality 70, and the key-frame and valid flags,
        /// then stores the target path.
        /// </summary>
        private void Initialize(string fullPath)
        {
            // 비디오 압축 옵션 초기화
            compressOption.fccType = (UInt32)Avi.streamtypeVIDEO;
            compressOption.fccHandler = 0;
            compressOption.dwQuality = 70;
            compressOption.dwFlags = Avi.AVICOMPRESSF_KEYFRAMES;
            compressOption.dwFlags |= Avi.AVICOMPRESSF_VALID;

            // Export할 대상 파일
            targetPath = fullPath;
        }

        /// <summary>
        /// Each stream is closed before File.Delete, because an open handle would make the delete
        /// fail. The field is nulled so later reads see no open file.
        /// </summary>
        private void ClearFileBuffer()
        {
            if (tempVideoFile != null)
            {
                tempVideoFile.Close();
                tempVideoFile.Dispose();
                tempVideoFile = null;
                File.Delete(tempVideoFilePath);
            }

            if (tempAudioFile != null)
            {
                tempAudioFile.Close();
                tempAudioFile.Dispose();
                tempAudioFile = null;
                File.Delete(tempAudioFilePath);
            }
        }

        // 생성된 모든 Tempfile과 저장한 buffering 정보를 clear한다.
        private void ClearBuffer()
        {
            // Buffering을 종료한다.
            makingBuffer = false;

            // The flag is cleared first so Add calls return early before the files and indexes are
            // torn down.
            ClearFileBuffer();

            dicVideoIndexs.Clear();
            dicAudioIndexs.Clear();
            streamStartTime = DateTime.MinValue;
            streamEndTime = DateTime.MinValue;
        }

        /// <summary>
        /// Cuts the current local time to the whole second, the same cut the Add methods apply to
        /// build dictionary keys.
        /// </summary>
        private DateTime GetCurrentTime()
        {
            DateTime now = DateTime.Now;

            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        /// <summary>
        /// Decodes the first frame of the first non-empty list found while walking dicVideoIndexs.
        /// Every frame later written to the stream shares the size taken from this one frame.
        /// Returns false while buffering is on or when no frame was buffered, and SaveVideo then
        /// fails.
        /// </summary>
        private bool GetFrameInfoFromBuffer(ref FrameInformation frameInformation)
        {
            if (IsMakingBuffer)
            {
                return false;
            }

            BufferIndex bufIndex;

            foreach (List<BufferIndex> indexs in dicVideoIndexs.Values)
            {
                if (indexs.Count > 0)
                {
                    bufIndex = indexs[0];

                    byte[] bufPicture = new byte[bufIndex.BufSize];
                    // Seeks only when needed; a Read leaves the position at the end of the chunk,
                    // so a read of the next stored chunk needs no seek.
                    if (tempVideoFile.Position != bufIndex.Position)
                    {
                        tempVideoFile.Seek(bufIndex.Position, SeekOrigin.Begin);
                    }
                    tempVideoFile.Read(bufPicture, 0, bufIndex.BufSize);
                    MemoryStream ms = new MemoryStream(bufPicture);
                    Bitmap frame = new Bitmap(ms);
                    BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, frame.PixelFormat);

                    // For a 640x480 frame at 24 bits per pixel, the stride is 1920 and Size is
                    // 1920 * 480 = 921600 bytes.
                    frameInformation.Size = data.Stride * data.Height;
                    frameInformation.Width = frame.Width;
                    frameInformation.Height = frame.Height;
                    frameInformation.PixelFormat = frame.PixelFormat;

                    frame.UnlockBits(data);
                    frame.Dispose();
                    ms.Close();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Raises the started event, writes the AVI, optionally signs it, and always resets the
        /// status and raises the finish event with the outcome.
        /// </summary>
        protected override void ExportRoutine(object objParam)
        {
            OnExportStarted();

            // Create avi file
            bool bCreateReturn = false;
            string saveFilePath = TargetPath;

            try
            {
                // With a signature key, the unsigned AVI is written into the temp folder, so the
                // target path only ever receives the signed file.
                if (UseDigitalSignature && digitalSignatureKey != String.Empty)
                {
                    saveFilePath = Path.Combine(GlobalProperties.TempFolder, Path.GetFileName(TargetPath));
                }

                // The read-only attribute is cleared first because File.Delete fails on a
                // read-only file.
                if (File.Exists(saveFilePath))
                {
                    File.SetAttributes(saveFilePath, File.GetAttributes(saveFilePath) & ~FileAttributes.ReadOnly);
                    File.Delete(saveFilePath);
                }

                bCreateReturn = CreateAviSave(saveFilePath);

                // A failed save leaves no partial file behind.
                if (!bCreateReturn && File.Exists(saveFilePath))
                {
                    File.Delete(saveFilePath);
                }

                if (UseDigitalSignature && digitalSignatureKey != String.Empty)
                {
                    // This takes lockExportStopped, the lock Cancel also takes. A cancelled or
                    // failed save aborts here before signing; otherwise the status moves to
                    // signing.
                    lock (lockExportStopped)
                    {
                        if (isExportStopped || !bCreateReturn)
                        {
                            throw new Exception("Can't save movie file");
                        }
                        else
                        {
                            ExportStatus = ExportStatus.RegisterDigitalSignature;
                        }
                    }

                    if (File.Exists(TargetPath))
                    {
                        File.SetAttributes(TargetPath, File.GetAttributes(TargetPath) & ~FileAttributes.ReadOnly);
                        File.Delete(TargetPath);
                    }

                    // Writes a marked copy of the temp AVI and moves it into TargetPath; the
                    // unsigned temp copy is then removed.
                    ExportAvi.AddDigitalSignatureToFile(DigitalSignatureKey, saveFilePath, TargetPath);

                    if (File.Exists(saveFilePath))
                    {
                        File.Delete(saveFilePath);
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);

                if (File.Exists(saveFilePath))
                {
                    File.Delete(saveFilePath);
                }

                // Any exception, from saving or signing, turns the finish event into a failure.
                bCreateReturn = false;
            }
            finally
            {
                // The status returns to None on every path before the finish event is raised.
                ExportStatus = ExportStatus.None;
            }

            OnExportFinished(new ExportFinishEventArgs(bCreateReturn));
        }

        /// <summary>
        /// Builds a sibling .bak path, for example out\clip.avi gives out\clip.bak, and has
        /// DigitalSignature.AddMarkToAvi write the marked file there. The .bak then replaces
        /// fullPath. If no .bak appears, it throws, and ExportRoutine logs the exception and
        /// reports failure.
        /// </summary>
        protected static void AddDigitalSignatureToFile(String key, String srcFilePath, string fullPath)
        {
            String tempFilePath;

            // to make temp file name
            string directory = Path.GetDirectoryName(fullPath);
            string fileName = Path.GetFileNameWithoutExtension(fullPath);
            tempFilePath = String.Format(@"{0}\{1}.bak", directory, fileName);

            if (File.Exists(tempFilePath))
            {
                File.Delete(tempFilePath);
            }

            DigitalSignature.AddMarkToAvi(key, srcFilePath, tempFilePath);

            if (File.Exists(tempFilePath))
            {
                // File.Delete does not throw for a missing file, and File.Move needs the
                // destination to be absent, so the delete comes first.
                File.Delete(fullPath);
                File.Move(tempFilePath, fullPath);
            }
            else
            {
                throw new Exception("Can't add digital signature");
            }
        }

        // video buffering을 현재 file의 outputstream에 write한다.
        private bool SaveVideoUseByMilisecond(AviManager aviManager, bool sync)
        {
            // Places frames by their millisecond within each second, writing maxFrameRate slots
            // per second. frameDelivery uses integer division, so at 30 frames per second the
            // slots are 33 ms apart and the last one ends at 990 ms.
            VideoStream aviStream = null;

            FrameInformation frameInformation = new FrameInformation();

            int frameDelivery = 1000 / maxFrameRate;

            Bitmap preFrame = null;

            bool success = true;

            TimeSpan totalTimeSpan = this.streamEndTime - this.streamStartTime;

            try
            {
                if (!GetFrameInfoFromBuffer(ref frameInformation))
                {
                    throw new Exception("Can't get frame information");
                }

                // A blank bitmap of the stream's size lets slots before the first real frame
                // repeat something valid.
                preFrame = new Bitmap(frameInformation.Width, frameInformation.Height, frameInformation.PixelFormat);

                // video stream 생성
                aviStream = aviManager.AddVideoStream(CompressOptions, maxFrameRate, frameInformation.Size
                    , frameInformation.Width, frameInformation.Height, frameInformation.PixelFormat, 1); // default video

                // video stream에 buffing된 picture를 write
                for (DateTime time = streamStartTime; time <= streamEndTime; time += new TimeSpan(0, 0, 1))
                {
                    if (dicVideoIndexs.ContainsKey(time))
                    {
                        List<BufferIndex> indexs = dicVideoIndexs[time];

                        int idxPicture = 0;

                        for (int i = 0; i < maxFrameRate; i++)
                        {
                            if (isExportStopped)
                            {
                                throw new Exception("Export canceled");
                            }

                            // Slot i ends at (i + 1) * frameDelivery ms. At a rate of 4, the slots
                            // end at 250, 500, 750 and 1000 ms. A frame stamped at 600 ms fills
                            // the third slot, and earlier slots repeat the previous frame. Each
                            // slot takes at most one buffered frame.
                            int currentMilisecond = (i + 1) * frameDelivery;
                            if (idxPicture >= indexs.Count)
                            {
                                aviStream.AddFrame(preFrame);

                                continue;
                            }
                            else
                            {
                                if (indexs[idxPicture].BufTime.Millisecond >= currentMilisecond)
                                {
                                    aviStream.AddFrame(preFrame);

                                    continue;
                                }
                            }

                            // GetBitmapFromVideoBuffer logs and returns null when reading or
                            // decoding throws.
                            Bitmap frame = GetBitmapFromVideoBuffer(indexs[idxPicture]);

                            aviStream.AddFrame(frame);

                            // The frame being replaced is disposed. The new frame stays alive for
                            // later repeats, and finally disposes the last one.
                            if (preFrame != null)
                            {
                                preFrame.Dispose();
                            }

                            preFrame = frame;

                            idxPicture++;
                        }
                    }
                    else
                    {
                        // With sync, a second without frames gets maxFrameRate copies of the last
                        // frame, so the video still advances one second for every second in the
                        // range. Without sync, the second is skipped and playback jumps over it.
                        if (sync)
                        {
                            // 비어 있는 framerate 만큼 이전 화면을 기록하여 재생시 준비 화면과 같이 동작할 수 있도록 함

                            for (int i = 0; i < maxFrameRate; i++)
                            {
                                if (isExportStopped)
                                {
                                    throw new Exception("Export canceled");
                                }

                                aviStream.AddFrame(preFrame);
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // Progress as a percentage of the buffered span.
                    OnExportStatusChanged(new ExportStatusEventArgs(ExportStatus, (int)((time - this.streamStartTime).TotalSeconds * 100 / totalTimeSpan.TotalSeconds)));
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                success = false;
            }
            finally
            {
                if (preFrame != null)
                {
                    preFrame.Dispose();
                    preFrame = null;
                }
            }

            return success;
        }

        // video buffering을 현재 file의 outputstream에 write한다.
        private bool SaveVideo(AviManager aviManager, bool sync)
        {
            // Spreads each second's frames evenly over exactly maxFrameRate output frames. Each
            // frame is written once plus frameBetween repeats, and the first excessCount frames
            // get one extra copy. The stream rate is maxFrameRate, so every written second plays
            // for one second.
            VideoStream aviStream = null;

            FrameInformation frameInformation = new FrameInformation();

            Bitmap preFrame = null;

            bool success = true;

            TimeSpan totalTimeSpan = this.streamEndTime - this.streamStartTime;

            try
            {
                if (!GetFrameInfoFromBuffer(ref frameInformation))
                {
                    throw new Exception("Can't get frame information");
                }

                preFrame = new Bitmap(frameInformation.Width, frameInformation.Height, frameInformation.PixelFormat);

                // video stream 생성
                aviStream = aviManager.AddVideoStream(CompressOptions, maxFrameRate, frameInformation.Size
                    , frameInformation.Width, frameInformation.Height, frameInformation.PixelFormat, 1); // default video

                // Both values are recomputed for each second that has frames.
                int frameBetween = 0;
                int excessCount = 0;

                // video stream에 buffing된 picture를 write
                for (DateTime time = streamStartTime; time <= streamEndTime; time += new TimeSpan(0, 0, 1))
                {
                    if (dicVideoIndexs.ContainsKey(time))      // 버퍼링된 이미지가 있는경우
                    {
                        List<BufferIndex> indexs = dicVideoIndexs[time];
                        // At maxFrameRate 10 with 3 frames in a second: frameBetween = 10/3 - 1 =
                        // 2, excessCount = 1, and the frames are written 4, 3 and 3 times, for 10
                        // in all. maxFrameRate is the largest per-second count, so frameBetween is
                        // never negative.
                        frameBetween = maxFrameRate / indexs.Count - 1;   // 사이에 추가해야 되는 frame 수
                        excessCount = maxFrameRate % indexs.Count;  // 남는 frame 수

                        foreach (BufferIndex index in indexs)
                        {
                            if (isExportStopped)
                            {
                                throw new Exception("Export canceled");
                            }

                            // 만들어진 이미지를 확인한다.
                            Bitmap frame = GetBitmapFromVideoBuffer(index);

                            // 기본 프레임 추가
                            aviStream.AddFrame(frame);

                            // 사이 및 남은 프레임 추가
                            for (int i = 0; i < frameBetween; i++)
                            {
                                aviStream.AddFrame(frame);
                            }

                            if (excessCount > 0)
                            {
                                excessCount--;

                                aviStream.AddFrame(frame);
                            }

                            // Only the most recent frame is kept as preFrame, for the sync-mode
                            // repeats of empty seconds.
                            if (preFrame != null)
                            {
                                preFrame.Dispose();
                                preFrame = null;
                            }

                            preFrame = frame;
                        }
                    }
                    else if (sync)      // 에러 무시일 경우
                    {
                        // 비어 있는 framerate 만큼 이전 화면을 기록하여 재생시 준비 화면과 같이 동작할 수 있도록 함
                        for (int i = 0; i < maxFrameRate; i++)
                        {
                            if (isExportStopped)
                            {
                                throw new Exception("Export canceled");
                            }

                            aviStream.AddFrame(preFrame);
                        }
                    }
                    else
                    {
                        continue;
                    }

                    // Math.Max keeps the divisor at least 1 second, so a buffer spanning a single
                    // second does not divide by zero. At second 5 of a 10-second span the progress
                    // is 50.
                    OnExportStatusChanged(new ExportStatusEventArgs(ExportStatus, (int)((time - this.streamStartTime).TotalSeconds * 100 / Math.Max(totalTimeSpan.TotalSeconds, 1))));
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                success = false;
            }
            finally
            {
                if (preFrame != null)
                {
                    preFrame.Dispose();
                    preFrame = null;
                }
            }

            return success;
        }

        /// <summary>
        /// Reads one chunk from the temp audio file at its recorded offset and copies it into
        /// unmanaged memory, because AVIStreamWrite takes a pointer. It writes the chunk at
        /// sampleStart and returns the sample count so the caller can advance its position. A
        /// 3200-byte chunk at 4 bytes per sample counts as 800.
        /// </summary>
        private int AudioStreamWriteByBuffer(BufferIndex bufferIndex, IntPtr aviStream, int sampleStart, int bytePerSample)
        {
            int sampleSize = 0;

            IntPtr bufPtr = IntPtr.Zero;

            int lResult = 0;

            try
            {
                byte[] buffer = new byte[bufferIndex.BufSize];

                if (tempAudioFile.Position != bufferIndex.Position)
                {
                    tempAudioFile.Seek(bufferIndex.Position, SeekOrigin.Begin);
                }
                tempAudioFile.Read(buffer, 0, bufferIndex.BufSize);

                // The unmanaged copy is freed in finally, whether or not the write succeeds.
                bufPtr = Marshal.AllocHGlobal(bufferIndex.BufSize);
                Marshal.Copy(buffer, 0, bufPtr, bufferIndex.BufSize);

                sampleSize = bufferIndex.BufSize / bytePerSample;

                // Write the sound to audio stream
                lResult = Avi.AVIStreamWrite(aviStream, sampleStart, sampleSize, bufPtr, bufferIndex.BufSize, Avi.AVIIF_KEYFRAME, 0, 0);

                // A nonzero result is a failure. The exception reaches SaveAudio, which logs it
                // and returns false.
                if (lResult != 0)
                {
                    throw new Exception("Exception in AVIStreamWrite: " + lResult.ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (bufPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(bufPtr);
                }
            }

            return sampleSize;
        }

        // audio buffing을 현재 file의 outputstream에 write한다.
        private bool SaveAudio(AviManager aviManager)
        {
            // Rewrites the temp file's WAVE header with the real data length and opens that file
            // as a wave stream only to copy its stream info. It then reopens the raw file for
            // chunk reads and creates and formats the output audio stream. After that it walks the
            // buffered seconds, padding each with silence to one second of samples.
            AviManager tempAviManager = null;
            IntPtr aviStream = IntPtr.Zero;

            bool success = true;

            int result = 0;

            IntPtr silencePtr = IntPtr.Zero;

            TimeSpan totalTimeSpan = this.streamEndTime - this.streamStartTime;

            try
            {
                // Data length is file length minus the 46 header bytes; a file of 46 + 32000 bytes
                // gives 32000. The cast to uint happens before the subtraction.
                this.WriteWaveHeader(waveFormat, (uint)tempAudioFile.Length - WaveHeaderSize - 8);

                // Closing flushes the header to disk before AviManager opens the file. It is
                // reopened read/write afterwards because AudioStreamWriteByBuffer reads chunks
                // from it.
                tempAudioFile.Close();

                tempAviManager = new AviManager(tempAudioFilePath, true);

                AudioStream tempAudioStream = tempAviManager.GetWaveStream();
                Avi.AVISTREAMINFO tempAudioStreamInfo = tempAudioStream.GetStreamInfo();

                tempAviManager.Close();
                tempAviManager = null;

                tempAudioFile = File.Open(tempAudioFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                // The output audio stream copies the temp wave's stream info, so its rate and
                // sample size match the buffered data.
                result = Avi.AVIFileCreateStream(aviManager.AviFileHandle, out aviStream, ref tempAudioStreamInfo);

                if (result != 0)
                {
                    throw new Exception("Exception in AVIFileCreateStream: " + result.ToString());
                }

                result = Avi.AVIStreamSetFormat(aviStream, 0, ref waveFormat, Marshal.SizeOf(waveFormat));

                if (result != 0)
                {
                    throw new Exception("Exception in AVIStreamSetFormat: " + result.ToString());
                }

                //get samplesize
                int sampleSize = waveFormat.wBitsPerSample / 8 * waveFormat.nChannels;

                //first sample index in audio stream
                int lPosition = 0;

                // sampleSize above is bytes per sample frame: 16-bit stereo gives 2 * 2 = 4.
                // preExtraSecond is only ever set to zero, because the value computed in the
                // full-second branch is never positive. isPreaudio selects whether silence comes
                // before or after the audio in a short second.
                int preExtraSecond = 0;

                bool isPreaudio = true;

                DateTime nextTime = streamStartTime;

                // A short second is one holding fewer than nSamplesPerSec samples. It is padded so
                // that every second from streamStartTime on occupies at least nSamplesPerSec
                // samples, keeping audio position in step with the video seconds.
                foreach (DateTime time in dicAudioIndexs.Keys)
                {
                    // A second with no audio at all gets one full second of silence, as the video
                    // repeats frames for it.
                    while (nextTime < time)
                    {
                        silencePtr = aviManager.CreateSilence(waveFormat.nSamplesPerSec, ref tempAudioStreamInfo);
                        Avi.AVIStreamWrite(aviStream, lPosition, waveFormat.nSamplesPerSec, silencePtr, waveFormat.nSamplesPerSec * tempAudioStreamInfo.dwSampleSize, Avi.AVIIF_KEYFRAME, 0, 0);
                        Marshal.FreeHGlobal(silencePtr);
                        silencePtr = IntPtr.Zero;
                        lPosition += waveFormat.nSamplesPerSec;
                        nextTime = nextTime.AddSeconds(1);
                    }

                    // nextTime moves to the second after this one, so the gap loop only fills
                    // seconds that have no key.
                    nextTime = time.AddSeconds(1);

                    List<BufferIndex> indexs = dicAudioIndexs[time];

                    // nSamples counts sample frames of wBitsPerSample / 8 bytes per channel. For
                    // 16-bit mono audio, a 3200-byte buffer counts as 1600.
                    int nSamples = GetTotalSamples(indexs, sampleSize);

                    // A second with at least a full second of samples is written whole. If it
                    // holds more than nSamplesPerSec samples, the audio position runs ahead of the
                    // seconds elapsed by the excess.
                    if ((preExtraSecond + nSamples) >= waveFormat.nSamplesPerSec)
                    {
                        foreach (BufferIndex index in indexs)
                        {
                            if (isExportStopped)
                            {
                                throw new Exception("Export canceled");
                            }

                            lPosition += AudioStreamWriteByBuffer(index, aviStream, lPosition, sampleSize);
                        }

                        // preExtraSecond + nSamples is at least nSamplesPerSec here, so this
                        // difference is zero or negative, and the clamp below sets it to zero.
                        preExtraSecond = waveFormat.nSamplesPerSec - (preExtraSecond + nSamples);

                        if (preExtraSecond < 0)
                        {
                            preExtraSecond = 0;
                        }

                        isPreaudio = false;
                    }
                    else
                    {
                        // At 8000 samples per second, a second holding 6000 samples gets 2000
                        // samples of silence.
                        int silenceSamplesCount = (waveFormat.nSamplesPerSec - nSamples - preExtraSecond);

                        silencePtr = aviManager.CreateSilence(silenceSamplesCount, ref tempAudioStreamInfo);

                        // The order alternates across short seconds. After a full second or a
                        // silence-first second, the audio goes first and silence follows, so it
                        // stays next to the audio before it. Otherwise silence goes first and the
                        // audio ends at the second's boundary.
                        if (isPreaudio == false)
                        {
                            // prestream write
                            foreach (BufferIndex index in indexs)
                            {
                                if (isExportStopped)
                                {
                                    throw new Exception("Export canceled");
                                }

                                lPosition += AudioStreamWriteByBuffer(index, aviStream, lPosition, sampleSize);
                            }

                            // silence steram write ( if prestream exer second == 0, silencestreamwrite == 0 )
                            Avi.AVIStreamWrite(aviStream, lPosition, silenceSamplesCount, silencePtr, silenceSamplesCount * tempAudioStreamInfo.dwSampleSize, Avi.AVIIF_KEYFRAME, 0, 0);
                            lPosition += silenceSamplesCount;

                            isPreaudio = true;
                        }
                        else
                        {
                            Avi.AVIStreamWrite(aviStream, lPosition, silenceSamplesCount, silencePtr, silenceSamplesCount * tempAudioStreamInfo.dwSampleSize, Avi.AVIIF_KEYFRAME, 0, 0);
                            lPosition += silenceSamplesCount;

                            // prestream write
                            foreach (BufferIndex index in indexs)
                            {
                                if (isExportStopped)
                                {
                                    throw new Exception("Export canceled");
                                }

                                lPosition += AudioStreamWriteByBuffer(index, aviStream, lPosition, sampleSize);
                            }

                            isPreaudio = false;
                        }

                        // Each silence buffer from CreateSilence is freed here after its write, or
                        // in finally if a write throws.
                        // Its byte length was silenceSamplesCount * dwSampleSize.
                        Marshal.FreeHGlobal(silencePtr);
                        silencePtr = IntPtr.Zero;
                    }

                    OnExportStatusChanged(new ExportStatusEventArgs(ExportStatus, (int)((time - this.streamStartTime).TotalSeconds * 100 / Math.Max(totalTimeSpan.TotalSeconds, 1))));
                }

                // Reports completion only when the loop finishes without an exception.
                OnExportStatusChanged(new ExportStatusEventArgs(ExportStatus, 100));
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                success = false;
            }
            finally
            {
                // Frees a silence buffer left allocated when a write or cancel threw between
                // CreateSilence and its free.
                if (silencePtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(silencePtr);
                    silencePtr = IntPtr.Zero;
                }

                if (tempAviManager != null)
                {
                    tempAviManager.Close();
                    tempAviManager = null;
                }

                // Releases the output audio stream; a failed release also makes the save count as
                // failed.
                if (aviStream != IntPtr.Zero)
                {
                    result = Avi.AVIStreamRelease(aviStream);

                    if (result != 0)
                    {
                        LogWriter.WriteLogEntry("Exception in AVIStreamRelease: " + result.ToString());
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// The range 0 to 999 covers every millisecond value, so all chunks in the list are
        /// counted.
        /// </summary>
        private int GetTotalSamples(List<BufferIndex> audioIndexs, int sampleSize)
        {
            return GetTotalSamples(audioIndexs, 0, 999, sampleSize);
        }

        /// <summary>
        /// Sums BufSize / sampleSize over chunks whose timestamp millisecond lies in the inclusive
        /// range, using integer division per chunk.
        /// </summary>
        private int GetTotalSamples(List<BufferIndex> audioIndexs, int startMilisecond, int endMilisecond, int sampleSize)
        {
            int nTotalSamples = 0;

            foreach (BufferIndex index in audioIndexs)
            {
                if (startMilisecond <= index.BufTime.Millisecond)
                {
                    if (endMilisecond >= index.BufTime.Millisecond)
                    {
                        nTotalSamples += (index.BufSize / sampleSize);
                    }
                }
            }

            return nTotalSamples;
        }

        // buffing된 video data를 image로 변환하여 리턴한다.
        private Bitmap GetBitmapFromVideoBuffer(BufferIndex bufIndex)
        {
            // Reads one encoded frame at its recorded offset and decodes it into a Bitmap. On an
            // exception it logs and returns null.
            Bitmap frame = null;
            MemoryStream stream = null;

            try
            {
                byte[] bufPicture = new byte[bufIndex.BufSize];

                if (tempVideoFile.Position != bufIndex.Position)
                {
                    tempVideoFile.Seek(bufIndex.Position, SeekOrigin.Begin);
                }

                tempVideoFile.Read(bufPicture, 0, bufIndex.BufSize);

                stream = new MemoryStream(bufPicture);
                frame = new Bitmap(stream);

                stream.Dispose();
                stream = null;
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }
            }

            return frame;
        }

        // buffing된 audio data에서 buffer를 리턴한다.
        private byte[] GetDataFromAudioBuffer(BufferIndex bufIndex)
        {
            // Reads one audio chunk at its recorded offset. Exceptions are logged, not thrown, and
            // the array is returned as it stands, or null if the allocation itself failed.
            byte[] dataArray = null;

            try
            {
                dataArray = new byte[bufIndex.BufSize];

                if (tempAudioFile.Position != bufIndex.Position)
                {
                    tempAudioFile.Seek(bufIndex.Position, SeekOrigin.Begin);
                }

                tempAudioFile.Read(dataArray, 0, bufIndex.BufSize);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            return dataArray;
        }

        // wave file header를 셋팅한다.
        protected void WriteWaveHeader(Avi.PCMWAVEFORMAT wavefmt, UInt32 totalAudioLength)
        {
            // Always writes at offset 0 and leaves the position at byte 46, just after the header.
            // A first call with length 0 reserves the space when the first chunk arrives.
            // SaveAudio calls it again with the real data length.
            tempAudioFile.Seek(0, SeekOrigin.Begin);

            byte[] byTE = { 0x52, 0x49, 0x46, 0x46 }; //'R' 'I' 'F' 'F'
            tempAudioFile.Write(byTE, 0, 4);
            // The RIFF size is the data length plus 38, which equals the file length minus the 8
            // bytes of the RIFF tag and size.
            tempAudioFile.Write(Int2ByteArr(totalAudioLength + ExportAvi.WaveHeaderSize), 0, 4);
            tempAudioFile.Write(new byte[4] { 0x57, 0x41, 0x56, 0x45 }, 0, 4); // 'W' 'A' 'V' 'E'
            tempAudioFile.Write(new byte[4] { 0x66, 0x6D, 0x74, 0x20 }, 0, 4); // 'f' 'm' 't' ' '
            tempAudioFile.Write(Int2ByteArr(ExportAvi.WaveFormatSize), 0, 4);   // 포맷 chunk 크기->18

            // The UInt16 casts pick the 2-byte overload, so each field gets its exact width in the
            // 18-byte format block.
            tempAudioFile.Write(Int2ByteArr((UInt16)wavefmt.wFormatTag), 0, 2);
            tempAudioFile.Write(Int2ByteArr((UInt16)wavefmt.nChannels), 0, 2);
            tempAudioFile.Write(Int2ByteArr((UInt32)wavefmt.nSamplesPerSec), 0, 4);
            tempAudioFile.Write(Int2ByteArr((UInt32)wavefmt.nAvgBytesPerSec), 0, 4);
            tempAudioFile.Write(Int2ByteArr((UInt16)wavefmt.nBlockAlign), 0, 2);
            tempAudioFile.Write(Int2ByteArr((UInt16)wavefmt.wBitsPerSample), 0, 2);
            tempAudioFile.Write(Int2ByteArr((UInt16)wavefmt.cbSize), 0, 2);

            tempAudioFile.Write(new byte[4] { 0x64, 0x61, 0x74, 0x61 }, 0, 4);  // 'd' 'a' 't' 'a'
            tempAudioFile.Write(Int2ByteArr(totalAudioLength), 0, 4);
        }

        /// <summary>
        /// Little-endian, lowest byte first: 0x12345678 becomes 78 56 34 12.
        /// </summary>
        private byte[] Int2ByteArr(UInt32 val)
        {
            byte[] retval = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                retval[i] = (byte)(val >> (i * 8));
            }
            return retval;
        }

        private byte[] Int2ByteArr(UInt16 val)
        {
            byte[] retval = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                retval[i] = (byte)(val >> (i * 8));
            }
            return retval;
        }

        // 현재 buffering된 audio 및 video stream을 이용해 avi file을 생성한다.
        private bool CreateAviSave(string savePath)
        {
            // With audio, the video is written in sync mode so empty seconds are filled with
            // repeated frames, matching the silence SaveAudio writes for them. Without audio,
            // empty seconds are skipped.
            AviManager aviManager = null;

            bool success = false;

            try
            {
                aviManager = new AviManager(savePath, false);

                if (dicAudioIndexs.Count > 0)
                {
                    this.ExportStatus = global::Teldalia.Client.Shared.Export.ExportStatus.WritingVideoStream;

                    success = this.SaveVideo(aviManager, true);

                    if (!success)
                    {
                        throw new Exception("Can't export video");
                    }

                    success = true;

                    this.ExportStatus = global::Teldalia.Client.Shared.Export.ExportStatus.WritingAudioStream;

                    success = this.SaveAudio(aviManager);
                }
                else
                {
                    this.ExportStatus = global::Teldalia.Client.Shared.Export.ExportStatus.WritingVideoStream;

                    success = this.SaveVideo(aviManager, false);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                success = false;
            }
            finally
            {
                if (aviManager != null)
                {
                    aviManager.Close();
                    aviManager = null;
                }

                // The temp files and indexes are cleared whether or not the save succeeded, so a
                // buffered session can be exported only once.
                this.ClearBuffer();
            }

            return success;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Discards any earlier session, creates both temp files and sets the flag last, so Add
        /// calls ignore data until both files exist. The file names carry the time down to the
        /// millisecond, so each session gets its own names.
        /// </summary>
        public void StartMakeBuffer()
        {
            this.ClearBuffer();

            this.ExportStatus = global::Teldalia.Client.Shared.Export.ExportStatus.Bufferring;

            DateTime now = DateTime.Now;

            this.tempVideoFilePath = String.Format(@"{0}\tempVideoFile_{1}.dat", tempPath, now.ToString("yyyyMMddHHmmssfff"));
            this.tempAudioFilePath = String.Format(@"{0}\tempAudioFile_{1}.dat", tempPath, now.ToString("yyyyMMddHHmmssfff"));
            tempVideoFile = File.Create(tempVideoFilePath);
            // The audio file is opened read/write because WriteWaveHeader seeks back to offset 0
            // and SaveAudio reads chunks from it later; File.Create also gives the video file
            // read/write access.
            tempAudioFile = File.Open(tempAudioFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

            this.makingBuffer = true;
        }

        /// <summary>
        /// Only the flag changes; the temp files stay open for the export that follows.
        /// </summary>
        public void StopMakeBuffer()
        {
            this.makingBuffer = false;
        }

        /// <summary>
        /// During buffering, the buffered data is cleared under lockStreamTime, so an Add call in
        /// progress finishes before the files are closed. In other states the buffers stay for
        /// CreateAviSave, whose loops stop on isExportStopped.
        /// </summary>
        public override void Cancel()
        {
            lock (lockExportStopped)
            {
                if (CanStopExport)
                {
                    StopMakeBuffer();

                    if (ExportStatus == global::Teldalia.Client.Shared.Export.ExportStatus.Bufferring)
                    {
                        lock (lockStreamTime)
                        {
                            ClearBuffer();
                        }

                        ExportStatus = global::Teldalia.Client.Shared.Export.ExportStatus.None;
                    }

                    base.Cancel();
                }
            }
        }

        public void AddVideoDataToBuffer(byte[] bufImage, int bufSize, DateTime time)
        {
            // Buffering and Cancel share this lock, so the temp files are not cleared mid-write.
            lock (lockStreamTime)
            {
                AddVideoDataToBufferLocked(bufImage, bufSize, time);
            }
        }

        private void AddVideoDataToBufferLocked(byte[] bufImage, int bufSize, DateTime time)
        {
            // The file offset is recorded before the write, so each BufferIndex points at the
            // first byte of its frame. A second gains a new list the first time one of its frames
            // arrives.
            if (!IsMakingBuffer)
            {
                return;
            }

            if (bufImage == null || bufSize == 0)
            {
                return;
            }

            // Milisecond와 5/1000초의 단위는 무시하도록 한다.
            DateTime newTime = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);

            // Monitor locks are reentrant, so taking lockStreamTime again inside the public
            // wrapper's lock does not block.
            lock (lockStreamTime)
            {
                // 새로운 time이 시작 time보다 이전인 경우 시간을 체인지한다.
                if (this.streamStartTime == DateTime.MinValue || this.streamStartTime > newTime)
                {
                    this.streamStartTime = newTime;
                }

                // 새로운 time이 마지막 time보다 이후인 경우 시간을 체인지한다.
                if (this.streamEndTime == DateTime.MinValue || this.streamEndTime < newTime)
                {
                    this.streamEndTime = newTime;
                }
            }

            // video buffering을 위한 dictionary
            // streamtime을 dictionary의 key로 생각하고 dictionary에 index정보가 없는 경우
            // 생성하여 값을 넣어준다.
            if (!dicVideoIndexs.ContainsKey(newTime))
            {
                dicVideoIndexs.Add(newTime, new List<BufferIndex>());
            }

            // 지금 보여준 msID정보를 index기록하는 dictionary object에 추가한다.
            dicVideoIndexs[newTime].Add(new BufferIndex(time, bufSize, this.tempVideoFile.Position));

            // file stream에 넘어 온 picture를 write한다.
            tempVideoFile.Write(bufImage, 0, bufSize);

            // 초당 최대 frame 수를 갱신한다.
            if (this.maxFrameRate < dicVideoIndexs[newTime].Count)
            {
                // maxFrameRate becomes the largest frame count seen in any one second; seconds
                // with 12, 15 and 14 frames give 15, which SaveVideo uses as the stream rate.
                this.maxFrameRate = dicVideoIndexs[newTime].Count;
            }
        }

        public void AddAudioDataToBuffer(byte[] bufAudio, int bufSize, DateTime time)
        {
            // Buffering and Cancel share this lock, so the temp files are not cleared mid-write.
            lock (lockStreamTime)
            {
                AddAudioDataToBufferLocked(bufAudio, bufSize, time);
            }
        }

        private void AddAudioDataToBufferLocked(byte[] bufAudio, int bufSize, DateTime time)
        {
            // Same rules as the video path, except the offsets point into the WAVE file after its
            // header.
            if (!IsMakingBuffer)
            {
                return;
            }

            if (bufAudio == null || bufSize == 0)
            {
                return;
            }

            // Milisecond와 5/1000초의 단위는 무시하도록 한다.
            DateTime newTime = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);

            lock (lockStreamTime)
            {
                // 새로운 time이 시작 time보다 이전인 경우 시간을 체인지한다.
                if (this.streamStartTime == DateTime.MinValue || this.streamStartTime > newTime)
                {
                    this.streamStartTime = newTime;
                }

                // 새로운 time이 마지막 time보다 이후인 경우 시간을 체인지한다.
                if (this.streamEndTime == DateTime.MinValue || this.streamEndTime < newTime)
                {
                    this.streamEndTime = newTime;
                }
            }

            // audio buffering을 위한 dictionary
            // streamtime을 dictionary의 key로 생각하고 dictionary에 index정보가 없는 경우
            // 생성하여 값을 넣어준다.
            if (!dicAudioIndexs.ContainsKey(newTime))
            {
                dicAudioIndexs.Add(newTime, new List<BufferIndex>());
            }

            // An empty file gets a 46-byte placeholder header first, so the first chunk's recorded
            // offset is 46.
            if (tempAudioFile.Position == 0)
            {
                this.WriteWaveHeader(waveFormat, 0);
            }
            // The offset is taken after the WAVE header and before the data are written.
            dicAudioIndexs[newTime].Add(new BufferIndex(time, bufSize, tempAudioFile.Position));
            tempAudioFile.Write(bufAudio, 0, bufSize);
        }

        #endregion
    }
}
