using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Borderless "please wait" box: a caption, a title line, a running progress bar and, when
    /// VisibleButtons is set, a row of ButtonsType buttons. A button click raises ButtonClicked,
    /// sets DialogResult (DefaultResult for Cancel) and closes the box, unless a handler cleared
    /// CloseForm. With UseFadeIn the box
    /// fades in when shown. An exclusive box counts for HaveVisibleForm while it is visible.
    /// </summary>
    public class WaitingForm : Form
    {
        public delegate void ButtonClickedEventHandler(object sender, ButtonClickedEventArgs e);

        /// <summary>
        /// The button clicked; CloseForm (set at first) tells whether the box closes after the click.
        /// </summary>
        public class ButtonClickedEventArgs : ButtonEventArgs
        {
            public ButtonClickedEventArgs(ButtonEventArgs e) : base(e.ClickedButtonType, e.Button)
            {
                CloseForm = true;
            }

            public bool CloseForm { get; set; }
        }

        static readonly List<WaitingForm> exclusiveForms = new List<WaitingForm>();

        readonly Label lblCaption = new Label();
        readonly Label lblTitle = new Label();
        readonly ProgressBar progressBar = new ProgressBar();
        readonly PageButtons pageButtons = new PageButtons();
        readonly Timer fadeTimer = new Timer();
        readonly Timer periodTimer = new Timer();
        readonly bool exclusive;

        public event ButtonClickedEventHandler ButtonClicked;

        public WaitingForm() : this(false) { }

        public WaitingForm(bool exclusive)
        {
            this.exclusive = exclusive;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);
            DefaultResult = DialogResult.Cancel;

            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 24;
            lblCaption.Font = new Font(Font, FontStyle.Bold);
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 36;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            progressBar.Dock = DockStyle.Top;
            progressBar.Height = 18;
            progressBar.Style = ProgressBarStyle.Marquee;
            pageButtons.Dock = DockStyle.Bottom;
            pageButtons.PageButtonsType = PageButtonsType.Cancel;
            pageButtons.ButtonClick += pageButtons_ButtonClick;
            Controls.Add(pageButtons);
            Controls.Add(progressBar);
            Controls.Add(lblTitle);
            Controls.Add(lblCaption);
            VisibleButtons = false;

            fadeTimer.Interval = 30;
            fadeTimer.Tick += fadeTimer_Tick;
            periodTimer.Tick += periodTimer_Tick;
        }

        public string CaptionText { get { return lblCaption.Text; } set { lblCaption.Text = value; } }
        public bool VisibleCaption { get { return lblCaption.Visible; } set { lblCaption.Visible = value; } }
        public bool VisibleButtons { get { return pageButtons.Visible; } set { pageButtons.Visible = value; } }
        public PageButtonsType ButtonsType { get { return pageButtons.PageButtonsType; } set { pageButtons.PageButtonsType = value; } }
        public DialogResult DefaultResult { get; set; }
        public bool UseFadeIn { get; set; }
        /// <summary>
        /// Seconds the box waits once shown before it gives up as its Cancel button does (0 waits
        /// without end).
        /// </summary>
        public int WaitingPeriod { get; set; }
        /// <summary>
        /// The text of the title line under the caption, as SetTitle writes it.
        /// </summary>
        public string ContentsText { get { return lblTitle.Text; } set { lblTitle.Text = value; } }

        public void SetTitle(string title)
        {
            lblTitle.Text = title;
        }

        /// <summary>
        /// Shows the box modeless over the middle of the given control.
        /// </summary>
        public void ShowToCenter(Control parent)
        {
            StartPosition = FormStartPosition.Manual;
            Rectangle r = parent.RectangleToScreen(parent.ClientRectangle);
            Location = new Point(r.Left + (r.Width - Width) / 2, r.Top + (r.Height - Height) / 2);
            Show(parent.FindForm());
        }

        /// <summary>
        /// Shows the box modeless with its corner at the given point of the control.
        /// </summary>
        public void ShowtoManualPosition(Control parent, Point position)
        {
            StartPosition = FormStartPosition.Manual;
            Location = parent.PointToScreen(position);
            Show(parent.FindForm());
        }

        public static bool HaveVisibleForm()
        {
            lock (exclusiveForms)
                return exclusiveForms.Exists(f => f.Visible);
        }

        protected override void OnShown(EventArgs e)
        {
            if (exclusive) lock (exclusiveForms) exclusiveForms.Add(this);
            if (UseFadeIn) { Opacity = 0; fadeTimer.Start(); }
            if (WaitingPeriod > 0) { periodTimer.Interval = WaitingPeriod * 1000; periodTimer.Start(); }
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            fadeTimer.Stop();
            periodTimer.Stop();
            lock (exclusiveForms) exclusiveForms.Remove(this);
            base.OnFormClosed(e);
        }

        void fadeTimer_Tick(object sender, EventArgs e)
        {
            if (Opacity >= 1) { fadeTimer.Stop(); return; }
            Opacity = Math.Min(1, Opacity + 0.1);
        }

        void periodTimer_Tick(object sender, EventArgs e)
        {
            periodTimer.Stop();
            pageButtons_ButtonClick(this, new ButtonEventArgs(PageButton.Cancel, null));
        }

        void pageButtons_ButtonClick(object sender, ButtonEventArgs e)
        {
            ButtonClickedEventArgs args = new ButtonClickedEventArgs(e);
            if (ButtonClicked != null) ButtonClicked(this, args);
            if (!args.CloseForm) return;
            DialogResult = e.ClickedButtonType == PageButton.Cancel ? DefaultResult
                : e.ClickedButtonType == PageButton.OK || e.ClickedButtonType == PageButton.Yes ? DialogResult.OK : DialogResult.No;
            Close();
        }
    }
}
