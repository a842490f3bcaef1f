/*
 * Windows service base that adds device-change notifications. On start it installs its own control
 * handler and registers the service handle for device-interface notifications across all interface
 * classes. The handler routes stop, shutdown, power, pause, continue and device events to the
 * matching methods, and device events reach subscribers through DeviceChange. Errors raised during
 * registration or dispatch go to OnException, which does nothing unless a subclass overrides it.
 */
using System;
using System.ComponentModel;

using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Teldalia.Common.Generic
{
    //handler class for service control.
    public class ServiceBaseEx : ServiceBase, IBroadcastMessageReceiver
    {
        /// <summary>
        /// Zero means no device notification is registered. Both stop paths check it and reset it
        /// to zero, so the registration is released at most once.
        /// </summary>
        private IntPtr deviceEventHandle = new IntPtr(0);

        private System.ComponentModel.IContainer components;

        public event EventHandler<BroadcastEventArgs> DeviceChange;

        protected void OnDeviceChange(BroadcastEventArgs e)
        {
            if (DeviceChange == null)
            {
                return;
            }
            DeviceChange(this, e);
        }
        // service control handler.
        private API.ServiceControlHandlerEx serviceHandler;

        public ServiceBaseEx()
        {
            InitializeComponent();
        }

        // handle the service control event.
        private int ServiceControlHandler(int control, int eventType, IntPtr eventData, IntPtr context)
        {
            try
            {
                // Controls not listed here fall through and are ignored, and interrogate and
                // session change are accepted without action. Every path returns 0.
                switch (control)
                {
                    case API.SERVICE_CONTROL_STOP:
                    case API.SERVICE_CONTROL_SHUTDOWN:
                        // Unregisters before calling Stop; when OnStop then runs it finds the
                        // handle already zero and skips a second unregister.
                        if (deviceEventHandle != IntPtr.Zero)
                        {
                            API.UnregisterDeviceNotification(deviceEventHandle);
                            deviceEventHandle = IntPtr.Zero;
                        }
                        this.Stop();
                        break;
                    case API.SERVICE_CONTROL_POWEREVENT:
                        // For power events, eventType holds the power status code, which is cast
                        // directly to PowerBroadcastStatus.
                        OnPowerEvent((PowerBroadcastStatus)eventType);
                        break;
                    case API.SERVICE_CONTROL_PAUSE:
                        OnPause();
                        break;
                    case API.SERVICE_CONTROL_CONTINUE:
                        OnContinue();
                        break;
                    case API.SERVICE_CONTROL_DEVICEEVENT:
                        OnDeviceEvent(eventType, eventData);
                        break;
                    case API.SERVICE_CONTROL_INTERROGATE:
                        break;
                    case (API.SERVICE_CONTROL_SESSIONCHANGE):
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on and not rethrown, so the handler still returns 0 to
                // the system.
                OnException("Error raised util control service.", ex);
            }

            return 0;
        }
        // register device event for this service.
        private void RegisterDeviceNotification()
        {
            try
            {
                // The delegate is kept in a field so it stays reachable for as long as native code
                // may call it; held only in a local, it could be garbage-collected.
                serviceHandler = new API.ServiceControlHandlerEx(ServiceControlHandler);
                if (API.RegisterServiceCtrlHandlerEx(this.ServiceName, serviceHandler, IntPtr.Zero) == IntPtr.Zero)
                    throw new Exception(String.Format("Can't register service control. the error code is {0}", Marshal.GetLastWin32Error()));

                // Checked after the handler is registered, because the device notification below
                // is registered against this handle.
                if (this.ServiceHandle == IntPtr.Zero)
                    throw new Exception("Service handle is null.");

                API.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new API.DEV_BROADCAST_DEVICEINTERFACE();
                // The header's Size field is set to the struct's marshalled size, the same number
                // of bytes allocated for the buffer below.
                int devBroadcastDeviceInterfaceSize = Marshal.SizeOf(devBroadcastDeviceInterface);
                devBroadcastDeviceInterface.Size = devBroadcastDeviceInterfaceSize;
                devBroadcastDeviceInterface.DeviceType = API.DeviceChangeDeviceType.DeviceInterface;

                IntPtr devBroadcastDeviceInterfaceBuffer = IntPtr.Zero;
                devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(devBroadcastDeviceInterfaceSize);
                // Copies the managed struct into unmanaged memory, because the native call takes a
                // pointer.
                Marshal.StructureToPtr(devBroadcastDeviceInterface, devBroadcastDeviceInterfaceBuffer, true);

                deviceEventHandle = API.RegisterDeviceNotification(
                    this.ServiceHandle,
                    devBroadcastDeviceInterfaceBuffer,
                    API.DEVICE_NOTIFY.DEVICE_NOTIFY_SERVICE_HANDLE | API.DEVICE_NOTIFY.DEVICE_NOTIFY_ALL_INTERFACE_CLASSES
                    );

                if (deviceEventHandle == IntPtr.Zero)
                {
                    // The buffer is freed on both the failure and the success path; only the
                    // returned handle is kept.
                    Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
                    throw new Exception(String.Format("Can't register device notification. the error code is {0}", Marshal.GetLastWin32Error()));
                }
                Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
            }
            catch (Exception ex)
            {
                OnException("Error raised when register device notification.", ex);
            }
        }

        
        protected override void OnStart(string[] args)
        {
            base.OnStart(args);

            // Registration runs after base start-up. A failure is reported through OnException and
            // does not stop the service from starting.
            RegisterDeviceNotification();
        }

        protected override void OnStop()
        {
            base.OnStop();

            if (deviceEventHandle != IntPtr.Zero)
            {
                API.UnregisterDeviceNotification(this.deviceEventHandle);
                deviceEventHandle = IntPtr.Zero;
            }
        }

        protected virtual void OnDeviceEvent(int eventType, IntPtr eventData)
        {
            // The raw eventData pointer is passed on unchanged to DeviceChange subscribers.
            OnDeviceChange(new BroadcastEventArgs(eventType, eventData));
        }

        /// <summary>
        /// Empty by default, so registration and control-handling errors are dropped unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual void OnException(string message, Exception ex)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "ServiceBaseEx";
        }
    }

    /// <summary>
    /// device broadcast event argument.
    /// </summary>
    public class BroadcastEventArgs : EventArgs
    {
        private int _eventType;
        private IntPtr _eventData;

        public BroadcastEventArgs(int eventType)
            : this(eventType, IntPtr.Zero)
        {

        }

        public BroadcastEventArgs(int eventType, IntPtr data)
        {
            this._eventType = eventType;
            this._eventData = data;
        }
        public int EventType
        {
            get { return _eventType; }
        }

        public IntPtr EventData
        {
            get { return _eventData; }
        }
    }
}
