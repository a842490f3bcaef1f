/*
 * Wraps a native motion-detection library as a managed object. The constructor creates a native
 * handle and registers a callback. Setup XML then goes in through SetupData or SetSetupDataByXml,
 * and DetectMotion returns -1 until it does. DetectMotion hands each frame to one of two native
 * analysis calls, and the library reports results through AnalysisResultCallback. That callback
 * can copy a motion map into a pinned byte buffer, paint it into a bitmap, and then raise
 * MotionDetected. The buffer, bitmap and Graphics are guarded by lockMotionBuffer and are thrown
 * away whenever their size changes or UseMotionBuffer turns off.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    public class VMDLibrary
    {
        #region Native Definitions-----------------------------------
        public enum BufferFormatType
        {
            FormatYUV422 = 0x00,
            FormatRGB    = 0x01
        };

        /// <summary>
        /// Cdecl matches how the native library calls the delegate, and the XML result arrives as
        /// an ANSI C string marshaled to a managed string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VMDResultCallback([MarshalAs(UnmanagedType.LPStr)] string strXML);

        [DllImport("W4NVMDLib.dll")]
        public static extern uint W4NVMDCreate();

        [DllImport("W4NVMDLib.dll")]
        public static extern bool W4NVMDDestroy(uint handle);

        [DllImport("W4NVMDLib.dll")]
        public static extern bool W4NVMDSetup(uint handle, [MarshalAs(UnmanagedType.LPStr)] string xmlString);

        [DllImport("W4NVMDLib.dll")]
        public static extern int W4NVMDAnalysis(uint handle, BufferFormatType bufferFormat, IntPtr buffer, int imageWidth, int imageHeight);

        [DllImport("W4NVMDLib.dll")]
        public static extern int W4NVMDAnalysisWithDiffBuffer(uint handle, BufferFormatType bufferFormat, IntPtr buffer, int imageWidth, int imageHeight, bool flip);

        [DllImport("W4NVMDLib.dll")]
        public static extern bool W4NVMDCallBackReg(uint handle, int resultCallback);

        [DllImport("W4NVMDLib.dll")]
        public static extern bool W4NVMDGetMotion(uint handle, IntPtr buffer, int width, int height);
        #endregion

        // Handle
        uint libHandle = 0;
        /// <summary>
        /// Holds the last setup applied; while it is null both DetectMotion overloads return -1
        /// without calling native code.
        /// </summary>
        VASetup vaSetup = null;
        /// <summary>
        /// Keeps the callback delegate reachable so the function pointer held by the native library
        /// stays valid; it is freed in Close.
        /// </summary>
        System.Runtime.InteropServices.GCHandle gcCallbackHandle;
        private Size analyzedImageSize;

        public event MotionDetectEventHandler MotionDetected;

        // Motion Data
        private Size motionBufferSize = new Size(320, 240);
        private object lockMotionBuffer = new object();
        private bool useMotionBuffer = false;
        /// <summary>
        /// Pins motionBuffer so W4NVMDGetMotion can write into it; it is allocated together with
        /// motionBitmap and gMotion in UpdateMotionBuffer and released together in
        /// ClearMotionBuffer.
        /// </summary>
        GCHandle gcMotionBuffer;
        byte[] motionBuffer = null;
        Bitmap motionBitmap = null;
        Graphics gMotion = null;
        
        // Buffer setting
        private bool useImageBuffer = true;
        private bool isFlip = false;

        #region Constructor/Destructor
        public VMDLibrary()
        {
            // Handling
            libHandle = W4NVMDCreate();

            if (IsInitialized)
            {
                VMDResultCallback callback = new VMDResultCallback(this.AnalysisResultCallback);
                // Without this handle the delegate could be garbage-collected while native code
                // still holds its pointer.
                this.gcCallbackHandle = GCHandle.Alloc(callback);

                // Setup
                IntPtr ptr = Marshal.GetFunctionPointerForDelegate(callback);
                W4NVMDCallBackReg(libHandle, ptr.ToInt32());
            }
        }
        #endregion

        #region Properties
        public bool IsInitialized
        {
            get 
            {
                // libHandle is unsigned, so this only catches zero, which is how a failed
                // W4NVMDCreate is treated.
                if (libHandle <= 0)
                    return false;
                return true;
            }
        }
        
        public VASetup SetupData
        {
            get { return vaSetup; }
            set
            {
                if (!IsInitialized)
                    return;
                 
                // Skip if the reference is the same
                if (vaSetup == value)
                    return;
                
                // Save values
                this.vaSetup = value;
 
                // Serialize to XML
                string xmlString = VABase.SerializeToXml(vaSetup);
                // An empty XML string is not sent to the library, but vaSetup has already been
                // replaced by then.
                if (xmlString.Length > 0)
                    W4NVMDSetup(libHandle, xmlString);
            }
        }

        public byte[] MotionBuffer
        {
            get { return this.motionBuffer; }
        }

        public Size AnalyzedImageSize
        {
            get { return analyzedImageSize; }

        }

        public Size MotionBufferSize
        {
            get { return this.motionBufferSize; }
            set
            {
                lock (lockMotionBuffer)
                {
                    if (motionBufferSize == value)
                        return;
                    // Discarding the buffer sets motionBuffer to null, which makes the next
                    // UpdateMotionBuffer reallocate everything at the new size.
                    ClearMotionBuffer();
                    motionBufferSize = value;
                }
            }
        }
        public bool UseImageBuffer
        {
            get { return useImageBuffer; }
            set
            {
                if (useImageBuffer == value)
                    return;
                useImageBuffer = value;
            }
        }

        public bool Flip
        {
            get { return isFlip; }
            set
            {
                if (isFlip == value)
                    return;
                isFlip = value;
            }
        }

        public int MotionBufferWidth
        {
            get
            {
                return MotionBufferSize.Width;
            }
            set
            {
                lock (lockMotionBuffer)
                {
                    if (motionBufferSize.Width == value)
                        return;
                    ClearMotionBuffer();
                    // motionBufferSize is a struct field, so Width can be changed in place here.
                    motionBufferSize.Width = value;
                }
            }
        }

        public int MotionBufferHeight
        {
            get
            {
                return MotionBufferSize.Height;
            }
            set
            {
                lock (lockMotionBuffer)
                {
                    if (motionBufferSize.Height == value)
                        return;
                    ClearMotionBuffer();
                    motionBufferSize.Height = value;
                }
            }
        }

        public bool UseMotionBuffer
        {
            get { return useMotionBuffer; }
            set
            {
                if (useMotionBuffer == value)
                    return;
                
                useMotionBuffer = value;

                // if false, clear all motion buffers
                if(!value)
                    ClearMotionBuffer();
            }
        }

        /// <summary>
        /// Returns the same Bitmap instance the callback keeps drawing into; it is disposed and
        /// replaced whenever the motion buffer is cleared.
        /// </summary>
        public Bitmap MotionBitmap
        {
            get
            {
                Bitmap returnBitmap;
                lock (lockMotionBuffer)
                {
                    returnBitmap = this.motionBitmap;
                }

                return returnBitmap;
            }
        }
        #endregion

        /// <summary>
        /// Called by native code through the registered pointer; the motion buffer is refreshed
        /// before the event fires, so handlers reading MotionBitmap see the map for this result.
        /// </summary>
        protected void AnalysisResultCallback(string strXML)
        {
            MotionAlarm alarm = VABase.DeserializeFromXml<MotionAlarm>(strXML);

            // Update motion buffer
            if(UseMotionBuffer)
                UpdateMotionBuffer();

            // Call event handler
            if (MotionDetected != null) MotionDetected(this, new MotionDetectEventArgs(alarm));
        }

        private void ClearMotionBuffer()
        {
            // Clear buffer and related objects
            lock (lockMotionBuffer)
            {
                motionBuffer = null;
                // GCHandle is a struct, so the IsAllocated check keeps repeated clears from
                // freeing the same handle twice.
                if (gcMotionBuffer.IsAllocated)
                    gcMotionBuffer.Free();
                if (gMotion != null)
                {
                    gMotion.Dispose(); gMotion = null;
                }
                if (motionBitmap != null)
                {
                    motionBitmap.Dispose(); motionBitmap = null;
                }
            }

        }

        

        private void UpdateMotionBuffer()
        {
            if (!UseMotionBuffer) return;
            if (MotionBufferWidth <= 0 || MotionBufferHeight <= 0)
                return;

            // Check if the buffer is null, then allocate and create pinned handle
            
            lock (lockMotionBuffer)
            {
                //Update the buffer
                if (motionBuffer == null)
                {
                    // Free them first
                    ClearMotionBuffer();

                    // Recreate a new bitmap
                    motionBuffer = new byte[MotionBufferWidth * MotionBufferHeight];
                    // Pinned so the array's address stays fixed while the native library writes
                    // the motion map into it.
                    gcMotionBuffer = GCHandle.Alloc(motionBuffer,GCHandleType.Pinned);
                    this.motionBitmap = new Bitmap(MotionBufferWidth, MotionBufferHeight);
                    gMotion = Graphics.FromImage(motionBitmap);
                }

                // Clear the map
                gMotion.Clear(Color.Transparent);

                // Try to get data
                if (!W4NVMDGetMotion(libHandle, this.gcMotionBuffer.AddrOfPinnedObject(),
                    this.MotionBufferWidth, MotionBufferHeight))
                    return;

                // Assign values
                for (int i = 0; i < motionBuffer.Length; ++i)
                {
                    // Index i maps to x = i % width and y = i / width; with width 320, index 650
                    // gives pixel (10, 2), and byte value 200 becomes opaque red 200, 0, 0.
                    if (motionBuffer[i] > 0)
                        motionBitmap.SetPixel(i%MotionBufferWidth, i/MotionBufferWidth,
                            Color.FromArgb(motionBuffer[i], 0,0));
                }
            } // End of lock()
        }

        /// <summary>
        /// Unlike the SetupData setter, this checks that the XML deserializes to a VASetup and then
        /// sends the original string rather than re-serializing it.
        /// </summary>
        public void SetSetupDataByXml(string xmlString)
        {
            if (!IsInitialized)
                return;

            VASetup vaSetup = VABase.DeserializeFromXml<VASetup>(xmlString);
            
            if (vaSetup == null)
                return;
            
            // Assign data
            this.vaSetup = vaSetup;
            
            // Set data to motion detection library
            W4NVMDSetup(libHandle, xmlString);
        }

        public int DetectMotion(BufferFormatType imageFormat, int imageWidth, int imageHeight,
            byte[] buffer)
        {
            if (!IsInitialized || SetupData == null)
                return -1;

            int result = 0;

            // The array is pinned only for the length of the analysis call and released as soon as
            // it returns.
            GCHandle gc = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            IntPtr ptr = gc.AddrOfPinnedObject();
            result = DetectMotion(imageFormat, imageWidth, imageHeight, ptr);
            gc.Free(); 
            
            return result;
        }

        public int DetectMotion(BufferFormatType imageFormat, int imageWidth, int imageHeight,
            IntPtr ptrBuffer)
        {
            if (!IsInitialized || SetupData == null)
                return -1;

            int result = 0;
            // Save Image size
            analyzedImageSize = new Size(imageWidth, imageHeight);

            // Only the difference-buffer variant receives the Flip setting; the plain analysis
            // call ignores it.
            if (useImageBuffer)
                result = W4NVMDAnalysisWithDiffBuffer(libHandle, imageFormat, ptrBuffer,
                analyzedImageSize.Width, analyzedImageSize.Height, isFlip);
            else
                result = W4NVMDAnalysis(libHandle, imageFormat, ptrBuffer, 
                analyzedImageSize.Width, analyzedImageSize.Height);
            
            // Clear motion buffer if no object detected
            lock (lockMotionBuffer)
            {
                // A result of zero or less is treated as no detection, so the bitmap is blanked to
                // keep it from showing motion from an earlier frame.
                if (result <= 0 && this.gMotion != null)
                    gMotion.Clear(Color.Transparent);
            }

            return result;
        }

        public void Close()
        {
            // Destroy
            if (libHandle > 0)
            {
                // The native handle is destroyed before the callback handle is freed, so the
                // library is shut down before the delegate can be collected; resetting to zero
                // makes IsInitialized false afterwards.
                W4NVMDDestroy(libHandle);
                libHandle = 0;
            }

            if(gcCallbackHandle.IsAllocated)
                gcCallbackHandle.Free();

            // Clear related objects
            ClearMotionBuffer();
        }

        public void ClearBuffer()
        {
            ClearMotionBuffer();
        }

        #region Clone

        public VMDLibrary Clone()
        {
            // A shallow copy: the clone shares the native handle, the GCHandles, the buffer
            // objects and the current MotionDetected handlers with the original.
            return (VMDLibrary)this.MemberwiseClone();
        }

        #endregion
    }
}
