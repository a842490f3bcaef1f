/*
 * Describes a target for Windows messages and forwards send and post calls to the shared API
 * wrapper. The target is either a window, kept as a 32-bit handle number, or a thread id. The
 * window-handle constructors fill only the handle and the thread constructors fill only the thread
 * id, so the other one stays 0. SendMessage and PostMessage always go through Handle, while
 * PostThreadMessage goes through ThreadId, so callers must use the pair that matches how the
 * object was built.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Client {

    [Serializable]
    [XmlRoot("WindowMessage")]
    public class AppInteropWindowMessage : AppInteropItemBase {
        private int _windowHandleId;
        private int _threadId;

        /// <summary>
        /// Leaves both targets at 0; XML serialization needs this public parameterless constructor
        /// and then fills WindowHandleId and ThreadId from the stored data.
        /// </summary>
        public AppInteropWindowMessage() {
        }

        public AppInteropWindowMessage(IntPtr windowHandle) : this(string.Empty, windowHandle) {
        }

        public AppInteropWindowMessage(string name, IntPtr windowHandle) : base(name, AppInteropType.WindowMessage) {
            this._windowHandleId = windowHandle.ToInt32();
        }

        public AppInteropWindowMessage(int threadId) : this(string.Empty, threadId) {
        }

        public AppInteropWindowMessage(string name, int threadId) : base(name, AppInteropType.WindowMessage) {
            this._threadId = threadId;
        }

        public int WindowHandleId {
            get {
                return this._windowHandleId;
            }
            set {
                this._windowHandleId = value;
            }
        }

        /// <summary>
        /// Rebuilt from WindowHandleId on each read. XmlSerializer does not write a get-only
        /// property, so WindowHandleId is the stored form.
        /// </summary>
        public System.IntPtr Handle {
            get {
                return new System.IntPtr(this._windowHandleId);
            }
        }

        public int ThreadId {
            get {
                return this._threadId;
            }
            set {
                this._threadId = value;
            }
        }

        public int SendMessage(Teldalia.Common.Generic.WindowsMessages message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.SendMessage(this.Handle, message, wParam, lParam);
        }

        public int SendMessage(int message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.SendMessage(this.Handle, message, wParam, lParam);
        }

        public int PostMessage(Teldalia.Common.Generic.WindowsMessages message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.PostMessage(this.Handle, message, wParam, lParam);
        }

        public int PostMessage(int message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.PostMessage(this.Handle, message, wParam, lParam);
        }

        /// <summary>
        /// The enum is converted to int and then to uint, so its numeric message code reaches the
        /// API; ThreadId is reinterpreted as uint the same way.
        /// </summary>
        public bool PostThreadMessage(Teldalia.Common.Generic.WindowsMessages message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.PostThreadMessage((uint)this.ThreadId, (uint)(int)message, wParam, lParam);
        }

        public bool PostThreadMessage(int message, long wParam, long lParam) {
            return Teldalia.Common.Generic.API.PostThreadMessage((uint)this.ThreadId, (uint)message, wParam, lParam);
        }
    }
}
