/*
 * Provides a base user control for pages that applies a shared Tahoma 9 font, guards cross-thread
 * calls and recovers from a cancelled validation. When Validating is cancelled, OnValidating sets
 * skipValidating and AfterValidating reactivates a control, then runs ValidateRoutine on a pool
 * thread through CallMethodByAsync. ValidateRoutine marshals back to the UI thread, clears the
 * flag and, if validation is still cancelled, sends mouse messages to this window, while
 * AsyncMethodResult collects the outcome and raises AsyncEndJob. The hiding Invoke and BeginInvoke
 * overloads throw once IsUsableInvoke is false, which follows the handle flag kept by
 * OnHandleCreated and OnHandleDestroyed and the disposing flags.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Reflection;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;
using System.Runtime.CompilerServices;

namespace Teldalia.Client.Shared.Pages
{
    [ToolboxItem(false)]
    public class TeldaliaPageBase : DevExpress.XtraEditors.XtraUserControl, ISupportBeforeProcessCmdKey
    {
        #region delegates

        /// <summary>
        /// Signature of work run off the UI thread by CallMethodByAsync; the int it returns is
        /// handed to AsyncEndJob.
        /// </summary>
        protected delegate int AsyncMethodCaller(object obj);
        protected delegate void AsyncEndJobEventHandler(int result, AsyncType type);

        #endregion

        #region enums

        protected enum AsyncType
        {
            Validating
        }

        #endregion

        #region field

        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// Set in OnHandleCreated and cleared at the start of OnHandleDestroyed, so IsHandleCreated
        /// turns false before the base handle is gone.
        /// </summary>
        private bool isHandleCreated;
        protected bool controlDisposing;
        /// <summary>
        /// True while a cancelled validation is being recovered: OnValidating cancels every further
        /// Validating until ValidateRoutine clears it on the UI thread.
        /// </summary>
        private bool skipValidating = false;
        /// <summary>
        /// A single Font instance shared by every page; the Font setter and ResetFont fall back to
        /// it.
        /// </summary>
        private static Font defaultFont = new Font("Tahoma", 9F);
        private System.ComponentModel.IContainer components;

        #endregion

        #region event

        protected event AsyncEndJobEventHandler AsyncEndJob;
        public event EventHandler<CmdKeyEventArgs> BeforeProcessCmdKey;

        #endregion

        #region construct

        /// <summary>
        /// Constructor
        /// </summary>
        public TeldaliaPageBase()
        {
            this.Font = defaultFont;   
            InitializeComponent();
        }

        #endregion

        #region event

        protected void OnBeforeProcessCmdKey(CmdKeyEventArgs args)
        {
            if (BeforeProcessCmdKey == null)
            {
                return;
            }

            BeforeProcessCmdKey(this, args);
        }

        #endregion

        #region properties

        [
            EditorBrowsable(EditorBrowsableState.Advanced),
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            DefaultValue(AutoScaleMode.Inherit)
        ]
        public new AutoScaleMode AutoScaleMode
        {
            get { return base.AutoScaleMode; }
            set { base.AutoScaleMode = value; }
        }

        [
            DefaultValue(BorderStyle.None),
            EditorBrowsable(EditorBrowsableState.Always),
            Browsable(true)
        ]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // Both null and a font equal to Control.DefaultFont are replaced by defaultFont,
                // so assigning Control.DefaultFont leaves the page on Tahoma 9.
                if (value == null)
                {
                    base.Font = defaultFont;
                    return;
                }

                if (value == Control.DefaultFont)
                {
                    base.Font = defaultFont;
                    return;
                }

                base.Font = value;
            }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        protected virtual bool ControlDisposing
        {
            get
            {
                // Also true while the base Dispose is running, so callers see disposal as soon as
                // either flag is set.
                if (controlDisposing || Disposing)
                {
                    return true;
                }
                return false;
            }
            set
            {
                controlDisposing = value;
            }
        }

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Advanced)
        ]
        public new bool IsHandleCreated
        {
            get
            {
                // Requires both the own flag and the base handle. Because OnHandleDestroyed clears
                // the flag first, this reads false while the handle is being torn down.
                return isHandleCreated && base.IsHandleCreated;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public bool IsUsableInvoke
        {
            get
            {
                // Gate checked by the Invoke and BeginInvoke overloads below and by
                // AsyncMethodResult before rethrowing.
                return IsHandleCreated && !ControlDisposing;
            }
        }

        #endregion

        #region function

        #region creation function

        /// <summary>
        /// Before dispose components
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Runs on every Dispose call, whatever the disposing flag.
            this.AllowDrop = false;
        }

        /// <summary>
        /// At Font property, It is used to dectect whether font is Changed or not.
        /// </summary>
        /// <returns></returns>
        [
            EditorBrowsable(EditorBrowsableState.Never)
        ]
        private bool ShouldSerializeFont()
        {
            // Lets the designer serialize Font only when it differs by value from the default.
            return !this.Font.Equals(defaultFont);
        }

        /// <summary>
        /// This function is used to reset Font property to origianl value
        /// </summary>
        public override void ResetFont()
        {
            this.Font = defaultFont;
        }


        #endregion

        #region async work function

        private int ValidateRoutine(object obj)
        {
            // Runs first on the pool thread, then again on the UI thread through this class's
            // Invoke. That Invoke throws when the page is no longer usable, and AsyncMethodResult
            // swallows the exception in that case.
            if (InvokeRequired)
            {
                return (int)Invoke(new AsyncMethodCaller(ValidateRoutine), new object[] { obj });
            }

            // Cleared before the check so that later Validating events run normally again.
            skipValidating = false;
            if (GetValidationCancelled(this))
            {
                // While validation stays cancelled, these three messages are sent synchronously to
                // this page's own handle in the order activate, button down, button up.
                API.SendMessage(this.Handle, WM_MOUSEACTIVATE, TopLevelControl.Handle, 33619969L);
                API.SendMessage(this.Handle, WM_LBUTTONDOWN, 1L, 65537L);
                API.SendMessage(this.Handle, WM_LBUTTONUP, 1L, 65537L);
            }

            return 0;
        }

        protected virtual void OnAsyncEndJob(int result, AsyncType type)
        {
            if (AsyncEndJob != null)
            {
                AsyncEndJob(result, type);
            }
        }

        protected virtual void AsyncMethodResult(IAsyncResult result)
        {
            // This cast only holds because the call was started by a delegate BeginInvoke, whose
            // result is an AsyncResult carrying the caller delegate.
            AsyncMethodCaller caller = (AsyncMethodCaller)((AsyncResult)result).AsyncDelegate;

            int returnvalue = 0;
            try
            {
                // EndInvoke rethrows any exception the worker raised.
                returnvalue = caller.EndInvoke(result);
            }
            catch (Exception)
            {
                // The page was closed or its handle destroyed before the recovery could run.
                if (IsUsableInvoke)
                {
                    throw;
                }
                return;
            }
            // AsyncState is the AsyncType passed as state in CallMethodByAsync. The event is
            // raised on the pool thread that ran the callback, not on the UI thread.
            OnAsyncEndJob(returnvalue, (AsyncType)result.AsyncState);
        }

        protected virtual void CallMethodByAsync(AsyncMethodCaller method, object obj, AsyncType type)
        {
            // Wrapping the passed delegate lets AsyncMethodResult recover it from AsyncDelegate as
            // an AsyncMethodCaller.
            AsyncMethodCaller caller = new AsyncMethodCaller(method.Invoke);
            // Returns at once. The work and the AsyncMethodResult callback run on a thread pool
            // thread, and EndInvoke is called only in that callback.
            caller.BeginInvoke(obj, new AsyncCallback(AsyncMethodResult), type);
        }

        #endregion

        #region function override and event override

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // While recovery is pending, validation is refused without running the base handlers.
            if (skipValidating)
            {
                e.Cancel = true;
                return;
            }

            base.OnValidating(e);
            // Only a cancel from the base handlers starts recovery. The flag then stays set until
            // ValidateRoutine runs on the UI thread.
            if (e.Cancel)
            {
                skipValidating = true;
                AfterValidating();
            }
        }

        protected virtual void AfterValidating()
        {
            // Reactivates the container's current active control, or this page when there is none,
            // before queueing the asynchronous check.
            IContainerControl container = GetContainerControl();
            if (container != null)
            {
                Control ctrl = container.ActiveControl;
                if (ctrl == null)
                {
                    container.ActivateControl(this);
                }
                else
                {
                    container.ActivateControl(ctrl);
                }
            }
            CallMethodByAsync(new AsyncMethodCaller(ValidateRoutine), null, AsyncType.Validating);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            isHandleCreated = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            isHandleCreated = false;

            API.Message msg = new API.Message();
            // Registering the same name returns the same id, so each destroy drains the queued
            // messages of that type addressed to this window.
            uint threadCallbackMessage = API.RegisterWindowMessage("WindowsForms12_ThreadCallbackMessage");
            // The remove flag takes each message off the queue before it is dispatched, so the
            // loop ends once none remain.
            while (API.PeekMessageA(out msg, base.Handle, threadCallbackMessage, threadCallbackMessage, (uint)API.PeekMessageRemoveFlags.Remove))
            {
                API.DispatchMessage(ref msg);
            }
            // Runs after draining, so base.Handle is still valid while PeekMessage uses it.
            base.OnHandleDestroyed(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            CmdKeyEventArgs args = new CmdKeyEventArgs(msg, keyData);
            OnBeforeProcessCmdKey(args);

            // A subscriber that sets IsProcesed consumes the key, and the base handling is
            // skipped.
            if (args.IsProcesed)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region etc




        /// <summary>
        /// Hides rather than overrides Control.BringToFront, so it runs only when called through a
        /// TeldaliaPageBase reference. The parent is raised first, then the page within it.
        /// </summary>
        public void BringToFront()
        {
            if (Parent != null)
            {
                Parent.BringToFront();
            }
            base.BringToFront();
        }

        public bool GetValidationCancelled(Control control)
        {
            if (control == null)
            {
                return false;
            }

            // Reads the non-public ValidationCancelled property by reflection. If the property
            // cannot be found, the method reports true, so ValidateRoutine still sends the mouse
            // messages.
            PropertyInfo prop = typeof(Control).GetProperty("ValidationCancelled", BindingFlags.NonPublic | BindingFlags.Instance);
            if (prop == null)
            {
                return true;
            }

            return (bool)prop.GetValue(control, null);
        }

        #endregion

        #region Safe Invoking

        /// <summary>
        /// These overloads hide the base ones and throw when IsUsableInvoke is false. Calls made
        /// through a Control reference reach the base methods without this check.
        /// </summary>
        public new object Invoke(Delegate method)
        {
            if (!IsUsableInvoke)
            {
                throw new Exception("Can't invoke. please modify caller routine");
            }

            return base.Invoke(method);
        }

        public new object Invoke(Delegate method, params object[] args)
        {
            if (!IsUsableInvoke)
            {
                throw new Exception("Can't invoke. please modify caller routine");
            }

            return base.Invoke(method, args);
        }

        public new IAsyncResult BeginInvoke(Delegate method)
        {
            if (!IsUsableInvoke)
            {
                throw new Exception("Can't invoke. please modify caller routine");
            }

            return base.BeginInvoke(method);
        }

        public new IAsyncResult BeginInvoke(Delegate method, params object[] args)
        {
            if (!IsUsableInvoke)
            {
                throw new Exception("Can't invoke. please modify caller routine");
            }

            return base.BeginInvoke(method, args);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            // The components container is disposed only for an explicit Dispose, not when
            // disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize
        /// <summary>
        /// Designer setup: sets AutoScaleMode to Inherit and the control name inside a suspended
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TeldaliaPageBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "TeldaliaPageBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
