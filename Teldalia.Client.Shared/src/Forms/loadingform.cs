/*
 * Shows a borderless, top-most splash window that stacks a top image, a status strip and a bottom
 * image, and mirrors the progress reported by an INotifyLoadingStatus. The constructor subscribes
 * to the notifier's three events. Each handler re-posts itself to the form's thread with
 * BeginInvoke, then updates the message or the percent, or closes the form when loading finishes.
 * The static Show builds and runs the form modally on its own background thread, so the splash
 * keeps pumping messages while the caller's thread is busy. Closing the form unsubscribes from the
 * notifier and disposes any images the form loaded from disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Forms {
    public class LoadingForm : CustomXtraForm {
        /// <summary>
        /// Holds the thread started by the most recent static Show call; each call replaces it.
        /// </summary>
        private static Thread showThread;
        private bool showStatusLabel;
        private bool showProgressBar;
        private INotifyLoadingStatus itfLoadingNotifier;
        private IContainer components;
        private Panel panUpper;
        private DevExpress.XtraEditors.LabelControl labelLoadingMsg;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.PanelControl panStatus;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Panel panBottom;
        /// <summary>
        /// Images loaded from a path, which this form owns and disposes when they are replaced or
        /// the form closes. Images passed in as Image objects are never stored here, so their
        /// callers keep ownership.
        /// </summary>
        private Dictionary<LoadingImagePosition, Image> dicLocalImages = new Dictionary<LoadingImagePosition, Image>();

        #region construction
        /// <summary>
        /// The notifier is used without a null check, so a null argument throws when the first
        /// event is subscribed.
        /// </summary>
        public LoadingForm(INotifyLoadingStatus itfLoadingStatus) {
            this.InitializeComponent();
            this.labelLoadingMsg.Text = string.Empty;
            // The handle is created on the constructing thread before the notifier is hooked, so
            // the event handlers can always marshal to it.
            this.CreateHandle();

            this.itfLoadingNotifier = itfLoadingStatus;
            this.itfLoadingNotifier.LoadingFinish += new EventHandler(itfLoadingNotifier_LoadingFinish);
            this.itfLoadingNotifier.LoadingMessageChanged += new EventHandler(itfLoadingNotifier_LoadingMessageChanged);
            this.itfLoadingNotifier.LoadingPercentChanged += new EventHandler(itfLoadingNotifier_LoadingPercentChanged);
        }
        #endregion

        #region enum
        public enum LoadingImagePosition {
            Top,
            Bottom,
        }
        #endregion

        #region class
        /// <summary>
        /// Bundles the three arguments into one object because ParameterizedThreadStart passes a
        /// single object to the thread method.
        /// </summary>
        class ShowParam {
            private INotifyLoadingStatus itfLoadingStatus;
            private Image loadingTopImage;
            private Image loadingBottomImage;

            public ShowParam(INotifyLoadingStatus status, Image topImage, Image bottomImage) {
                this.itfLoadingStatus = status;
                this.loadingTopImage = topImage;
                this.loadingBottomImage = bottomImage;
            }

            public INotifyLoadingStatus LoadingStatus {
                get { return this.itfLoadingStatus; }
            }

            public Image TopImage {
                get { return this.loadingTopImage; }
            }

            public Image BottomImage {
                get { return this.loadingBottomImage; }
            }
        }
        #endregion

        #region override
        /// <summary>
        /// Clears two style bits from the base parameters. These parameters are read when the
        /// handle is created, which the constructor forces, so the change applies from construction
        /// on.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000;
                cp.Style &= ~0x04000000;
                return cp;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string LoadingMessage {
            // Refresh repaints the label at once, so a new message shows even if the thread does
            // not return to its message loop right away.
            set {
                this.labelLoadingMsg.Text = value;
                this.labelLoadingMsg.Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ProgressPercent {
            get { return (int)this.progressBarControl1.EditValue; }
            set { this.progressBarControl1.EditValue = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowStatusLabel {
            get {
                return this.showStatusLabel;
            }
            // Only panStatus_Paint reads this flag, so a change shows on the next paint of
            // panStatus.
            set {
                if(this.showStatusLabel == value) {
                    return;
                }

                this.showStatusLabel = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowProgressBar {
            get {
                return this.showProgressBar;
            }
            set {
                if(this.showProgressBar == value) {
                    return;
                }

                // The designer starts the bar hidden, so it appears only after this is set to
                // true.
                this.showProgressBar = value;
                this.progressBarControl1.Visible = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color StatusBackColor {
            get { return this.panStatus.BackColor; }
            set { this.panStatus.BackColor = value; }
        }

        /// <summary>
        /// Copies the bottom image and takes the colour of its pixel (1,1) for the status strip, so
        /// the strip blends with the bottom image. This overrides any earlier StatusBackColor, and
        /// the image must be at least 2 by 2 pixels.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            if(this.panBottom.BackgroundImage != null) {
                using(Bitmap bmp = new Bitmap(this.panBottom.BackgroundImage)) {
                    this.panStatus.BackColor = bmp.GetPixel(1, 1);
                }
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Sizes the panel to the image so the auto-sizing table and form fit around it. A top
        /// image also sets the status strip to the same width. A null image throws at image.Width.
        /// </summary>
        private void UpdateLoadingImageCore(LoadingImagePosition position, Image image) {
            switch(position) {
                case LoadingImagePosition.Top:
                    this.panUpper.Width = image.Width;
                    this.panUpper.Height = image.Height;
                    this.panUpper.BackgroundImage = image;
                    this.panStatus.Width = image.Width;
                    break;
                case LoadingImagePosition.Bottom:
                    this.panBottom.Width = image.Width;
                    this.panBottom.Height = image.Height;
                    this.panBottom.BackgroundImage = image;
                    break;
            }
        }

        /// <summary>
        /// Runs on the background thread, so the form's handle and message loop belong to that
        /// thread. ShowDialog blocks until the LoadingFinish handler closes the form, and then the
        /// using block disposes it.
        /// </summary>
        static void ShowDialog(object objParam) {
            ShowParam param = objParam as ShowParam;
            using(LoadingForm form = new LoadingForm(param.LoadingStatus)) {
                form.ShowDialog(param.TopImage, param.BottomImage);
            }
        }

        /// <summary>
        /// Each new EventHandler built from the same target and method compares equal to the one
        /// subscribed in the constructor, so -= removes it.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);

            foreach(Image bitmap in this.dicLocalImages.Values) {
                bitmap.Dispose();
            }
            this.dicLocalImages.Clear();

            if(this.itfLoadingNotifier != null) {
                this.itfLoadingNotifier.LoadingFinish -= new EventHandler(itfLoadingNotifier_LoadingFinish);
                this.itfLoadingNotifier.LoadingMessageChanged -= new EventHandler(itfLoadingNotifier_LoadingMessageChanged);
                this.itfLoadingNotifier.LoadingPercentChanged -= new EventHandler(itfLoadingNotifier_LoadingPercentChanged);
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region method
        public void SetLoadingImage(LoadingImagePosition position, Image image) {
            this.UpdateLoadingImageCore(position, image);
        }

        /// <summary>
        /// When the file does not exist, the method logs and returns, and the image already at that
        /// position stays in place.
        /// </summary>
        public void SetLoadingImage(LoadingImagePosition position, string imagePath) {
            if(!File.Exists(imagePath)) {
                LogWriter.WriteLogEntry("LoadingForm loading error");
                return;
            }

            if(this.dicLocalImages.ContainsKey(position)) {
                this.dicLocalImages[position].Dispose();
                this.dicLocalImages.Remove(position);
            }

            // Image.FromFile keeps the file open until the image is disposed, which happens on
            // replacement or in OnFormClosed.
            this.dicLocalImages.Add(position, Image.FromFile(imagePath));
            this.UpdateLoadingImageCore(position, this.dicLocalImages[position]);
        }

        /// <summary>
        /// These overloads hide Form.Show with new, so they run only when the call is made through
        /// a LoadingForm reference.
        /// </summary>
        public new void Show(Image topImage, Image bottomImage) {
            this.SetLoadingImage(LoadingImagePosition.Top, topImage);
            this.SetLoadingImage(LoadingImagePosition.Bottom, bottomImage);

            this.Show();
        }

        public new void Show(string topImagePath, string bottomImagePath) {
            this.SetLoadingImage(LoadingImagePosition.Top, topImagePath);
            this.SetLoadingImage(LoadingImagePosition.Bottom, bottomImagePath);

            this.Show();
        }

        /// <summary>
        /// Utilities.GetImage returns an object: an Image is used directly and a string is treated
        /// as a file path. Any other result leaves that position unchanged.
        /// </summary>
        public new void Show(ResourceManager resource, string topImageName, string bottomImageName) {
            object topImage = Utilities.GetImage(resource, Thread.CurrentThread.CurrentUICulture, topImageName);
            object bottomImage = Utilities.GetImage(resource, Thread.CurrentThread.CurrentUICulture, bottomImageName);

            if(topImage is Image) {
                this.SetLoadingImage(LoadingImagePosition.Top, topImage as Image);
            }
            else if(topImage is string) {
                this.SetLoadingImage(LoadingImagePosition.Top, topImage as string);
            }

            if(bottomImage is Image) {
                this.SetLoadingImage(LoadingImagePosition.Bottom, bottomImage as Image);
            }
            else if(bottomImage is string) {
                this.SetLoadingImage(LoadingImagePosition.Bottom, bottomImage as string);
            }

            this.Show();
        }

        /// <summary>
        /// Without a top image the form is not shown. Copying the notifier's current message and
        /// percent first covers any events raised before the form subscribed.
        /// </summary>
        public new void Show() {
            if(this.panUpper.BackgroundImage == null) {
                return;
            }

            this.LoadingMessage = this.itfLoadingNotifier.LoadingMessage;
            this.ProgressPercent = this.itfLoadingNotifier.LoadingPercent;

            base.Show();
        }

        public void ShowDialog(Image topImage, Image bottomImage) {
            this.SetLoadingImage(LoadingImagePosition.Top, topImage);
            this.SetLoadingImage(LoadingImagePosition.Bottom, bottomImage);
            this.ShowDialog();
        }

        /// <summary>
        /// Returns Abort without showing anything when no top image has been set.
        /// </summary>
        public new DialogResult ShowDialog() {
            if(this.panUpper.BackgroundImage == null) {
                return DialogResult.Abort;
            }

            this.TopMost = true;
            this.LoadingMessage = this.itfLoadingNotifier.LoadingMessage;
            this.ProgressPercent = this.itfLoadingNotifier.LoadingPercent;

            return base.ShowDialog();
        }

        /// <summary>
        /// Returns right away. IsBackground keeps this thread from holding the process open if the
        /// form is never closed.
        /// </summary>
        public static void Show(INotifyLoadingStatus itfLoadingStatus, Image topImage, Image bottomImage) {
            showThread = new Thread(new ParameterizedThreadStart(ShowDialog));
            showThread.IsBackground = true;
            showThread.Start(new ShowParam(itfLoadingStatus, topImage, bottomImage));
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// Calls from other threads re-post this handler to the form's thread. The one-second sleep
        /// therefore blocks that thread before Close ends the modal loop.
        /// </summary>
        private void itfLoadingNotifier_LoadingFinish(object sender, EventArgs e) {
            if(this.InvokeRequired) {
                this.BeginInvoke(new EventHandler(itfLoadingNotifier_LoadingFinish), new object[] { sender, e });
                return;
            }

            try {
                Thread.Sleep(1000);
                this.Close();
            }
            catch(Exception ex) {
                LogWriter.ErrorWrite("Error raised while set loading finish status. the error is {0}", ex);
            }
        }

        /// <summary>
        /// The label itself stays hidden, so Invalidate makes panStatus_Paint draw the new text.
        /// </summary>
        private void itfLoadingNotifier_LoadingMessageChanged(object sender, EventArgs e) {
            if(this.InvokeRequired) {
                this.BeginInvoke(new EventHandler(itfLoadingNotifier_LoadingMessageChanged), new object[] { sender, e });
                return;
            }

            try {
                this.LoadingMessage = this.itfLoadingNotifier.LoadingMessage;
                this.panStatus.Invalidate();
            }
            catch(Exception ex) {
                LogWriter.ErrorWrite("Error raised while set loading message. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Like the other handlers, this runs on the form's thread after BeginInvoke, so the
        /// progress bar is set from its own thread.
        /// </summary>
        private void itfLoadingNotifier_LoadingPercentChanged(object sender, EventArgs e) {
            if(this.InvokeRequired) {
                this.BeginInvoke(new EventHandler(itfLoadingNotifier_LoadingPercentChanged), new object[] { sender, e });
                return;
            }

            try {
                this.ProgressPercent = this.itfLoadingNotifier.LoadingPercent;
            }
            catch(Exception ex) {
                LogWriter.ErrorWrite("Error raised while set loading percent. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Draws the hidden label's text with that label's font and colour. The label is a child of
        /// panStatus, so its Bounds are already in panStatus coordinates.
        /// </summary>
        private void panStatus_Paint(object sender, PaintEventArgs e) {
            if(this.showStatusLabel) {
                using(SolidBrush brush = new SolidBrush(this.labelLoadingMsg.ForeColor)) {
                    e.Graphics.DrawString(this.labelLoadingMsg.Text, this.labelLoadingMsg.Font, brush, this.labelLoadingMsg.Bounds);
                }
            }
        }
        #endregion

        #region designer
        /// <summary>
        /// Lays out one column of three rows: panUpper, then panStatus, then panBottom. AutoSize
        /// with GrowAndShrink on the table and the form makes the window follow the image sizes set
        /// later.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.panStatus = new DevExpress.XtraEditors.PanelControl();
            this.labelLoadingMsg = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.panUpper = new Panel();
            this.panBottom = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panStatus)).BeginInit();
            this.panStatus.SuspendLayout();
            ((ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panStatus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panUpper, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panBottom, 0, 2);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(533, 284);
            this.tableLayoutPanel1.TabIndex = 2;
            //
            // panStatus
            //
            this.panStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panStatus.Controls.Add(this.labelLoadingMsg);
            this.panStatus.Controls.Add(this.progressBarControl1);
            this.panStatus.Location = new Point(0, 232);
            this.panStatus.Margin = new Padding(0);
            this.panStatus.Name = "panStatus";
            this.panStatus.Size = new Size(533, 28);
            this.panStatus.TabIndex = 1;
            this.panStatus.Paint += new PaintEventHandler(this.panStatus_Paint);
            //
            // labelLoadingMsg
            //
            this.labelLoadingMsg.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadingMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelLoadingMsg.Location = new Point(63, 1);
            this.labelLoadingMsg.Name = "labelLoadingMsg";
            this.labelLoadingMsg.Size = new Size(418, 13);
            this.labelLoadingMsg.TabIndex = 0;
            this.labelLoadingMsg.Text = "Status";
            this.labelLoadingMsg.Visible = false;
            //
            // progressBarControl1
            //
            this.progressBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarControl1.Location = new Point(62, 18);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.progressBarControl1.Size = new Size(419, 10);
            this.progressBarControl1.TabIndex = 1;
            this.progressBarControl1.Visible = false;
            //
            // panUpper
            //
            this.panUpper.BackgroundImageLayout = ImageLayout.Center;
            this.panUpper.Location = new Point(0, 0);
            this.panUpper.Margin = new Padding(0);
            this.panUpper.Name = "panUpper";
            this.panUpper.Size = new Size(533, 232);
            this.panUpper.TabIndex = 0;
            //
            // panBottom
            //
            this.panBottom.BackgroundImageLayout = ImageLayout.Center;
            this.panBottom.Location = new Point(0, 260);
            this.panBottom.Margin = new Padding(0);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new Size(533, 24);
            this.panBottom.TabIndex = 0;
            //
            // LoadingForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(533, 284);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panStatus)).EndInit();
            this.panStatus.ResumeLayout(false);
            ((ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
