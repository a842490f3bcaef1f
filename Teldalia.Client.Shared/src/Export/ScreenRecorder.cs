/*
 * Records the screen to an AVI file through four stages, each on a single-worker pool. The capture
 * loop copies the desktop area or a target window via GDI into 32-bit pixel arrays filed under
 * their second; the resize stage pops the oldest and has FFMpeg scale it into unmanaged memory;
 * the encode stage compresses it and collects each second's frames in a queue; the write stage
 * appends that queue to the AVI, padding to MaxFrames. Stages hand off through lock-guarded
 * per-second buckets with size caps, so excess frames are dropped. Start opens the file and codec;
 * Stop drains the stages in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO; using System.Linq; using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Export
{
    public class ScreenRecorder : IDisposable
    {
        /// <summary>
        /// Both native wrappers live as long as the recorder; Stop closes the AVI, but only Dispose
        /// releases the wrappers.
        /// </summary>
        private AviLibDLL avlibDLL = new AviLibDLL();
        private FFMpeg ffMpeg = new FFMpeg();

        private ScreenRecorderOption recorderOption;

        /// <summary>
        /// Captured frames grouped by capture time truncated to the second; guarded, together with
        /// capturedTimes, by locking this dictionary.
        /// </summary>
        private Dictionary<DateTime, List<CapturedData>> capturedImages = new Dictionary<DateTime, List<CapturedData>>();
        /// <summary>
        /// Keeps the bucket keys in arrival order so pops go oldest-first, which the dictionary
        /// itself does not promise.
        /// </summary>
        private List<DateTime> capturedTimes = new List<DateTime>();
        private Dictionary<DateTime, List<ResizedData>> resizedImages = new Dictionary<DateTime, List<ResizedData>>();
        /// <summary>
        /// Encoded frames of the second currently being encoded; touched only by the encode worker,
        /// and by Stop after that worker is stopped. Each finished queue is handed whole to the
        /// write worker and replaced.
        /// </summary>
        private Queue<EncodedData> encodedImages;
        private List<DateTime> resizedTimes = new List<DateTime>();

        /// <summary>
        /// One worker per stage keeps each stage's work items strictly sequential, so frame order
        /// is preserved from capture to file.
        /// </summary>
        private SimpleThreadPool captureThread = new SimpleThreadPool("CaptureWorker", 1);
        private SimpleThreadPool resizeThread = new SimpleThreadPool("ResizeWorker", 1);
        private SimpleThreadPool encodeThread = new SimpleThreadPool("EncodeWorker", 1);
        private SimpleThreadPool writeThread = new SimpleThreadPool("WriteWorker", 1);

        /// <summary>
        /// Only used to skip logging the rate when the first second begins.
        /// </summary>
        private DateTime lastCaptureTime = DateTime.MinValue;
        /// <summary>
        /// Frames accepted in the current second; reset when a new second bucket is created, and
        /// used by CaptureProc to pace itself.
        /// </summary>
        private int capturedRate = 0;

        /// <summary>
        /// Frames per second: sets the AVI rate, the capture pacing and the per-second padding in
        /// WriteProc. Must be positive.
        /// </summary>
        private int maxFrames = 30;

        /// <summary>
        /// GDI handles cached across captures and released in Stop; the compatible bitmap is
        /// recreated whenever the capture size changes.
        /// </summary>
        private IntPtr pDesktopWindow;
        private IntPtr pCaptureDC;
        private IntPtr pCaptureImage;
        private Size captureImageSize;

        /// <summary>
        /// Second of the last encoded frame; a change of second closes the current encodedImages
        /// queue.
        /// </summary>
        private DateTime lastEncodeTime = DateTime.MinValue;
        private int testStep = 0;


        private const string FourCCName = "DAVC";
        private const uint CodecID = 8;
        private RecorderErrorType errorType = RecorderErrorType.None;

        public ScreenRecorder(ScreenRecorderOption option)
        {
            this.recorderOption = option;
        }

        public event EventHandler<CapturedEventArgs> ScreenCaptured;

        /// <summary>
        /// Raised on the capture worker while the capturedImages lock is held, so a slow handler
        /// also holds up the resize stage. It fires for dropped frames too.
        /// </summary>
        protected void OnScreenCaptured(DateTime time, byte[] image, PixelFormat format, int width, int height)
        {
            var ev = ScreenCaptured;
            if (ev == null) return;

            ev(this, new CapturedEventArgs(time, image, format, width, height));
        }

        public event EventHandler ErrorRaised;

        protected void OnErrorRaised()
        {
            var ev = ErrorRaised;
            if (ev == null) return;

            ev(this, EventArgs.Empty);
        }

        public int MaxFrames
        {
            get
            {
                return maxFrames;
            }
            set
            {
                maxFrames = value;
            }
        }

        public int TestStep
        {
            get { return testStep; }
            set { testStep = value; }
        }

        public RecorderErrorType ErrorType
        {
            get { return errorType; }
            // Raises ErrorRaised only when the value actually changes, so repeated write failures
            // of the same kind signal once.
            protected set
            {
                if (errorType == value) return;

                errorType = value;
                OnErrorRaised();
            }
        }

        /// <summary>
        /// True whenever the capture worker is not running, including before the first Start and
        /// after Stop.
        /// </summary>
        public bool IsPaused
        {
            get { return !captureThread.IsStarted; }
        }

        protected bool HaveErrors
        {
            get 
            {
                return !(errorType == RecorderErrorType.None);
            }
        }

        /// <summary>
        /// Opens the AVI at GetTargetFilePath and declares the target resolution, MaxFrames as the
        /// rate, and the FourCC; returns false when the file cannot be created.
        /// </summary>
        private bool CreateAviFile()
        {
            if (!avlibDLL.Create(GetTargetFilePath())) return false;

            avlibDLL.SetVideo(recorderOption.Resolution.Width, recorderOption.Resolution.Height, maxFrames, FourCCName);
            return true;
        }

        /// <summary>
        /// Picks the bitrate by target height: up to 480 gives 1,024,000, up to 720 gives
        /// 5,120,000, and anything taller gives 7,168,000 (so 1080 yields 7,168,000).
        /// </summary>
        private int CalcBitrate(int resHeight)
        {
            var bitRatio = 0;
            if(resHeight <= 480)
            {
                bitRatio = 1024*1000;
            }
            else if(resHeight <= 720)
            {
                bitRatio = 1024*1000*5;
            }
            else
            {
                bitRatio = 1024*1000*7;
            }

            return bitRatio;
        }

        /// <summary>
        /// Runs as one long work item for as long as the capture worker is started; Pause and Stop
        /// end it by stopping the worker.
        /// </summary>
        private void CaptureProc(object objState)
        {
            // Computed once per run, so a MaxFrames change takes effect only after the next Start
            // or Resume.
            var gapProc = GetFrameGapTime();

            try
            {
                while (captureThread.IsStarted)
                {
                    var capturedImage = CaptureImage();
                    // A failed capture retries after 1 ms without pacing.
                    if (capturedImage == CapturedData.Empty)
                    {
                        Thread.Sleep(1);
                        continue;
                    }

                    var capturedTime = DateTime.Now;

                    // One resize work item is queued per accepted frame; a dropped frame queues
                    // nothing.
                    if (PushCapturedImage(capturedTime, capturedImage) == true)
                    {
                        resizeThread.QueueUserWorkItem(ResizeProc);
                    }

                    // Paces frames evenly within the wall-clock second: after the n-th frame the
                    // loop waits until millisecond n*gap. With MaxFrames 30 (gap 33), a third
                    // frame taken at ms 50 sleeps 99-50 = 49 ms. Once a second's quota is reached
                    // it waits until ms 999, and if the loop is already past the target it
                    // captures again at once.
                    var remainMillisecond = (capturedRate == maxFrames) ? 999 : capturedRate * gapProc;
                    if (capturedTime.Millisecond < remainMillisecond)
                    {
                        var sleep = remainMillisecond - capturedTime.Millisecond;
                        LogWriter.DebugWrite("Sleep Capture Procedure : {0}", sleep);
                        Thread.Sleep(sleep);
                    }
                }
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Error raised while capture image. the error is {0}", exp);
            }
        }

        /// <summary>
        /// Integer milliseconds between frames; 30 gives 33. A MaxFrames of zero throws
        /// DivideByZeroException here, before CaptureProc's try block.
        /// </summary>
        private int GetFrameGapTime()
        {
            return 1000 / maxFrames;
        }

        private bool PushCapturedImage(DateTime time, CapturedData data)
        {
            // Truncates to the whole second so all frames of one second share a bucket.
            var newCapturedTime = new DateTime(time.Year,
                                                time.Month,
                                                time.Day,
                                                time.Hour,
                                                time.Minute,
                                                time.Second);

            lock (capturedImages)
            {           

                // Back-pressure: at most three second buckets and ten frames per bucket are held;
                // beyond that the frame is discarded but still reported through ScreenCaptured.
                if (capturedImages.Count > 2 || (capturedImages.ContainsKey(newCapturedTime) && capturedImages[newCapturedTime].Count >= 10))
                {
                    LogWriter.DebugWrite("Capture procedure is fest then resize procedure.");

                    OnScreenCaptured(newCapturedTime, data.Data, PixelFormat.Format32bppRgb, data.Width, data.Height);

                    return false;
                }

                // The first frame of a new second opens its bucket and restarts the per-second
                // rate count.
                if (capturedImages.ContainsKey(newCapturedTime) == false)
                {
                    capturedImages[newCapturedTime] = new List<CapturedData>();

                    capturedTimes.Add(newCapturedTime);

                    if (lastCaptureTime != DateTime.MinValue)
                    {
                        LogWriter.DebugWrite("Captured frame rate : {0}", capturedRate);
                    }

                    lastCaptureTime = newCapturedTime;
                    capturedRate = 0;
                }

                capturedImages[newCapturedTime].Add(data);
                capturedRate++;

                OnScreenCaptured(newCapturedTime, data.Data, PixelFormat.Format32bppRgb, data.Width, data.Height);
            }

            return true;
        }

        /// <summary>
        /// Returns the oldest pending frame and its second, or Empty with MinValue when nothing is
        /// pending.
        /// </summary>
        public CapturedData PopCapturedImage(out DateTime capturedTime)
        {
            var poppedData = CapturedData.Empty;
            capturedTime = DateTime.MinValue;

            lock(capturedImages)
            {                
                if (capturedTimes.Count <= 0) return CapturedData.Empty;

                List<DateTime> removableTimes = new List<DateTime>();//'한 초'가 지나서 비워져야 하는 프레임들
                var lastTime = capturedTimes[capturedTimes.Count - 1];//최근 캡처 프레임
                foreach (var time in capturedTimes)
                {
                    if (lastTime != time && capturedImages[time].Count <= 0) //만일 time 값이 마지막 캡쳐(lastTime) 일자가 아니면서, 해당 캡쳐 프레임이 비워져 있으면
                    {
                        removableTimes.Add(time); //삭제 리스트에 추가
                        continue;
                    }
                    // The newest bucket is never pruned, even when drained, because the capture
                    // worker may still be adding to it; the first bucket with frames yields its
                    // head.
                    poppedData = capturedImages[time][0];
                    capturedTime = time;
                    capturedImages[time].RemoveAt(0);
                    break;
                }

                // Pruning waits until after the loop because capturedTimes cannot be modified
                // while it is being enumerated.
                foreach (var time in removableTimes)
                {
                    capturedImages.Remove(time);
                    capturedTimes.Remove(time);
                }
            }

            return poppedData;
        }

        private void ClearCapturedImages()
        {
            lock (capturedImages)
            {
                capturedImages.Clear();
                capturedTimes.Clear();
            }
        }

        /// <summary>
        /// Grabs one frame as top-down 32-bit pixels. The area is ScreenBounds, or in TargetWindow
        /// mode the target window's current rectangle when it can be read; a desktop window DC is
        /// taken and released on every call, while the memory DC and bitmap persist.
        /// </summary>
        private CapturedData CaptureImage()
        {
            var hOld = IntPtr.Zero;
            var pDesktopDC = IntPtr.Zero;

            var retSize = recorderOption.ScreenBounds;
            var captureImage = new CapturedData(null, retSize.Width, recorderOption.ScreenBounds.Height);
            var realSize = recorderOption.ScreenBounds;
            try
            {
                #region Capture from desktop

                #region Calc capture area
                if (recorderOption.RecorderMode == RecorderMode.TargetWindow && recorderOption.TargetWindowHandle != 0)
                {
                    var rect = new RECT();
                    if (User32.GetWindowRect(new IntPtr(recorderOption.TargetWindowHandle), out rect))
                    {
                        captureImage.Width = rect.Right - rect.Left;
                        captureImage.Height = rect.Bottom - rect.Top;

                        // BitBlt reads at realSize's offset in the desktop DC, so this makes it
                        // copy the window's screen area.
                        realSize = new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
                    }
                }
                #endregion

                if (pDesktopWindow == IntPtr.Zero)
                {
                    pDesktopWindow = User32.GetDesktopWindow();
                }
                pDesktopDC = User32.GetWindowDC(pDesktopWindow);

                if (pCaptureDC == IntPtr.Zero)
                {
                    pCaptureDC = GDI32.CreateCompatibleDC(pDesktopDC);
                }

                // A resized window or changed bounds needs a bitmap of the new size, so the stale
                // one is deleted first.
                if (pCaptureImage != IntPtr.Zero)
                {
                    if (captureImageSize.Width != captureImage.Width
                        || captureImageSize.Height != captureImage.Height)
                    {
                        GDI32.DeleteObject(pCaptureImage);
                        pCaptureImage = IntPtr.Zero;
                    }
                }

                if (pCaptureImage == IntPtr.Zero)
                {
                    pCaptureImage = GDI32.CreateCompatibleBitmap(pDesktopDC, captureImage.Width, captureImage.Height);
                    captureImageSize = new Size(captureImage.Width, captureImage.Height);
                }

                if (pCaptureImage == IntPtr.Zero)
                {
                    LogWriter.ErrorWrite("Error raised when create bitmap. the error code is {0}", Marshal.GetLastWin32Error());
                    return CapturedData.Empty;
                }

                // The bitmap must be selected into the memory DC for BitBlt and DrawIcon to draw
                // into it; the old object is put back in finally.
                hOld = GDI32.SelectObject(pCaptureDC, pCaptureImage);
                if (GDI32.BitBlt(pCaptureDC, 0, 0, captureImage.Width, captureImage.Height,
                                 pDesktopDC, realSize.Left, realSize.Top, CopyPixelOperation.SourceCopy) == false)
                {
                    LogWriter.ErrorWrite("Error raised when execute bitblt function. the error code is {0}", Marshal.GetLastWin32Error());
                }

                if(recorderOption.ShowCursor == true)
                {
                    var pCursor = Cursors.Default.Handle;

                    var curPosition = Cursor.Position;
                    // The cursor position is in screen coordinates, so it is shifted by the
                    // capture origin; a cursor outside the area is not drawn.
                    if(realSize.Contains(curPosition))
                    {
                        User32.DrawIcon(pCaptureDC, curPosition.X - realSize.Left, curPosition.Y - realSize.Top, pCursor);
                    }
                }

                var bmpInfo = new BITMAPINFO();
                bmpInfo.bmiHeader.biSize = Convert.ToUInt32(Marshal.SizeOf(typeof(BITMAPINFOHEADER)));
                bmpInfo.bmiHeader.biPlanes = 1;
                bmpInfo.bmiHeader.biBitCount = 32;
                bmpInfo.bmiHeader.biWidth = captureImage.Width;
                // A negative height requests top-down rows, so row 0 of the array is the top of
                // the captured area.
                bmpInfo.bmiHeader.biHeight = -captureImage.Height;
                bmpInfo.bmiHeader.biCompression = (uint)BitmapCompression.BI_RGB;
                bmpInfo.bmiHeader.biSizeImage = 0;

                // Four bytes per pixel at 32 bpp, with no row padding: 1920x1080 gives 8,294,400
                // bytes.
                captureImage.Data = new byte[4 * captureImage.Width * captureImage.Height];
                var nRet = GDI32.GetDIBits(pCaptureDC, pCaptureImage, 0, Convert.ToUInt32(captureImage.Height), captureImage.Data, ref bmpInfo, DIB_Color_Mode.DIB_RGB_COLORS);
                if (nRet == 0)
                {
                    LogWriter.ErrorWrite("Error raised when execute GetDIBits function. the error code is {0}", Marshal.GetLastWin32Error());
                    return CapturedData.Empty;
                }
                #endregion
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Error raised while capture screen image, the error is {0}", exp);
            }
            finally
            {
                // Restoring the original object and releasing the window DC on every call keep GDI
                // handles from piling up between frames.
                if (hOld != IntPtr.Zero)
                {
                    GDI32.SelectObject(pCaptureDC, hOld);
                }

                if (pDesktopDC != IntPtr.Zero)
                {
                    User32.ReleaseDC(pDesktopWindow, pDesktopDC);
                }
            }

            return captureImage;
        }

        /// <summary>
        /// Each work item moves exactly one frame from the capture buckets to the resize buckets.
        /// </summary>
        private void ResizeProc(object objState)
        {
            DateTime capturedTime;
            var capturedImage = PopCapturedImage(out capturedTime);
            if (capturedImage == CapturedData.Empty) return;

            try
            {
                var resizedImage = ResizeImage(capturedImage);
                if (resizedImage == ResizedData.Empty) return;

                if (PushResizedImage(capturedTime, resizedImage) == true)
                {
                    encodeThread.QueueUserWorkItem(EncodeProc);
                }
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Error raised while resize image. the error is {0}", exp);
            }
        }
         
        /// <summary>
        /// Converts a frame to the target resolution in an unmanaged buffer allocated by FFMpeg.
        /// The result keeps the source width and height, which EncodeProc later passes as the
        /// source size. Whoever ends up holding Data must free it with FreeMemory.
        /// </summary>
        private ResizedData ResizeImage(CapturedData data)
        {
            var pRet = IntPtr.Zero;

            var resizedData = new ResizedData(IntPtr.Zero, data.Width, data.Height);

            var codecHeader = CreateCodecHeader(data.Width, data.Height);

            // Pinned so the native call can read and write the header in place without the GC
            // moving it; freed in finally even if Resize throws.
            var hBuffer = GCHandle.Alloc(codecHeader, GCHandleType.Pinned);
            try
            {
                var pCodecHeader = hBuffer.AddrOfPinnedObject();

                ffMpeg.Resize(ref resizedData.Data, ref pRet, data.Data, pCodecHeader);

                codecHeader = (FFMpeg.CODECHEADER)Marshal.PtrToStructure(pCodecHeader,
                                                typeof(FFMpeg.CODECHEADER));
            }
            finally
            {
                hBuffer.Free();
            }

            return resizedData;
        }

        /// <summary>
        /// Same limits as PushCapturedImage. A rejected frame's unmanaged buffer is freed here,
        /// since no other code holds it.
        /// </summary>
        private bool PushResizedImage(DateTime capturedTime, ResizedData data)
        {
            lock (resizedImages)
            {
                if (resizedImages.Count > 2 || (resizedImages.ContainsKey(capturedTime) && resizedImages[capturedTime].Count >= 10))
                {
                    LogWriter.DebugWrite("Resize procedure is fest then encoding procedure.");
                    if (data.Data != IntPtr.Zero)
                    {
                        ffMpeg.FreeMemory(ref data.Data);
                    }
                    return false;
                }

                if (resizedImages.ContainsKey(capturedTime) == false)
                {
                    resizedImages[capturedTime] = new List<ResizedData>();
                    resizedTimes.Add(capturedTime);
                }

                resizedImages[capturedTime].Add(data);
            }

            return true;
        }

        /// <summary>
        /// Same oldest-first walk as PopCapturedImage, keeping the newest second even when drained.
        /// </summary>
        private ResizedData PopResizedImage(out DateTime capturedTime)
        {
            var poppedData = ResizedData.Empty;
            capturedTime = DateTime.MinValue;

            lock (resizedImages)
            {
                if (resizedImages.Count <= 0) return ResizedData.Empty;

                List<DateTime> removableTimes = new List<DateTime>();
                var lastTime = resizedTimes[resizedTimes.Count - 1];
                foreach (var time in resizedTimes)
                {
                    if (lastTime != time && resizedImages[time].Count <= 0)
                    {
                        removableTimes.Add(time);
                        continue;
                    }

                    poppedData = resizedImages[time][0];
                    capturedTime = time;
                    resizedImages[time].RemoveAt(0);
                    break;
                }

                foreach (var time in removableTimes)
                {
                    resizedImages.Remove(time);
                    resizedTimes.Remove(time);
                }
            }

            return poppedData;
        }

        /// <summary>
        /// Frees every unmanaged buffer still waiting for encoding before dropping the references.
        /// The pointer is copied to a local because foreach variables cannot be passed by ref.
        /// </summary>
        private void ClearResizedImages()
        {
            lock (resizedImages)
            {
                foreach (var key in resizedImages.Keys)
                {
                    foreach (var data in resizedImages[key])
                    {
                        IntPtr cBuffer = data.Data;
                        ffMpeg.FreeMemory(ref cBuffer);
                    }
                }

                resizedImages.Clear();
                resizedTimes.Clear();
            }
        }

        /// <summary>
        /// Encodes one resized frame and files it under its second. A frame from a new second first
        /// hands the previous second's queue to the write worker; for example, three frames of
        /// 10:00:01 are written when the first frame of 10:00:02 arrives. The resized buffer is
        /// freed in finally whatever happens; the encoded buffer passes to the queue and WriteProc
        /// frees it.
        /// </summary>
        private void EncodeProc(object objState)
        {
            DateTime capturedTime;
            var resizedImage = PopResizedImage(out capturedTime);
            if (resizedImage == ResizedData.Empty) return;

            try
            {
                IntPtr pEncodeBuff = IntPtr.Zero;
                IntPtr encodeSize = IntPtr.Zero;

                var codecHeader = CreateCodecHeader(resizedImage.Width, resizedImage.Height);

                var hBuffer = GCHandle.Alloc(codecHeader, GCHandleType.Pinned);
                try
                {
                    var pCodecHeader = hBuffer.AddrOfPinnedObject();

                    if (ffMpeg.Encording(ref pEncodeBuff, ref encodeSize, resizedImage.Data, pCodecHeader) == false)
                    {
                        LogWriter.ErrorWrite("Error raised while encoding image.");
                        return;
                    }

                    // Reads the header back after the native call because it reports uiFrmLength,
                    // the encoded byte count stored with the frame.
                    codecHeader = (FFMpeg.CODECHEADER)Marshal.PtrToStructure(pCodecHeader,
                                                    typeof(FFMpeg.CODECHEADER));
                }
                finally
                {
                    hBuffer.Free();
                }

                if (lastEncodeTime != DateTime.MinValue && lastEncodeTime != capturedTime)
                {
                    writeThread.QueueUserWorkItem(WriteProc, encodedImages);
                    encodedImages = new Queue<EncodedData>();
                }
                else if (lastEncodeTime == DateTime.MinValue)
                {
                    // The first encoded frame after Start only creates the queue; nothing is
                    // written yet.
                    encodedImages = new Queue<EncodedData>();
                }

                encodedImages.Enqueue(new EncodedData(pEncodeBuff, Convert.ToInt32(codecHeader.uiFrmLength)));

                lastEncodeTime = capturedTime;              
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Exception raised while encoding image. the error is {0}", exp);
            }
            finally
            {
                if (resizedImage.Data != IntPtr.Zero)
                {
                    ffMpeg.FreeMemory(ref resizedImage.Data);
                }
            }
        }

        /// <summary>
        /// Maps size-limit and disk-full failures onto ErrorType, which stops further writes
        /// through HaveErrors; other exceptions are only logged and writing goes on.
        /// </summary>
        private void WriteFrame(IntPtr pData, long bytes)
        {
            try
            {
                avlibDLL.WriteFrame(pData, bytes);
            }
            catch (FileSizeLimitedException fexp)
            {
                LogWriter.ErrorWrite(fexp.ToString());
                ErrorType = RecorderErrorType.FileSizeLimited;
            }
            catch (DiskFullException dexp)
            {
                LogWriter.ErrorWrite(dexp.ToString());
                ErrorType = RecorderErrorType.DiskFull;
            }
            catch(Exception exp)
            {
                LogWriter.ErrorWrite("Exception raised while write image. the error is {0}", exp);
            }
        }

        /// <summary>
        /// Writes one second's frames and pads that second to MaxFrames with zero-length frames.
        /// With MaxFrames 30 and 12 frames, remainFrames is 18: each real frame is followed by one
        /// empty frame (12 used), and the tail loop writes the last 6, for 30 in all. A second with
        /// MaxFrames or more frames gets no padding.
        /// </summary>
        private void WriteProc(object objState)
        {
            var frames = (objState as Queue<EncodedData>);
            var remainFrames = (maxFrames - frames.Count);
            LogWriter.DebugWrite("Write frames : {0}, {1}", frames.Count, remainFrames);

            try
            {
                while(frames.Count > 0)
                {
                    var data = frames.Dequeue();

                    try
                    {
                        // After an error, frames are still dequeued and, through finally, freed,
                        // but they are not written.
                        if(HaveErrors) continue;

                        WriteFrame(data.Data, data.Size);

                        if(remainFrames > 0)
                        {
                            WriteFrame(IntPtr.Zero, 0);

                            remainFrames--;
                        }
                    }
                    finally
                    {
                        ffMpeg.FreeMemory(ref data.Data);
                    }
                }

                while(!HaveErrors && remainFrames > 0)
                {
                    WriteFrame(IntPtr.Zero, 0);
                    remainFrames--;
                }
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Unexpected exception raised while write image. the error is {0}", exp);
            }
        }

        /// <summary>
        /// Resets per-run state, starts all four workers, opens the AVI and the codec, then queues
        /// the single capture loop last. errorType is set directly, so no ErrorRaised fires.
        /// </summary>
        public void Start()
        {
            lastCaptureTime = DateTime.MinValue;
            capturedRate = 0;
            lastEncodeTime = DateTime.MinValue;

            errorType = RecorderErrorType.None;

            captureThread.Start();
            resizeThread.Start();
            encodeThread.Start();
            writeThread.Start();

            CreateAviFile();

            var bitrate = CalcBitrate(recorderOption.Resolution.Height);

            ffMpeg.Create((int)CodecID);
            ffMpeg.Open(recorderOption.Resolution.Width, recorderOption.Resolution.Height,
                        bitrate, false);

            captureThread.QueueUserWorkItem(CaptureProc);
        }

        private FFMpeg.CODECHEADER CreateCodecHeader(int sourceWidth, int sourceHeight)
        {
            var bitrate = CalcBitrate(recorderOption.Resolution.Height);

            var codecHeader = new FFMpeg.CODECHEADER(
                                CodecID, 
                                0, default(FFMpeg.MpegFrameType), sourceWidth, sourceHeight, 
                                bitrate, 0, recorderOption.Resolution.Width, recorderOption.Resolution.Height);

            return codecHeader;
        }

        /// <summary>
        /// Shuts the pipeline down upstream first: capture stops so no new work appears, then each
        /// later stage gets about 5000 polls of at least 1 ms to drain before its worker stops. The
        /// last partial second in encodedImages is flushed to the writer, GDI objects are deleted,
        /// frames still buffered are dropped and freed, and the AVI is closed.
        /// </summary>
        public void Stop()
        {
            captureThread.Stop();

            for(int cnt = 0; cnt < 5000; cnt++)
            {
                if (resizeThread.GetWorkItems() <= 0) break;
                Thread.Sleep(1);
            }
            resizeThread.Stop();

            for (int cnt = 0; cnt < 5000; cnt++)
            {
                if (encodeThread.GetWorkItems() <= 0) break;
                Thread.Sleep(1);
            }
             encodeThread.Stop();

             if (encodedImages != null && encodedImages.Count > 0)
             {
                 writeThread.QueueUserWorkItem(WriteProc, encodedImages);
             }
             for (int cnt = 0; cnt < 5000; cnt++)
             {
                 if (writeThread.GetWorkItems() <= 0) break;
                 Thread.Sleep(1);
             }
             writeThread.Stop();

            if (pCaptureImage != IntPtr.Zero)
            {
                GDI32.DeleteObject(pCaptureImage);
                pCaptureImage = IntPtr.Zero;
            }

            if (pCaptureDC != IntPtr.Zero)
            {
                GDI32.DeleteDC(pCaptureDC);
                pCaptureDC = IntPtr.Zero;
            }

            pDesktopWindow = IntPtr.Zero;

            ClearCapturedImages();
            ClearResizedImages();

            avlibDLL.Close();
        }

        /// <summary>
        /// Stops only capture; frames already captured continue through resize, encode and write,
        /// and the AVI stays open.
        /// </summary>
        public void Pause()
        {
            if (!captureThread.IsStarted) return;

            captureThread.Stop();
        }

        /// <summary>
        /// Clears errorType without raising ErrorRaised, so an earlier write error no longer blocks
        /// writing after the resume.
        /// </summary>
        public void Resume()
        {
            if (captureThread.IsStarted) return;

            errorType = RecorderErrorType.None;
            captureThread.Start();
            captureThread.QueueUserWorkItem(CaptureProc);
        }

        /// <summary>
        /// Stop releases the GDI handles and closes the file before the native wrappers are
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            Stop();

            avlibDLL.Dispose();
            ffMpeg.Dispose();
        }

        /// <summary>
        /// Fixed file name inside TemporaryFolder.
        /// </summary>
        public string GetTargetFilePath()
        {
            return Path.Combine(recorderOption.TemporaryFolder, "screen_recording.avi");
        }
    }

    #region Support sturctures

    /// <summary>
    /// An encoded frame of Size bytes in a buffer allocated by FFMpeg; WriteProc frees it after
    /// writing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EncodedData
    {
        public IntPtr Data;
        public int Size;

        public static readonly EncodedData Empty = new EncodedData();

        public EncodedData(IntPtr data, int size)
        {
            Data = data;
            Size = size;
        }
    }

    /// <summary>
    /// Raw 32-bit pixels of one capture, Width*Height*4 bytes when filled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CapturedData
    {
        public byte[] Data;
        public int Width;
        public int Height;

        public static readonly CapturedData Empty = new CapturedData();

        public CapturedData(byte[] data, int width, int height)
        {
            Data = data;
            Width = width;
            Height = height;
        }
        /// <summary>
        /// Compares the pixel array by reference, so Empty matches only a value with a null array
        /// and zero size.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CapturedData)) return false;

            var otherData = (CapturedData)obj;
            return otherData.Data == Data &&
                    otherData.Width == Width && otherData.Height == Height;
        }

        public static bool operator ==(CapturedData left, CapturedData right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CapturedData left, CapturedData right)
        {
            return !left.Equals(right);
        }

    }

    /// <summary>
    /// A resized frame in unmanaged memory allocated by FFMpeg, carrying the source size along.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ResizedData
    {
        public IntPtr Data;
        public int Width;
        public int Height;

        public static readonly ResizedData Empty = new ResizedData();

        public ResizedData(IntPtr data, int width, int height)
        {
            Data = data;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Compares the pointer value, so Empty matches only a null pointer with zero size.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ResizedData)) return false;

            var otherData = (ResizedData)obj;
            return otherData.Data.Equals(Data) &&
                    otherData.Width == Width && otherData.Height == Height;
        }

        public static bool operator ==(ResizedData left, ResizedData right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ResizedData left, ResizedData right)
        {
            return !left.Equals(right);
        }
    }

    #endregion Support sturctures
}
