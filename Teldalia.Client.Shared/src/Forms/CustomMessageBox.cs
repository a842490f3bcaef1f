using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// What a CustomMessageBox shows: text, an optional detail text (shown at once when
    /// ShowDetail is set, else behind a Details button), caption, buttons and icon. A box with a
    /// Key can be asked for (IsShowing) and closed (Hide) by that key. After Timeout seconds
    /// (0: never) the box closes with DefaultResult. A Modeless box returns None at once; with
    /// OwnThread it runs on a thread of its own, so that a caller on any thread can raise it.
    /// </summary>
    public class CustomMessageBoxOptions
    {
        public CustomMessageBoxOptions(IWin32Window owner, string text, bool showDetail, string detail, string caption,
            PageButtonsType buttons, MessageBoxIcon icon, bool topMost, string key, int timeout, CustomDialogResult defaultResult, bool modeless, bool ownThread = false)
        {
            Owner = owner; Text = text; ShowDetail = showDetail; Detail = detail; Caption = caption;
            Buttons = buttons; Icon = icon; TopMost = topMost; Key = key; Timeout = timeout;
            DefaultResult = defaultResult; Modeless = modeless; OwnThread = ownThread;
        }

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public bool ShowDetail { get; set; }
        public string Detail { get; set; }
        public string Caption { get; set; }
        public PageButtonsType Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public bool TopMost { get; set; }
        public string Key { get; set; }
        public int Timeout { get; set; }
        public CustomDialogResult DefaultResult { get; set; }
        public bool Modeless { get; set; }
        public bool OwnThread { get; set; }
    }

    /// <summary>
    /// The clients' message box (see CustomMessageBoxOptions), answering with a
    /// CustomDialogResult: shown through the static Show calls, or made with new, given its
    /// options by LoadOptions and shown with ShowDialog (Result holds the answer).
    /// </summary>
    public class CustomMessageBox : XtraForm
    {
        static readonly Dictionary<string, Form> shownByKey = new Dictionary<string, Form>();

        public static CustomDialogResult Show(string text)
        {
            return Show(null, text, string.Empty, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static CustomDialogResult Show(string text, string caption)
        {
            return Show(null, text, string.Empty, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static CustomDialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, string.Empty, caption, buttons, MessageBoxIcon.None);
        }

        public static CustomDialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, string.Empty, caption, buttons, icon);
        }

        public static CustomDialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, string.Empty, caption, buttons, icon);
        }

        public static CustomDialogResult Show(IWin32Window owner, string text, string detail, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, detail, caption, buttons, icon, 0, CustomDialogResult.None);
        }

        public static CustomDialogResult Show(IWin32Window owner, string text, string detail, string caption, PageButtonsType buttons, MessageBoxIcon icon)
        {
            return Show(new CustomMessageBoxOptions(owner, text, false, detail, caption, buttons, icon, false, string.Empty, 0, CustomDialogResult.None, false));
        }

        public static CustomDialogResult Show(IWin32Window owner, string text, string detail, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int timeout, CustomDialogResult defaultResult)
        {
            return Show(new CustomMessageBoxOptions(owner, text, false, detail, caption, ToPageButtons(buttons), icon, false, string.Empty, timeout, defaultResult, false));
        }

        public static CustomDialogResult Show(CustomMessageBoxOptions options)
        {
            Control ownerControl = options.Owner as Control;
            if (ownerControl != null && ownerControl.InvokeRequired)
                return (CustomDialogResult)ownerControl.Invoke(new Func<CustomMessageBoxOptions, CustomDialogResult>(Show), options);

            if (options.Modeless && options.OwnThread)
            {
                Thread thread = new Thread(delegate() { Application.Run(Register(new CustomMessageBox(options))); });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                return CustomDialogResult.None;
            }

            CustomMessageBox form = Register(new CustomMessageBox(options));
            if (options.Modeless)
            {
                form.Show(options.Owner);
                return CustomDialogResult.None;
            }
            using (form)
            {
                form.ShowDialog(options.Owner);
                return form.Result;
            }
        }

        static CustomMessageBox Register(CustomMessageBox form)
        {
            string key = form.options.Key;
            if (!string.IsNullOrEmpty(key))
            {
                lock (shownByKey) shownByKey[key] = form;
                form.FormClosed += delegate { lock (shownByKey) { Form f; if (shownByKey.TryGetValue(key, out f) && f == form) shownByKey.Remove(key); } };
            }
            return form;
        }

        public static bool IsShowing(string key)
        {
            lock (shownByKey) return shownByKey.ContainsKey(key);
        }

        public static void Hide(string key)
        {
            Form form;
            lock (shownByKey) if (!shownByKey.TryGetValue(key, out form)) return;
            if (form.InvokeRequired) form.BeginInvoke(new MethodInvoker(form.Close));
            else form.Close();
        }

        static PageButtonsType ToPageButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return PageButtonsType.OKCancel;
                case MessageBoxButtons.AbortRetryIgnore: return PageButtonsType.AbortRetryIgnore;
                case MessageBoxButtons.YesNoCancel: return PageButtonsType.YesNoCancel;
                case MessageBoxButtons.YesNo: return PageButtonsType.YesNo;
                case MessageBoxButtons.RetryCancel: return PageButtonsType.RetryCancel;
                default: return PageButtonsType.OK;
            }
        }

        CustomMessageBoxOptions options;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        readonly TextBox txtDetail = new TextBox();
        int remaining;

        public CustomDialogResult Result { get; private set; }

        /// <summary>
        /// Whether the box shows its icon in the task switcher (Alt+Tab) and title bar.
        /// </summary>
        public bool ShowIconInSwitchingWindow { get { return ShowIcon; } set { ShowIcon = value; } }

        public CustomMessageBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowIcon = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            timer.Interval = 1000;
            timer.Tick += timer_Tick;
        }

        CustomMessageBox(CustomMessageBoxOptions options) : this()
        {
            StartPosition = options.Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            LoadOptions(options);
        }

        public void LoadOptions(CustomMessageBoxOptions options)
        {
            this.options = options;
            Result = options.DefaultResult;
            Text = options.Caption ?? string.Empty;
            TopMost = options.TopMost;
            ShowInTaskbar = options.Owner == null;
            Controls.Clear();

            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
            FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true };
            Icon icon = GetIcon(options.Icon);
            if (icon != null) line.Controls.Add(new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            line.Controls.Add(new Label { Text = options.Text ?? string.Empty, AutoSize = true, MaximumSize = new Size(480, 0), Padding = new Padding(6) });
            body.Controls.Add(line);

            if (!string.IsNullOrEmpty(options.Detail))
            {
                txtDetail.Multiline = true; txtDetail.ReadOnly = true; txtDetail.ScrollBars = ScrollBars.Both;
                txtDetail.Size = new Size(480, 140); txtDetail.Text = options.Detail; txtDetail.Visible = options.ShowDetail;
                Button btnDetail = new Button { Text = "Details", AutoSize = true };
                btnDetail.Click += delegate { txtDetail.Visible = !txtDetail.Visible; };
                body.Controls.Add(btnDetail);
                body.Controls.Add(txtDetail);
            }

            PageButtons buttons = new PageButtons { PageButtonsType = options.Buttons, UseKeyStroke = true, Width = 480 };
            buttons.ButtonClick += buttons_ButtonClick;
            body.Controls.Add(buttons);
            Controls.Add(body);

            remaining = options.Timeout;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (remaining > 0) timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (--remaining > 0) return;
            Result = options.DefaultResult;
            Close();
        }

        void buttons_ButtonClick(object sender, ButtonEventArgs e)
        {
            Result = ToResult(e.ClickedButtonType);
            DialogResult = DialogResult.OK;
            Close();
        }

        static CustomDialogResult ToResult(PageButton button)
        {
            switch (button)
            {
                case PageButton.OK: case PageButton.Apply: return CustomDialogResult.OK;
                case PageButton.Yes: return CustomDialogResult.Yes;
                case PageButton.No: return CustomDialogResult.No;
                case PageButton.Abort: return CustomDialogResult.Abort;
                case PageButton.Retry: case PageButton.Reconnect: return CustomDialogResult.Retry;
                case PageButton.Ignore: return CustomDialogResult.Ignore;
                case PageButton.LogOff: return CustomDialogResult.LogOff;
                case PageButton.ReadOnly: return CustomDialogResult.ReadOnly;
                default: return CustomDialogResult.Cancel;
            }
        }

        static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
