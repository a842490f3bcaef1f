/*
 * KSIAdapter wraps a keyboard adapter object and reaches its IsStarted, ID, Start, Stop and
 * CommandFired members by reflection over KeyboardAdapterBase. Start calls the wrapped Start and
 * then subscribes to its CommandFired event, and Stop calls the wrapped Stop and then
 * unsubscribes, so events are forwarded only between the two. Each forwarded event is raised again
 * from this wrapper's own CommandFired. Any reflection or invocation exception is logged and
 * swallowed, and the getters fall back to false or Guid.Empty.
 */
using System;
using Teldalia.Common;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.Keyboard;

namespace Teldalia.Client.Shared.Keyboard
{
    [Serializable()]
    public class KSIAdapter : MarshalByRefForever, IDisposable{
        /// <summary>
        /// Members are looked up on adapterType, not on this object's runtime type, so it must be a
        /// KeyboardAdapterBase or derived type; otherwise the call throws and lands in the catch.
        /// </summary>
        private Object objAdapter = null;
        private Type adapterType = typeof(KeyboardAdapterBase);

        public KSIAdapter(Object obj) {
            objAdapter = obj;
        }

        #region Event Handle
        private EventHandler<KeyboardEventArgs> myCommandFired;

        public event EventHandler<KeyboardEventArgs> CommandFired {
            // Synchronized locks on this instance, so concurrent add and remove calls do not lose
            // subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                myCommandFired += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                myCommandFired -= value;
            }
        }

        protected void OnCommandFired(String command, Object[] param) {
            // Copying the delegate to a local keeps a concurrent remove from nulling it between
            // the check and the call.
            EventHandler<KeyboardEventArgs> handler = myCommandFired;
            if (handler != null)
                handler(this, new KeyboardEventArgs(command, param));
        }
        #endregion

        /// <summary>
        /// Returns false if the property is not found or if reading it throws.
        /// </summary>
        public bool IsStarted {
            get {
                try {
                    PropertyInfo pi = adapterType.GetProperty("IsStarted");
                    if (pi == null) return false;
                    return Convert.ToBoolean(pi.GetValue(objAdapter, null));
                }
                catch (Exception ex) {
                    LogWriter.ErrorWrite("Error raised when call IsStarted. the error is {0}", ex);
                    return false;
                }
            }
        }

        public Guid ID {
            get {
                try {
                    PropertyInfo pi = adapterType.GetProperty("ID");
                    if (pi == null) return Guid.Empty;
                    return (Guid)pi.GetValue(objAdapter, null);
                }
                catch (Exception ex) {
                    LogWriter.ErrorWrite("Error raised when call IsStarted property of KSI. the error is {0}", ex); ;
                    return Guid.Empty;
                }
            }
        }

        public void Start() {
            Start(String.Empty);
        }

        /// <summary>
        /// Subscription happens only after the wrapped Start returns, so a throwing Start leaves no
        /// handler attached; each call that passes Invoke attaches one more handler.
        /// </summary>
        public void Start(String setting) {
            try {
                MethodInfo mi = adapterType.GetMethod("Start");
                if (mi == null) return;
                mi.Invoke(objAdapter, new Object[] { setting });

                EventInfo ei = adapterType.GetEvent("CommandFired");
                if (ei != null) {
                    ei.AddEventHandler(objAdapter, new EventHandler<KeyboardEventArgs>(adapter_CommandFired));
                }
            }
            catch (Exception ex) {
                LogWriter.ErrorWrite("Error raised when call Start method of KSI. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates to the same method and target
        /// compare equal.
        /// </summary>
        public void Stop() {
            try {
                MethodInfo mi = adapterType.GetMethod("Stop");
                if (mi == null) return;
                mi.Invoke(objAdapter, null);

                EventInfo ei = adapterType.GetEvent("CommandFired");
                if (ei != null) {
                    ei.RemoveEventHandler(objAdapter, new EventHandler<KeyboardEventArgs>(adapter_CommandFired));
                }
            }
            catch (Exception ex) {
                LogWriter.ErrorWrite("Error raised when call Stop method of KSI. the error is {0}", ex);
            }
        }

        #region IDisposable Members

        public void Dispose() {
            Stop();
        }

        #endregion

        /// <summary>
        /// Re-raises with this wrapper as sender, so subscribers never see the wrapped adapter.
        /// </summary>
        private void adapter_CommandFired(object sender, KeyboardEventArgs e) {
            OnCommandFired(e.Command, e.Params);
        }
    }
}
