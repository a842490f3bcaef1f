/*
 * Borderless loading popup that shows a spinning circle with title and contents text. On Load the
 * circle starts, and a 10 ms timer fades the form in from the designer's opacity of 0 in steps of
 * 0.1, stopping once the form is fully opaque. Forms built with exclusive set to true are added to
 * a shared static list on Load and removed on FormClosing, which lets HaveVisibleForm report
 * whether any of them is on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;

namespace Teldalia.Client.Shared.Forms
{
    public partial class CircleLoadingForm : Form
    {
        /// <summary>
        /// This is a WinForms timer, so OnTimer runs on the UI thread.
        /// </summary>
        private Timer timer = new Timer();
        /// <summary>
        /// The exclusive forms now shown (HaveVisibleForm); an exclusive form joins it while it is
        /// shown.
        /// </summary>
        private static readonly System.Collections.Generic.List<CircleLoadingForm> exclusiveForms = new System.Collections.Generic.List<CircleLoadingForm>();
        /// <summary>
        /// Set only by the exclusive constructor; the parameterless one leaves it false, so those
        /// forms never join the list.
        /// </summary>
        private readonly bool exclusive;

        public CircleLoadingForm(bool exclusive) : this()
        {
            this.exclusive = exclusive;
        }

        public static bool HaveVisibleForm()
        {
            // The lock guards the shared list against concurrent Add and Remove calls from other
            // forms.
            lock (exclusiveForms)
                return exclusiveForms.Exists(f => f.Visible);
        }

        public CircleLoadingForm()
        {
            InitializeComponent();
            // These radii replace the designer's values of 6 and 7.
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.timer.Interval = 10;
            this.timer.Tick += new EventHandler(OnTimer);
        }

        /// <summary>
        /// 標題文字
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// 取得或設定表單標題。
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// 取得或設定表單內容文字。
        /// </summary>
        public string Contents
        {
            get { return lblContents.Text; }
            set { lblContents.Text = value; }
        }
        /// <summary>
        /// 取得或設定標題字型。
        /// </summary>
        public Font TitleFont
        {
            get { return lblTitle.Font; }
            set { lblTitle.Font = value; }
        }

        /// <summary>
        /// 取得或設定內容字型。
        /// </summary>
        public Font ContentsFont
        {
            get { return lblContents.Font; }
            set { lblContents.Font = value; }
        }

        /// <summary>
        /// 取得或設定標題文字顏色。
        /// </summary>
        public Color TitleColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        /// <summary>
        /// 取得或設定內容文字顏色。
        /// </summary>
        public Color ContentsColor
        {
            get { return lblContents.ForeColor; }
            set { lblContents.ForeColor = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void OnTimer(Object sender, EventArgs e)
        {
            // Opacity rises by 0.1 per tick, so from 0 it takes about ten ticks, roughly 100 ms,
            // to reach full opacity and stop the timer.
            if (this.Opacity == 1.0)
            {
                this.timer.Stop();
                return;
            }
            this.Opacity += 0.1;
        }

        private void CircleLoadingForm_Load(object sender, EventArgs e)
        {
            this.loadingCircle1.Active = true;
            this.timer.Start();
            // Registration happens on Load, so a form that is constructed but never shown is not
            // counted.
            if (exclusive) lock (exclusiveForms) exclusiveForms.Add(this);
        }

        private void CircleLoadingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer.Stop();
            // Removal runs for every form; for a non-exclusive form Remove finds nothing and the
            // list is unchanged.
            lock (exclusiveForms) exclusiveForms.Remove(this);
        }
    }
}
