/*
 * Raises user alerts for incoming event instances and watches processor load. EventCall filters
 * each event against the user settings, then triggers any mix of a popup, a beep, a taskbar flash
 * and a wave file. The main popup reuses one form, shown from a worker thread that marshals back
 * to that form's thread, and a delay timer spaces popups apart. A second timer ends the taskbar
 * flash, and a third samples total CPU time into a rolling average that opens, updates or closes a
 * single warning dialog. UserSettings change notifications keep the timer intervals and the CPU
 * watch in step with the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using EventInstance = Teldalia.Common.EventSystem.EventInstance;

namespace Teldalia.Client.PresentationModel.Shared
{
    /// <summary>
    /// Holds the popup, flash and CPU state for one window; Dispose must run to stop the timers and
    /// detach from the UserSettings event.
    /// </summary>
    public class PmodClientOption : IPresentationModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Native call that flashes or stops flashing the taskbar button of the window in Handler.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int16 FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flag value for FlashWindowEx that ends any flashing on the window.
        /// </summary>
        private const UInt32 FLASHW_STOP = 0;
        /// <summary>
        /// Flag value for FlashWindowEx that flashes only the taskbar button.
        /// </summary>
        private const UInt32 FLASHW_TRAY = 2;

        /// <summary>
        /// Field order matters because the struct is marshalled sequentially to the native call;
        /// cbSize must hold the marshalled size, set through Marshal.SizeOf before each call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public UInt16 cbSize;
            public IntPtr hwnd;
            public UInt32 dwFlags;
            public UInt16 uCount;
            public UInt32 dwTimeout;
        }

        #region Fields

        /// <summary>
        /// Popup animation durations in milliseconds, passed to TaskPopupForm.Show; timeToStay is
        /// overwritten from the auto-close setting.
        /// </summary>
        private int timeToShow = 500;
        private int timeToStay = 3000;
        private int timeToHide = 500;

        /// <summary>
        /// Popup look and click behaviour, copied onto each popup when it is shown, so setter
        /// changes apply only to later popups.
        /// </summary>
        private Image backgroundBitmap;
        private Image closeBitmap;

        private bool reShowOnMouseOver;
        private bool keepVisibleOnMousOver;
        private bool closeClickable = true;
        private bool titleClickable;
        private bool contentClickable;

        private Device device;

        /// <summary>
        /// Event and device for the next shared popup; ShowTaskForm sets them just before starting
        /// the thread that reads them.
        /// </summary>
        private EventInstance eventInstance;
        private BRANELORConnection BranelorConnect;
        /// <summary>
        /// Popups from ShowTaskFormRelay that are still visible, oldest first; each one removes
        /// itself through taskPopupForm_HideForm.
        /// </summary>
        private List<TaskPopupForm> TaskPopupFormList = new List<TaskPopupForm>();
        /// <summary>
        /// Single popup reused by every ShowTaskForm call, created once in the constructor and
        /// disposed in Dispose.
        /// </summary>
        private TaskPopupForm taskPopupForm = null;

        /// <summary>
        /// Window handle whose taskbar button is flashed.
        /// </summary>
        private IntPtr Handler;

        /// <summary>
        /// While this timer runs, ShowTaskForm ignores new requests, so at most one shared popup
        /// opens per interval.
        /// </summary>
        System.Windows.Forms.Timer TaskFormdelayTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Runs once per flash; its tick stops the flash started by TaskbarBlink.
        /// </summary>
        System.Windows.Forms.Timer TaskbarBlinkTimer = new System.Windows.Forms.Timer();

        public Size ClientSize = new Size();

        /// <summary>
        /// Samples total processor time every cpuTimer tick; cpuList keeps at most the last 100
        /// samples for the average.
        /// </summary>
        private PerformanceCounter cpuValue = new PerformanceCounter();
        private System.Windows.Forms.Timer cpuTimer = new System.Windows.Forms.Timer();
        private List<Int32> cpuList = new List<int>();
        /// <summary>
        /// Set from the warning dialog's never-ask choice to stop new CPU warnings until the CPU
        /// setting is toggled.
        /// </summary>
        private bool cpuNeverAskMe = false;
        private ErrorForm errorForm = null;

        /// <summary>
        /// Times of the last flash and beep, for the one-second throttles in TaskbarBlink and Beep.
        /// </summary>
        private DateTime beforeTaskbarDateTime = DateTime.MinValue;
        private DateTime beforeBeepDateTime = DateTime.MinValue;

        /// <summary>
        /// Last event forwarded through OpenAlarmDetail, so a repeat request for the same instance
        /// is dropped.
        /// </summary>
        private EventInstance preEventinstance;

        /// <summary>
        /// Working area last used by the shared popup, reused by ShowTaskFormRelay when it is given
        /// an area.
        /// </summary>
        private Rectangle workAreaRectangle = new Rectangle();

        /// <summary>
        /// Fonts shared by every showing of the reused popup, disposed in Dispose.
        /// </summary>
        private Font popupTitleFont = new Font("Tahoma", 11, FontStyle.Bold);
        private Font popupContentFont = new Font("Tahoma", 9, FontStyle.Bold);

        public PmodClientOption(BRANELORConnection branelorConnect, IntPtr handler)
        {            
            Handler = handler;
            BranelorConnect = branelorConnect;
            taskPopupForm = new TaskPopupForm(BranelorConnect);

            BackgroundBitmap = Teldalia.SharedResources.SharedResources.DisplayControl_TaskPopupAlarm;
            closeBitmap = Teldalia.SharedResources.SharedResources.Etc_CloseWindow;
            // An auto-close setting of 0 falls back to 3 seconds; a setting of 5 gives a 5000 ms
            // interval.
            if (branelorConnect.Data.UserSettings.AutoCloseSecondOption == 0)
            {
                TaskFormdelayTimer.Interval = 3 * 1000;
            }
            else
            {
                TaskFormdelayTimer.Interval = 1000 * branelorConnect.Data.UserSettings.AutoCloseSecondOption;
            }
            // The popup stays visible exactly as long as the delay timer blocks the next popup.
            timeToStay = TaskFormdelayTimer.Interval;
            TaskFormdelayTimer.Tick += new EventHandler(TaskFormdelayTimer_Tick);

            TaskbarBlinkTimer.Interval = 5500;
            TaskbarBlinkTimer.Tick += new EventHandler(TaskbarBlinkTimer_Tick);

            cpuTimer.Interval = 5000;
            cpuTimer.Tick += new EventHandler(cpuTimer_Tick);
            cpuValue.CategoryName = "Processor";
            cpuValue.CounterName = "% Processor Time";
            cpuValue.InstanceName = "_Total";

            // CPU sampling runs only while the CPU warning setting is on;
            // UserSettings_PropertyChanged starts and stops it later.
            if (branelorConnect.Data.UserSettings.ShowCPUWarning)
            {
                cpuTimer.Start();
            }

            // Detached again in Dispose; until then this object stays reachable from the settings
            // object.
            branelorConnect.Data.UserSettings.PropertyChanged += new PropertyChangedEventHandler(UserSettings_PropertyChanged);
        }
        #endregion;

        #region Properties
        public Image BackgroundBitmap
        {
            set { backgroundBitmap = value; }
        }

        public Image CloseBitmap
        {
            set { closeBitmap = value; }
        }

        public int TimeToShow
        {
            set { timeToShow = value; }
        }

        public int TimeToStay
        {
            set { timeToStay = value; }
        }

        public int TimeToHide
        {
            set { timeToHide = value; }
        }

        public bool ReShowOnMouseOver
        {
            set { reShowOnMouseOver = value; }
        }

        public bool KeepVisibleOnMousOver
        {
            set { keepVisibleOnMousOver = value; }
        }      

        public bool CloseClickable
        {
            set { closeClickable = value; }
        }

        public bool TitleClickable
        {
            set { titleClickable = value; }
        }

        public bool ContentClickable
        {
            set { contentClickable = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Stops all timers first so no tick fires into disposed objects, then releases the
        /// counter, the shared popup and its fonts.
        /// </summary>
        public void Dispose()
        {
            cpuTimer.Stop();
            TaskFormdelayTimer.Stop();
            TaskbarBlinkTimer.Stop();

            // The settings handler can only be detached while the connection still holds its data.
            if (BranelorConnect.Data != null)
            {
                BranelorConnect.Data.UserSettings.PropertyChanged -= new PropertyChangedEventHandler(UserSettings_PropertyChanged);
            }
            cpuValue.Dispose();

            taskPopupForm.Dispose();
            popupTitleFont.Dispose();
            popupContentFont.Dispose();
        }

        /// <summary>
        /// The areaRectangle argument has no effect here; the popup always uses the working area
        /// found in TaskFormThread.
        /// </summary>
        public void ShowTaskForm(EventInstance eventInstance,Device device,Rectangle? areaRectangle)
        {
            // Request dropped while the previous popup's delay is still running, or until
            // CloseClick or a settings change stops the timer.
            if (TaskFormdelayTimer.Enabled)
            {
                return;
            }

            this.device = device;
            this.eventInstance = eventInstance;
            TaskFormdelayTimer.Start();
            // The popup is configured and shown from a worker thread that hands the work to the
            // form's own thread through Invoke.
            Thread thread = new Thread(new ThreadStart(TaskFormThread));
            thread.Start();
        }

        /// <summary>
        /// Builds a new popup on each call, so several can be on screen at once, stacked upward
        /// from the bottom of the working area.
        /// </summary>
        public void ShowTaskFormRelay(EventInstance eventInstance, Device device, Rectangle? areaRectangle)
        {
            TaskPopupForm taskPopupForm = new TaskPopupForm(BranelorConnect);

            if (backgroundBitmap != null)
            {
                taskPopupForm.SetBackgroundBitmap(backgroundBitmap, Color.FromArgb(255, 0, 255));
            }

            if (closeBitmap != null)
            {
                taskPopupForm.SetCloseBitmap(closeBitmap, Color.Transparent, new Point(127, 8));
            }

            taskPopupForm.ReShowOnMouseOver = reShowOnMouseOver;
            taskPopupForm.KeepVisibleOnMousOver = keepVisibleOnMousOver;

            taskPopupForm.CloseClickable = closeClickable;
            taskPopupForm.TitleClickable = titleClickable;
            taskPopupForm.ContentClickable = contentClickable;
            taskPopupForm.TitleRectangle = new Rectangle(12, 3, 200, 25);
            taskPopupForm.ContentRectangle = new Rectangle(8, 31, 200, 48);

            taskPopupForm.NormalTitleFont = new Font("Tahoma", 11, FontStyle.Bold);
            taskPopupForm.NormalContentFont = new Font("Tahoma", 9, FontStyle.Bold);

            taskPopupForm.HideForm += new EventHandler(taskPopupForm_HideForm);
            taskPopupForm.TitleClick += new EventHandler(TitleClick);
            taskPopupForm.ContentClick += new EventHandler(ContentClick);
            taskPopupForm.CloseClick += new EventHandler(CloseClick);

            // With no area given, each visible popup lowers the area by one bitmap height: a
            // 1040-pixel area with two popups of 100 pixels leaves 840.
            if (areaRectangle == null)
            {
                Rectangle workRectangle = new Rectangle();
                // The working area is looked up for an empty rectangle at the origin.
                workRectangle = Screen.GetWorkingArea(workRectangle);

                if (TaskPopupFormList.Count > 0 && backgroundBitmap != null)
                {
                    int bmpHeight = backgroundBitmap.Height;
                    workRectangle.Height = workRectangle.Height - (TaskPopupFormList.Count * bmpHeight);

                    // When too many popups are stacked for the screen, the area shrinks to one
                    // bitmap height rather than below zero.
                    if (workRectangle.Height < 0)
                    {
                        workRectangle.Height = bmpHeight;
                    }
                }

                // Only popups placed in the stack are tracked; those shown in the given area are
                // not added to the list.
                TaskPopupFormList.Add(taskPopupForm);
                taskPopupForm.Show(eventInstance, device, timeToShow, timeToStay, timeToHide, workRectangle);
            }
            else
            {
                taskPopupForm.Show(eventInstance, device, timeToShow, timeToStay, timeToHide, this.workAreaRectangle);
            }
        }

        /// <summary>
        /// Hides the most recently stacked popup; its HideForm event then removes it from the list.
        /// </summary>
        public void HideForm()
        {
            if (TaskPopupFormList.Count == 0)
            {
                return;
            }
            TaskPopupFormList[TaskPopupFormList.Count - 1].Hide();
        }

        /// <summary>
        /// The list is cleared after the loop, whatever the popups' own HideForm handlers have
        /// already removed.
        /// </summary>
        public void AllHideForm()
        {
            foreach (TaskPopupForm TaskPopupForm in TaskPopupFormList)
            {
                TaskPopupForm.Hide();
            }
            TaskPopupFormList.Clear();
        }

        public void TaskbarBlink()
        {
            try
            {
                // A flash already in progress is left running until its timer stops it.
                if (TaskbarBlinkTimer.Enabled)
                    return;

                // A second request within one second of the last is ignored.
                if ((DateTime.Now - beforeTaskbarDateTime).TotalSeconds < 1.0)
                {
                    return;
                }

                beforeTaskbarDateTime = DateTime.Now;

                FLASHWINFO fInfo = new FLASHWINFO();

                fInfo.cbSize = Convert.ToUInt16(Marshal.SizeOf(fInfo));
                fInfo.hwnd = Handler;
                fInfo.dwFlags = FLASHW_TRAY;
                // Flash count at its maximum, so the flash lasts until TaskbarBlinkTimer_Tick
                // sends the stop flag 5.5 seconds later.
                fInfo.uCount = UInt16.MaxValue;
                fInfo.dwTimeout = 0;

                FlashWindowEx(ref fInfo);

                TaskbarBlinkTimer.Start();
            }
            catch (Exception ex)
            {
                // Failures are logged, not thrown, so one failed flash does not break the rest of
                // EventCall.
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void Beep()
        {
            // Beeps closer than one second apart are dropped, so a burst of events gives one tone.
            if ((DateTime.Now - beforeBeepDateTime).TotalSeconds < 1.0)
            {
                return;
            }

            beforeBeepDateTime = DateTime.Now;

            // Tone of 512 Hz for 500 ms through the kernel32 Beep call below, which takes
            // precedence over this parameterless overload.
            Beep(512, 500);
        }

        [DllImport("KERNEL32.DLL")]
        public static extern bool Beep(int freq, int dur);
        #endregion

        /// <summary>
        /// Drops a stacked popup from the list once it hides, which keeps the height offset in
        /// ShowTaskFormRelay correct.
        /// </summary>
        private void taskPopupForm_HideForm(object sender, EventArgs e)
        {
            TaskPopupForm taskForm = sender as TaskPopupForm;
            if (taskForm != null)
            {
                TaskPopupFormList.Remove(taskForm);
            }
        }

        /// <summary>
        /// Closing a popup ends the delay, so the next ShowTaskForm call can show a popup straight
        /// away.
        /// </summary>
        private void CloseClick(object obj,EventArgs ea)
        {
            if (TaskFormdelayTimer.Enabled)
            {
                TaskFormdelayTimer.Stop();
            }
        }

        private void TitleClick(object obj, EventArgs ea)
        {
        }

        private void ContentClick(object obj,EventArgs ea)
        {
        }

        /// <summary>
        /// One tick ends the delay; the timer does not repeat.
        /// </summary>
        private void TaskFormdelayTimer_Tick(object sender, EventArgs e)
        {
            this.TaskFormdelayTimer.Stop();
        }

        /// <summary>
        /// Stops the timer first so it acts once, then clears the flash on the same window handle.
        /// </summary>
        private void TaskbarBlinkTimer_Tick(object sender, EventArgs e)
        {   
            TaskbarBlinkTimer.Stop();

            FLASHWINFO fInfo = new FLASHWINFO();

            fInfo.cbSize = Convert.ToUInt16(Marshal.SizeOf(fInfo));
            fInfo.hwnd = Handler;
            fInfo.dwFlags = FLASHW_STOP;
            fInfo.uCount = UInt16.MaxValue;
            fInfo.dwTimeout = 0;

            FlashWindowEx(ref fInfo);
        }

        private void cpuTimer_Tick(object sender, EventArgs e)
        {
            // The sample is rounded to a whole percentage; the first reading of a new counter is
            // 0, which lowers the early average.
            int currentValue = Convert.ToInt16(cpuValue.NextValue());

            cpuList.Add(currentValue);
            // Keeps a rolling window of 100 samples, about 500 seconds at the 5-second interval.
            if (cpuList.Count > 100)
            {
                cpuList.RemoveAt(0);
            }

            double sumValue = 0;
            for (int i = 0; i < cpuList.Count; i++)
            {
                sumValue += cpuList[i];
            }

            // Average of the window: samples 80, 90 and 70 give 80.00, which warns when
            // CpuThreshold is 75.
            if (cpuList.Count > 0)
                sumValue = sumValue / cpuList.Count;

            if (BranelorConnect.Data == null)
                return;

            if (BranelorConnect.Data.UserSettings.CpuThreshold < sumValue)
            {
                string letter = Properties.Resources.WarningCPU;
                // The "00.00" format pads to two whole digits, so 5.5 prints as 05.50.
                letter += string.Format(Properties.Resources.WarningAvgCPU, sumValue.ToString("00.00"));
                letter += string.Format(Properties.Resources.WarningCPUEvnetTime, DateTime.Now);

                if (cpuNeverAskMe == false)
                {
                    // Only one warning dialog exists at a time; later breaches update its text
                    // instead of opening another.
                    if (errorForm == null)
                    {
                        errorForm = new ErrorForm(Properties.Resources.WarningCPUTitle, letter, true);
                        errorForm.NeverAskMeEvent += new EventHandler(errorForm_NeverAskMeEvent);
                        // Disposal clears the field, so the next breach after the dialog closes
                        // creates a new one.
                        errorForm.Disposed += new EventHandler(errorForm_Disposed);

                        errorForm.StartPosition = FormStartPosition.CenterScreen;
                        errorForm.TopMost = true;
                        errorForm.Show();
                    }
                    else
                    {
                        errorForm.SetMessage(letter);
                    }
                }
            }
            else
            {
                // Once the average drops back to the threshold or below, an open warning closes
                // itself.
                if (errorForm != null)
                {
                    errorForm.Close();
                }
            }
        }

        private void errorForm_Disposed(object sender, EventArgs e)
        {
            errorForm = null;
        }

        private void errorForm_NeverAskMeEvent(object sender, EventArgs e)
        {
            // The dialog passes its never-ask flag as the sender.
            cpuNeverAskMe = (bool)sender;
        }

        #region Event Call
        /// <summary>
        /// Each filter returns early, so an event goes on only if it passes every enabled filter;
        /// the alerts that follow run independently.
        /// </summary>
        public void EventCall(EventInstance eventInstance)
        {
            if (eventInstance.EventLog == null)
                return;

            if (BranelorConnect.Data == null)
                return;

            // With this option at 1, only events from devices in the permitted list pass, and an
            // empty list blocks every event.
            if (BranelorConnect.Data.UserSettings.AllPermittedDeviceOption == 1)
            {
                if (BranelorConnect.Data.UserSettings.PermittedDevices == string.Empty)
                    return;

                List<Device> permittedDevices = BranelorConnect.Data.UserSettings.GetPermittedDevices();

                Boolean found = false;
                foreach (var device in permittedDevices)
                {
                    if (device.DeviceID == eventInstance.DeviceID)
                    {
                        found = true;
                    }
                }

                if (found == false)
                {
                    return;
                }
            }

            // Events that are not alarms pass only when the non-alarm option is on.
            if (BranelorConnect.Data.UserSettings.NonAlarmEventOption == false && eventInstance.IsAlarmEvent == false)
            {
                return;
            }

            if (BranelorConnect.Data.UserSettings.PopupAlarmFilterEnableOption)
            {
                // The filter is a comma-separated list of event type numbers: with "3,,7" an event
                // of type 7 passes, and the empty entry is skipped.
                string[] SplitPopupFilterOption = BranelorConnect.Data.UserSettings.PopupAlarmFilterOption.Split(',');
                bool pass = false;
                foreach (string filter in SplitPopupFilterOption)
                {
                    int nID = System.Convert.ToInt32(eventInstance.EventType);
                    if (filter != string.Empty && System.Convert.ToInt32(filter) == nID)
                    {
                        pass = true;
                        break;
                    }
                }

                if (!pass)
                    return;
            }

            // The popup needs the event's device; without one only the sound and flash alerts can
            // fire.
            if (BranelorConnect.Data.UserSettings.TaskbarAlarmOption && eventInstance.Device != null)
            {
                ShowTaskForm(eventInstance, eventInstance.Device, null);
            }

            if (BranelorConnect.Data.UserSettings.PlayBeepOption)
            {
                this.Beep();
            }

            if (BranelorConnect.Data.UserSettings.TaskbarBlinkOption)
            {
                TaskbarBlink();
            }

            if (BranelorConnect.Data.UserSettings.PlayWaveOption)
            {
                SharedFile file = BranelorConnect.Data.FindEntityByID<SharedFile>(BranelorConnect.Data.UserSettings.PlayWaveSharedFileID);
                // The wave plays only if the shared file is known, still valid and present on
                // disk.
                if (file!=null && !file.IsInvalid && File.Exists(file.LocalPath))
                {
                    try
                    {
                        SoundPlayer simpleSound = new SoundPlayer();
                        simpleSound.SoundLocation = file.LocalPath;
                        simpleSound.Play();
                        simpleSound.Dispose();
                        simpleSound = null;
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(string.Format("Can't play sound : {0}", file.LocalPath));
                        LogWriter.WriteLogEntry(ex);

                        // A file that fails to play is marked invalid, so later events skip it
                        // through the IsInvalid check.
                        BranelorConnect.Data.InvalidateSharedFile(file);
                    }
                }
            }
        }
        #endregion

        #region PmodEvent
        /// <summary>
        /// Raised with the event instance as sender rather than this object.
        /// </summary>
        public event EventHandler OpenAlarmDetail;

        private void OnOpenAlarmDetail(EventInstance eventInstance)
        {
            if (this.OpenAlarmDetail == null)
                return;

            this.OpenAlarmDetail(eventInstance, EventArgs.Empty);
        }

        private void taskPopupForm_OpenAlarmDetail(object sender, EventArgs e)
        {
            if (sender is EventInstance)
            {
                // The same instance twice in a row is forwarded only once.
                if (preEventinstance != (sender as EventInstance))
                {
                    preEventinstance = sender as EventInstance;                    
                    OnOpenAlarmDetail(sender as EventInstance);
                }
            }
        }
        #endregion

        #region IPresentationModel Members       
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var temp = PropertyChanged;
            if (temp != null)
            {
                temp(sender, e);
            }
        }
        #endregion

        #region Delegate Event

        /// <summary>
        /// Runs on every settings change, so each branch acts only when its setting differs from
        /// the current timer state.
        /// </summary>
        private void UserSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new non-zero auto-close value resets the interval and stay time and ends any
            // running delay; a value of 0 leaves the last interval in place.
            if (TaskFormdelayTimer.Interval != BranelorConnect.Data.UserSettings.AutoCloseSecondOption * 1000
                && BranelorConnect.Data.UserSettings.AutoCloseSecondOption != 0)
            {
                TaskFormdelayTimer.Interval = 1000 * BranelorConnect.Data.UserSettings.AutoCloseSecondOption;
                timeToStay = TaskFormdelayTimer.Interval;

                TaskFormdelayTimer.Stop();
            }
            if (cpuTimer.Enabled != BranelorConnect.Data.UserSettings.ShowCPUWarning)
            {
                if (BranelorConnect.Data.UserSettings.ShowCPUWarning == false)
                {
                    cpuTimer.Stop();
                }
                else if (cpuTimer.Enabled == false)
                {
                    cpuTimer.Start();
                }
                // Switching the CPU warning off or on clears the never-ask choice, so warnings can
                // appear again.
                cpuNeverAskMe = false;
            }
        }
        #endregion

        #region Thread method
        private void TaskFormThread()
        {
            // The popup is shown only in the InvokeRequired branch, through Invoke on the form's
            // thread.
            if (taskPopupForm.InvokeRequired)
            {
                TaskPopupForm form = taskPopupForm;

                MethodInvoker method = delegate
                {
                    if (backgroundBitmap != null)
                    {
                        taskPopupForm.SetBackgroundBitmap(backgroundBitmap, Color.FromArgb(255, 0, 255));
                    }

                    if (closeBitmap != null)
                    {
                        taskPopupForm.SetCloseBitmap(closeBitmap, Color.Transparent, new Point(0, 8));
                    }

                    taskPopupForm.ReShowOnMouseOver = reShowOnMouseOver;
                    taskPopupForm.KeepVisibleOnMousOver = keepVisibleOnMousOver;

                    taskPopupForm.CloseClickable = closeClickable;
                    taskPopupForm.TitleClickable = titleClickable;
                    taskPopupForm.ContentClickable = contentClickable;
                    taskPopupForm.TitleRectangle = new Rectangle(12, 3, 200, 40);
                    taskPopupForm.ContentRectangle = new Rectangle(8, 31, 200, 48);

                    taskPopupForm.NormalTitleFont = popupTitleFont;
                    taskPopupForm.NormalContentFont = popupContentFont;

                    // Handlers are removed before they are added again, so the reused form never
                    // holds duplicate subscriptions across showings.
                    taskPopupForm.HideForm -= new EventHandler(taskPopupForm_HideForm);
                    taskPopupForm.TitleClick -= new EventHandler(TitleClick);
                    taskPopupForm.ContentClick -= new EventHandler(ContentClick);
                    taskPopupForm.CloseClick -= new EventHandler(CloseClick);
                    taskPopupForm.OpenAlarmDetail -= new EventHandler(taskPopupForm_OpenAlarmDetail);

                    taskPopupForm.HideForm += new EventHandler(taskPopupForm_HideForm);
                    taskPopupForm.TitleClick += new EventHandler(TitleClick);
                    taskPopupForm.ContentClick += new EventHandler(ContentClick);
                    taskPopupForm.CloseClick += new EventHandler(CloseClick);

                    taskPopupForm.OpenAlarmDetail += new EventHandler(taskPopupForm_OpenAlarmDetail);
                    
                    // Finds the working area for the screen holding the previous area and stores
                    // it for ShowTaskFormRelay to reuse.
                    workAreaRectangle = Screen.GetWorkingArea(workAreaRectangle);
                    taskPopupForm.Show(eventInstance, device, timeToShow, timeToStay, timeToHide, workAreaRectangle);
                };

                form.Invoke(method);
            }
        }
        #endregion
    }
}
