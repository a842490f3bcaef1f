/*
 * Creates and closes the wait forms shown during long operations. Create builds the form on the
 * calling thread. AsyncCreate builds it on a background thread that runs its own message loop. The
 * async path records the thread in a shared dictionary before starting it, then blocks the caller
 * on an AutoResetEvent until the thread has built and shown its form. Close finds the form in that
 * dictionary to learn whether the main form was disabled for it. It closes the form on its owning
 * thread, then activates the main form and re-enables it if needed.
 */
namespace Teldalia.Client.Shared.Forms
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Generic;
    using Teldalia.Common.Generic;

    #endregion

    /// <summary>
    /// 加载等待窗体的创建器。
    /// </summary>
    public class WaitingFormCreater
    {
        #region Inner classes

        /// <summary>
        /// Everything the background thread needs to build its form. Thread is the dictionary key
        /// the worker writes its form under, and ContinueEvent is signalled once that form is
        /// stored.
        /// </summary>
        protected class ThreadParam
        {
            public string Caption { get; set; }
            public string Contents { get; set; }
            public string SkinName { get; set; }
            public WaitingFormStyle Style { get; set; }
            public AutoResetEvent ContinueEvent { get; set; }
            public Thread Thread { get; set; }
            public bool Exclusive { get; set; }
        }

        /// <summary>
        /// Dictionary value for one async form. Form stays null until the worker stores it, and
        /// stays null if no form could be built. IsMainFormDisabled tells Close whether to
        /// re-enable the main form.
        /// </summary>
        protected class FormInfo
        {
            public Form Form { get; set; }
            public bool IsMainFormDisabled { get; set; }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// 加载等待窗体的创建器实例。
        /// </summary>
        public WaitingFormCreater()
        { }
        #endregion

        #region Members

        /// <summary>
        /// Shared by all calling and worker threads and keyed by worker thread. Writes happen under
        /// a lock on the dictionary itself. An entry is removed only by Close, which finds it by
        /// its form.
        /// </summary>
        static Dictionary<Thread, FormInfo> dicAsyncForms = new Dictionary<Thread, FormInfo>();

        #endregion

        #region Methods

        /// <summary>
        /// 异步创建并显示等待窗格。注意，当窗体显示完后，会回到调用线程，继续执行接下来的代码。
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form AsyncCreate(WaitingFormStyle style, string contents)
        {
            return AsyncCreate(style, string.Empty, contents, false);
        }

        /// <summary>
        /// 异步创建并显示等待窗格。注意，当窗体显示完后，会回到调用线程，继续执行接下来的代码。
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form AsyncCreate(WaitingFormStyle style, string caption, string contents)
        {
            return AsyncCreate(style, caption, contents, false);
        }

        /// <summary>
        /// 异步创建并显示等待窗格。注意，当窗体显示完后，会回到调用线程，继续执行接下来的代码。
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <param name="isDisableMain">是否禁用主窗体。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form AsyncCreate(WaitingFormStyle style, string caption, string contents, bool isDisableMain)
        {
            // The shorter overloads fill in an empty caption, no disabling of the main form, and
            // no exclusivity.
            return AsyncCreate(style, caption, contents, isDisableMain, false);
        }

        /// <summary>
        /// 异步创建并显示等待窗格。注意，当窗体显示完后，会回到调用线程，继续执行接下来的代码。
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <param name="isDisableMain">是否禁用主窗体。</param>
        /// <param name="exclusive">当前等待窗体是否独占。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form AsyncCreate(WaitingFormStyle style, string caption, string contents, bool isDisableMain, bool exclusive)
        {
            // For an exclusive request, an already visible form of the same style makes this
            // return null before any thread is started.
            if (exclusive && HaveVisibleForm(style))
            {
                return null;
            }

            // The worker copies the caller's cultures so the form is localized the same way. It is
            // a background thread, so an open wait form does not keep the process alive.
            Thread thread = new Thread(ThreadProcedure);
            thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thread.IsBackground = true;

            // 设置主窗体不可用
            FormInfo formInfo = new FormInfo();
            formInfo.IsMainFormDisabled = isDisableMain;
            if (isDisableMain)
            {
                // Disabled on the calling thread before the worker starts. The flag saved in
                // formInfo lets Close undo it.
                EnableMainForm(false);
            }

            // 先添加线程对应的窗体
            lock (dicAsyncForms)
            {
                // The entry must exist before Start, because the worker writes to
                // dicAsyncForms[thread] by key. Without the entry, that write would throw
                // KeyNotFoundException on the worker.
                dicAsyncForms.Add(thread, formInfo);
            }

            // 创建线程的参数
            ThreadParam param = new ThreadParam();
            param.Caption = caption;
            param.Contents = contents;
            param.Style = style;
            // The skin name is read on the calling thread and applied on the worker through
            // SkinManager.SetSkin. This makes the wait form match the application's current skin.
            param.SkinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            param.ContinueEvent = new AutoResetEvent(false);
            param.Thread = thread;
            param.Exclusive = exclusive;
            thread.Start(param);

            // 等待
            param.ContinueEvent.WaitOne();
            Form waitingForm = dicAsyncForms[thread].Form;
            // No form was created, so no Close can enable the main form again; it is enabled here.
            if (waitingForm == null && isDisableMain)
            {
                EnableMainForm(true);
            }
            return waitingForm;
        }

        /// <summary>
        /// 创建并显示等待窗格
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form Create(WaitingFormStyle style, string contents)
        {
            return Create(style, string.Empty, contents);
        }

        /// <summary>
        /// 创建并显示等待窗格
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form Create(WaitingFormStyle style, string caption, string contents)
        {
            return Create(style, caption, contents, false);
        }

        /// <summary>
        /// 创建并显示等待窗格
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <param name="exclusive">当前等待窗体是否独占。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form Create(WaitingFormStyle style, string caption, string contents, bool exclusive)
        {
            return Create(style, caption, contents, exclusive, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// 创建并显示等待窗格
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <param name="exclusive">当前等待窗体是否独占。</param>
        /// <param name="position">窗体起始位置。</param>
        /// <returns>创建的等待窗体实例。</returns>
        public static Form Create(WaitingFormStyle style, string caption, string contents, bool exclusive, FormStartPosition position)
        {
            return CreateCore(style, caption, contents, exclusive, position);
        }

        #region Close

        /// <summary>
        /// 关闭指定的等待窗体
        /// </summary>
        public static void Close(Form form)
        {
            // Delegates to the ref overload, passing a local copy of the reference.
            Close(ref form);
        }

        /// <summary>
        /// 关闭指定的等待窗体
        /// </summary>
        /// <param name="form">等待窗体</param>
        public static void Close(ref Form form)
        {
            // 关闭等待窗体
            if (form == null)
            {
                return;
            }
            Thread thread = null;
            bool isMainFormDisabled = false;
            lock (dicAsyncForms)
            {
                // Linear search by reference. A form made by Create has no entry, so thread stays
                // null and isMainFormDisabled stays false. Such a form is closed without
                // re-enabling the main form.
                foreach (Thread th in dicAsyncForms.Keys)
                {
                    if (dicAsyncForms[th].Form == form)
                    {
                        thread = th;
                        isMainFormDisabled = dicAsyncForms[th].IsMainFormDisabled;
                        break;
                    }
                }
                if (thread != null)
                {
                    dicAsyncForms.Remove(thread);
                }
            }

            if (form != null)
            {
                // An async form belongs to its worker thread, so Close is marshalled there with
                // Invoke. Closing it ends that thread's Application.Run, and ThreadProcedure then
                // disposes the form. A form on this thread is closed and disposed directly.
                if (form.IsHandleCreated && form.InvokeRequired)
                {
                    VoidDelegate inva = new VoidDelegate(form.Close);
                    form.Invoke(inva);
                }
                else
                {
                    form.Close();
                    form.Dispose();
                }
            }

            // 激活主窗体
            Form mainForm = GetMainForm();
            if (mainForm != null)
            {
                if (mainForm.InvokeRequired)
                {
                    VoidDelegate vd = delegate
                    {
                        mainForm.Activate();
                        if (isMainFormDisabled)
                        {
                            mainForm.Enabled = true;
                        }
                    };
                    mainForm.Invoke(vd);

                }
                else
                {
                    mainForm.Activate();
                    if (isMainFormDisabled)
                    {
                        mainForm.Enabled = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取主窗体。
        /// </summary>
        /// <returns>主窗体。</returns>
        protected static Form GetMainForm()
        {
            // Finds the managed form behind the process's main window handle. It yields null when
            // the handle is not a WinForms control of this process or is not a Form.
            return Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle) as Form;
        }

        /// <summary>
        /// 禁用或启用主窗体。
        /// </summary>
        /// <param name="enable">true-启用主窗体，false-禁用主窗体。</param>
        protected static void EnableMainForm(bool enable)
        {
            Form mainForm = GetMainForm();
            if (mainForm == null)
            {
                return;
            }
            mainForm.Enabled = enable;
        }

        /// <summary>
        /// 判断是否已经存在指定样式的可见窗体。
        /// </summary>
        /// <param name="style">窗体样式</param>
        /// <returns>true-存在该类型的可见窗体，false-否则。</returns>
        protected static bool HaveVisibleForm(WaitingFormStyle style)
        {
            // Only the Progress and Circle styles are checked. Any other style counts as having no
            // visible form.
            switch (style)
            {
                case WaitingFormStyle.Progress:
                    return WaitingForm.HaveVisibleForm();
                case WaitingFormStyle.Circle:
                    return CircleLoadingForm.HaveVisibleForm();
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 创建并显示等待窗格的同步调用方式。
        /// </summary>
        /// <param name="style">等待窗格的样式。</param>
        /// <param name="caption">窗格显示的标题。</param>
        /// <param name="contents">窗体显示的文本。</param>
        /// <param name="exclusive">当前等待窗体是否独占。</param>
        /// <param name="position">窗体起始位置。</param>
        /// <returns>创建的等待窗体实例。</returns>
        protected static Form CreateCore(WaitingFormStyle style, string caption, string contents, bool exclusive, FormStartPosition position)
        {
            Form waitingForm = null;
            Form mainForm = GetMainForm();
            // A main form with a created handle is required for placement. Without one, no form is
            // built and null is returned.
            if (mainForm == null || !mainForm.IsHandleCreated)
            {
                return null;
            }

            // Checked again here because the worker thread also comes through CreateCore, and the
            // synchronous Create path reaches it directly.
            if (exclusive && HaveVisibleForm(style))
            {
                return null;
            }

            switch (style)
            {
                case WaitingFormStyle.Progress:
                    // The progress style is shown without buttons or a caption bar, and fades in.
                    WaitingForm progressWaitingForm = new WaitingForm(exclusive);
                    progressWaitingForm.CaptionText = caption;
                    progressWaitingForm.SetTitle(contents);
                    progressWaitingForm.VisibleButtons = false;
                    progressWaitingForm.VisibleCaption = false;
                    progressWaitingForm.UseFadeIn = true;
                    waitingForm = progressWaitingForm;
                    break;
                case WaitingFormStyle.Circle:
                    waitingForm = new CircleLoadingForm(exclusive) { Title = caption, Contents = contents };
                    break;
                default:
                    break;
            }

            if (waitingForm != null)
            {
                if (position == FormStartPosition.CenterParent)
                {
                    // 计算居中坐标
                    int x = mainForm.Bounds.Left + (mainForm.Bounds.Width - waitingForm.Width) / 2;
                    int y = mainForm.Bounds.Top + (mainForm.Bounds.Height - waitingForm.Height) / 2;

                    // Switched to Manual so the computed Location is used rather than recalculated
                    // by WinForms.
                    position = FormStartPosition.Manual;
                    waitingForm.Location = new System.Drawing.Point(x, y);
                }
                waitingForm.StartPosition = position;
                // TopMost keeps the wait form above the other windows while it is shown.
                waitingForm.TopMost = true;
                waitingForm.Show();
            }
            return waitingForm;
        }

        /// <summary>
        /// 线程处理过程
        /// </summary>
        /// <param name="objParam">线程传递的参数对象。</param>
        protected static void ThreadProcedure(object objParam)
        {
            ThreadParam param = objParam as ThreadParam;
            // Applies the skin captured on the calling thread, so it takes effect on this worker
            // before the form is built.
            SkinManager.SetSkin(param.SkinName);
            Form waitingForm = CreateCore(param.Style, param.Caption, param.Contents, param.Exclusive, FormStartPosition.CenterScreen);
            lock (dicAsyncForms)
            {
                // Stored before the event is set, so AsyncCreate reads the finished value after
                // WaitOne.
                dicAsyncForms[param.Thread].Form = waitingForm;
            }
            param.ContinueEvent.Set();
            // Without a main form to place it by there is no form, and no message loop is run:
            // Application.Run with no form runs one that nothing ends.
            if (waitingForm == null)
                return;
            // Runs this thread's message loop until the form closes, normally through Close's
            // Invoke. The form is then disposed on the thread that owns it.
            Application.Run(waitingForm);
            waitingForm.Dispose();
        }
        #endregion
    }
}
