using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using EventInstance = Teldalia.Common.EventSystem.EventInstance;

namespace Teldalia.Client.PresentationModel.Shared
{
    /// <summary>
    /// The alarm popup that slides up from the bottom right of a working area: the device name in
    /// the title rectangle, the event type and time in the content rectangle, drawn over the
    /// background bitmap. It appears over timeToShow ms, stays timeToStay ms and hides over
    /// timeToHide ms, then raises HideForm. A click on the content opens the alarm detail
    /// (OpenAlarmDetail, with the event as the sender); a click on the close bitmap hides it.
    /// </summary>
    public class TaskPopupForm : Form
    {
        enum PopupState { Hidden, Appearing, Visible, Disappearing }

        const int TimerStep = 10;

        readonly BRANELORConnection connection;
        readonly Timer timer = new Timer();
        PopupState state = PopupState.Hidden;
        EventInstance eventInstance;
        string titleText = string.Empty;
        string contentText = string.Empty;
        Image backgroundBitmap;
        Image closeBitmap;
        Point closeBitmapLocation;
        Size closeBitmapSize;
        Rectangle workArea;
        int showEvents, hideEvents, stayTicks, tickCount;
        bool mouseOver, mouseOverClose;

        public bool ReShowOnMouseOver { get; set; }
        public bool KeepVisibleOnMousOver { get; set; }
        public bool CloseClickable { get; set; }
        public bool TitleClickable { get; set; }
        public bool ContentClickable { get; set; }
        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        public Font NormalTitleFont { get; set; }
        public Font NormalContentFont { get; set; }

        public event EventHandler HideForm;
        public event EventHandler TitleClick;
        public event EventHandler ContentClick;
        public event EventHandler CloseClick;
        public event EventHandler OpenAlarmDetail;

        public TaskPopupForm(BRANELORConnection connection)
        {
            this.connection = connection;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(220, 90);
            NormalTitleFont = new Font("Tahoma", 11, FontStyle.Bold);
            NormalContentFont = new Font("Tahoma", 9, FontStyle.Bold);
            timer.Tick += timer_Tick;
            // The handle is made here, so that InvokeRequired tells the caller's thread from this one.
            CreateHandle();
        }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            backgroundBitmap = image;
            if (image != null)
                Size = image.Size;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeBitmap = image;
            closeBitmapLocation = position;
            // The close bitmap holds three states side by side: normal, hover, pressed.
            if (image != null)
                closeBitmapSize = new Size(image.Width / 3, image.Height);
        }

        /// <summary>
        /// Shows the popup for the event of the device at the bottom right of workArea.
        /// </summary>
        public void Show(EventInstance eventInstance, Device device, int timeToShow, int timeToStay, int timeToHide, Rectangle workArea)
        {
            this.eventInstance = eventInstance;
            this.workArea = workArea;
            titleText = device != null ? device.DeviceName : eventInstance.DeviceName;
            contentText = string.Format("{0}\n{1}", eventInstance.EventTypeDisplay, eventInstance.EventLocalDateTime);

            showEvents = Math.Max(1, timeToShow / TimerStep);
            hideEvents = Math.Max(1, timeToHide / TimerStep);
            stayTicks = Math.Max(1, timeToStay / TimerStep);
            tickCount = 0;

            Location = new Point(workArea.Right - Width - 1, workArea.Bottom - 1);
            Height = 0;
            state = PopupState.Appearing;
            timer.Interval = TimerStep;
            base.Show();
            timer.Start();
            Invalidate();
        }

        public new void Hide()
        {
            timer.Stop();
            state = PopupState.Hidden;
            base.Hide();
            HideForm?.Invoke(this, EventArgs.Empty);
        }

        int FullHeight
        {
            get { return backgroundBitmap != null ? backgroundBitmap.Height : 90; }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            switch (state)
            {
                case PopupState.Appearing:
                    tickCount++;
                    SetHeight(FullHeight * Math.Min(tickCount, showEvents) / showEvents);
                    if (tickCount >= showEvents)
                    {
                        tickCount = 0;
                        state = PopupState.Visible;
                    }
                    break;
                case PopupState.Visible:
                    if (mouseOver && KeepVisibleOnMousOver)
                        break;
                    if (++tickCount >= stayTicks)
                    {
                        tickCount = 0;
                        state = PopupState.Disappearing;
                    }
                    break;
                case PopupState.Disappearing:
                    if (mouseOver && ReShowOnMouseOver)
                    {
                        tickCount = 0;
                        SetHeight(FullHeight);
                        state = PopupState.Visible;
                        break;
                    }
                    tickCount++;
                    SetHeight(FullHeight - FullHeight * Math.Min(tickCount, hideEvents) / hideEvents);
                    if (tickCount >= hideEvents)
                        Hide();
                    break;
            }
        }

        void SetHeight(int height)
        {
            SetBounds(workArea.Right - Width - 1, workArea.Bottom - height - 1, Width, height);
        }

        Rectangle CloseRectangle
        {
            get { return new Rectangle(new Point(Width - closeBitmapSize.Width - closeBitmapLocation.X, closeBitmapLocation.Y), closeBitmapSize); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (backgroundBitmap != null)
                g.DrawImage(backgroundBitmap, 0, 0, backgroundBitmap.Width, backgroundBitmap.Height);
            if (closeBitmap != null && closeBitmapSize.Width > 0)
            {
                Rectangle source = new Rectangle(new Point(mouseOverClose ? closeBitmapSize.Width : 0, 0), closeBitmapSize);
                g.DrawImage(closeBitmap, CloseRectangle, source, GraphicsUnit.Pixel);
            }
            using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
            {
                g.DrawString(titleText, NormalTitleFont, Brushes.White, TitleRectangle, format);
                g.DrawString(contentText, NormalContentFont, Brushes.White, ContentRectangle, format);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouseOver = true;
            bool overClose = CloseRectangle.Contains(e.Location);
            if (overClose != mouseOverClose)
            {
                mouseOverClose = overClose;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOver = false;
            mouseOverClose = false;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (CloseClickable && CloseRectangle.Contains(e.Location))
            {
                Hide();
                CloseClick?.Invoke(this, EventArgs.Empty);
            }
            else if (TitleClickable && TitleRectangle.Contains(e.Location))
            {
                TitleClick?.Invoke(this, EventArgs.Empty);
            }
            else if (ContentRectangle.Contains(e.Location))
            {
                if (ContentClickable)
                    ContentClick?.Invoke(this, EventArgs.Empty);
                OpenAlarmDetail?.Invoke(eventInstance, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
