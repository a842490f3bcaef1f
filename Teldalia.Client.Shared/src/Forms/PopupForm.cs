/*
 * Hosts a page control in a scrollable dialog that can close itself. LoadConfigPage docks the page
 * in the scroll area and grows the window to fit it. The overload with a second count first starts
 * a one-second timer that advances a progress bar and closes the form with OK once the count is
 * passed. Escape closes with Cancel, and every close goes through FormClosing, which cancels it
 * when Validate fails and otherwise stops the timer. OnLoad shrinks the window to the screen's
 * working area with scrolling, and SetBoundsCore sizes an auto-sized window to the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.Interfaces;
using DevExpress.XtraEditors;


#pragma warning disable 1591

namespace Teldalia.Client.Shared.Forms
{
    public class PopupForm : CustomXtraForm, IPopupForm
    {
        /// <summary>
        /// Only decides whether disposing the page closes the form; the countdown is controlled
        /// separately through AutoCloseSecond.
        /// </summary>
        private bool autoClose = true;
        /// <summary>
        /// Countdown length in seconds, where zero skips the timer; it only takes effect once the
        /// two-argument LoadConfigPage starts the timer.
        /// </summary>
        private int AutoCloseSecond = 1;
        /// <summary>
        /// Created here rather than through components, so Dispose releases it explicitly.
        /// </summary>
        private System.Windows.Forms.Timer AutoCloseTimer = new System.Windows.Forms.Timer();
        private object dialogValue;
        private System.Windows.Forms.Control childPage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_panelAutoCloseStatus;
        private TeldaliaProgressBar m_progressBar;
        private XtraScrollableControl xtraScrollableControl1;

        public PopupForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Number of ticks counted so far; it runs from 0 past AutoCloseSecond before the form
        /// closes.
        /// </summary>
        private int autoCloseCountCheck = 0;

        public event EventHandler CloseFinished;
        private void OnCloseFinished() {
            if (CloseFinished == null) return;
            CloseFinished(this, EventArgs.Empty);
        }

        #region public properties

        public bool AutoClose {
            get { return autoClose; }
            set { autoClose = value; }
        }

        /// <summary>
        /// Get/Set dialog result as a single object.
        /// Ej Selected Entity object from a list of entities.
        /// </summary>
        public object DialogValue {
            get { return dialogValue; }
            set { dialogValue = value; }
        }

        public bool ShowAutoCloseStatus {
            // Write-only: shows or hides the status panel without starting or stopping the
            // countdown.
            set { m_panelAutoCloseStatus.Visible = value; }
        }

        public Control ChildPage {
            get { return childPage; }
        }

        #endregion

        #region initialize

        private void InitializeAutoClose() {
            if (AutoCloseSecond == 0)
                return;
            m_panelAutoCloseStatus.Visible = true;
            m_progressBar.PositionMax = AutoCloseSecond;

            AutoCloseTimer.Interval = 1000;
            AutoCloseTimer.Tick += new EventHandler(OnTimer);
            AutoCloseTimer.Start();
        }

        #endregion

        #region public methods
        /// <summary>
        /// Escape key closes the form.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Escape marks the result Cancel before closing, and returning true stops further key
            // processing; the close still passes through the FormClosing validation.
            switch (keyData) {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Clamps the form to the working area and gives the scroll area a minimum equal to the
            // old client size on each clamped axis. For example, a 1000-wide form on an 800-wide
            // area becomes 800 wide, scrolls horizontally, and grows by the horizontal scrollbar
            // height so the page keeps its height.
            Rectangle workingArea = Screen.GetWorkingArea(this);
            Size virtualSize = Size.Empty;
            Size formSize = this.Size;

            if (workingArea.Width < formSize.Width)
            {
                virtualSize.Width = this.ClientSize.Width;
                formSize.Width = workingArea.Width;
                formSize.Height += SystemInformation.HorizontalScrollBarHeight;
            }

            // Tests the unmodified Size height, so the scrollbar height added above does not
            // count; the vertical scrollbar width is added only when the width was not already
            // clamped.
            if (workingArea.Height < this.Size.Height)
            {
                virtualSize.Height = this.ClientSize.Height;
                formSize.Height = workingArea.Height;
                if (virtualSize.Width <= 0)
                    formSize.Width += SystemInformation.VerticalScrollBarWidth;
            }

            // An empty size on an axis sets no minimum there, so only clamped axes scroll.
            this.xtraScrollableControl1.AutoScrollMinSize = virtualSize;
            this.Size = formSize;
        }

        // With AutoSize, Mono sizes the form to what its children's bounds ask (no bounds specified),
        // nothing for the page docked to fill it, so the form shrank to 1x1: it takes the size that
        // shows the page beside the rest of the form (the status panel) instead.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (AutoSize && specified == BoundsSpecified.None && childPage != null)
            {
                // ClientSize minus the scroll area's size is the room the status panel takes: with
                // the designer sizes 193x141 and 193x123, this adds 0x18 to the page size.
                Size size = SizeFromClientSize(childPage.Size + (ClientSize - xtraScrollableControl1.Size));
                width = size.Width;
                height = size.Height;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        public void LoadConfigPage(Control page) {
            Size newSize;

            // The client area only grows to fit the page, never shrinks; for example, a 193x141
            // client with a 300x100 page becomes 300x141.
            newSize = new Size(this.ClientSize.Width, this.ClientSize.Height);
            if (newSize.Width < page.Width) {
                newSize.Width = page.Width;
            }
            if (newSize.Height < page.Height) {
                // The status panel height is added only if the timer is already running, which is
                // why the two-argument overload starts the timer before calling here.
                if (AutoCloseTimer.Enabled)
                    newSize.Height = page.Height + m_panelAutoCloseStatus.Height;
                else newSize.Height = page.Height;
            }

            this.ClientSize = newSize;

            //Dock x Scroll
            this.xtraScrollableControl1.Controls.Add(page);
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            this.childPage = page;

            // With AutoClose on, a page that is disposed closes the form too.
            if (AutoClose)
                page.Disposed += new EventHandler(page_Disposed);
        }

        public void LoadConfigPage(Control page, int autoCloseSecond) {
            // Sets the count and starts the timer before the page is sized, so the status panel
            // height is counted.
            AutoCloseSecond = autoCloseSecond;
            InitializeAutoClose();
            LoadConfigPage(page);
        }

        private void page_Disposed(object sender, EventArgs e) {
            Close();
        }

        private void PopupForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Unhooked first so that a page disposed during this close does not call Close again;
            // if validation fails, the handler is hooked back.
            if (childPage != null)
                childPage.Disposed -= new EventHandler(page_Disposed);

            // A failed Validate cancels the close, restores the page handler and leaves the timer
            // running; otherwise the timer stops.
            e.Cancel = !Validate();
            if (e.Cancel)
                childPage.Disposed += new EventHandler(page_Disposed);
            else
                AutoCloseTimer.Stop();

            // CloseFinished is raised on every closing attempt, including cancelled ones.
            OnCloseFinished();
        }

        private void OnTimer(object sender, EventArgs e) {
            // With AutoCloseSecond 3, the first four ticks show 3, 2, 1 and 0 seconds left as the
            // count goes from 0 to 3. The fifth tick finds the count at 4 and closes with OK,
            // about five seconds after the timer starts.
            if (autoCloseCountCheck > AutoCloseSecond) {
                AutoCloseTimer.Stop();
                DialogResult = DialogResult.OK;
                Close();
            } else {
                m_progressBar.Position = autoCloseCountCheck;
                m_progressBar.Text = "Auto close remain second: " + (m_progressBar.PositionMax - autoCloseCountCheck);
                autoCloseCountCheck++;
            }                
        }

        #region IPopupForm Members

        /// <summary>
        /// Explicit implementation that forwards to the form's own DialogResult.
        /// </summary>
        DialogResult IPopupForm.DialogResult {
            get { return DialogResult; }
            set { DialogResult = value; }
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                AutoCloseTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize

        /// <summary>
        /// The status panel is docked at the bottom and hidden until the countdown starts, and
        /// FormClosing is wired to the validating handler here.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupForm));
            this.m_panelAutoCloseStatus = new System.Windows.Forms.Panel();
            this.m_progressBar = new TeldaliaProgressBar();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.m_panelAutoCloseStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelAutoCloseStatus
            // 
            this.m_panelAutoCloseStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelAutoCloseStatus.BackgroundImage")));
            this.m_panelAutoCloseStatus.Controls.Add(this.m_progressBar);
            this.m_panelAutoCloseStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelAutoCloseStatus.Location = new System.Drawing.Point(0, 123);
            this.m_panelAutoCloseStatus.Name = "m_panelAutoCloseStatus";
            this.m_panelAutoCloseStatus.Size = new System.Drawing.Size(193, 18);
            this.m_panelAutoCloseStatus.TabIndex = 0;
            this.m_panelAutoCloseStatus.Visible = false;
            // 
            // m_progressBar
            // 
            this.m_progressBar.ColorBackGround = System.Drawing.Color.White;
            this.m_progressBar.ColorBarBorder = System.Drawing.Color.FromArgb(170, 240, 170);
            this.m_progressBar.ColorBarCenter = System.Drawing.Color.FromArgb(10, 150, 10);
            this.m_progressBar.ColorLineRectangle = System.Drawing.Color.Empty;
            this.m_progressBar.ColorText = System.Drawing.Color.Black;
            this.m_progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_progressBar.DrawInnerRect = true;
            this.m_progressBar.DrawInnerRectBolder = true;
            this.m_progressBar.LineRectangle = true;
            this.m_progressBar.Location = new System.Drawing.Point(0, 0);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Position = 0;
            this.m_progressBar.PositionMax = 100;
            this.m_progressBar.PositionMin = 0;
            this.m_progressBar.Size = new System.Drawing.Size(193, 18);
            this.m_progressBar.TabIndex = 1;
            this.m_progressBar.Text = "Auto close remain second: 5";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(193, 123);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // PopupForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(193, 141);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.m_panelAutoCloseStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PagePopupForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PopupForm_FormClosing);
            this.m_panelAutoCloseStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

    #pragma warning restore 1591
}
