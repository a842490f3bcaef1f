/*
 * Acts as a borderless pop-up toolbar for a camera view, holding a listen button with a volume
 * slider, push-to-talk, record, print, export and unassign controls laid out by the designer
 * partial. Mouse movement and leave on each of these controls are funnelled into one
 * MouseMoveEvent and MouseLeaveEvent pair, so a host can treat the whole strip as a single hover
 * area. Check-button toggles and slider changes are passed on as public events that carry the new
 * state, while plain clicks raise events with no payload. The host drives the menu the other way
 * through LoadData and write-only properties. On every size change the window is clipped to a
 * shape with square top corners and rounded bottom corners.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public partial class CameraMenu : TeldaliaShapeForm
    {
        /// <summary>
        /// Raised by every hover handler below: the table layout, the audio panel, the slider and
        /// each button all forward their MouseMove here, so moving between children keeps firing
        /// it.
        /// </summary>
        public event EventHandler MouseMoveEvent;
        private void OnMouseMoveEvent()
        {
            if (MouseMoveEvent != null)
            {
                MouseMoveEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when the pointer leaves any of those same controls, so a leave can be followed by
        /// a move from a neighbouring control within the menu.
        /// </summary>
        public event EventHandler MouseLeaveEvent;
        private void OnMouseLeaveEvent()
        {
            if (MouseLeaveEvent != null)
            {
                MouseLeaveEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The three click-driven events carry no payload, and their sender is this menu.
        /// </summary>
        public event EventHandler UnAssignedEvent;
        private void OnUnAssignedEvent()
        {
            if (UnAssignedEvent != null)
            {
                UnAssignedEvent(this, EventArgs.Empty);
            }
        }
        
        public event EventHandler ExportimageEvent;
        private void OnExportimageEvent()
        {
            if (ExportimageEvent != null)
            {
                ExportimageEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler ImagePrintEvent;
        private void OnImagePrintEvent()
        {
            if (ImagePrintEvent != null)
            {
                ImagePrintEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler PushToTalkEvent;
        /// <summary>
        /// Passes the new checked state, boxed, as the sender rather than this menu, so subscribers
        /// must cast sender to bool; the listen and record events follow the same convention.
        /// </summary>
        private void OnPushToTalkEvent(bool check)
        {
            if (PushToTalkEvent != null)
            {
                PushToTalkEvent(check, EventArgs.Empty);
            }
        }

        public event EventHandler PushToListenEvent;
        private void OnPushToListenEvent(bool check)
        {
            if (PushToListenEvent != null)
            {
                PushToListenEvent(check, EventArgs.Empty);
            }
        }

        public event EventHandler RecordEvent;
        private void OnRecordEvent(bool check)
        {
            if (RecordEvent != null)
            {
                RecordEvent(check, EventArgs.Empty);
            }
        }

        public event EventHandler ChangedListenValueEvent;
        /// <summary>
        /// The slider's current Value goes out as a boxed int in the sender argument, with
        /// EventArgs.Empty as the arguments.
        /// </summary>
        private void OnChangedListenValueEvent(int value)
        {
            if (ChangedListenValueEvent != null)
            {
                ChangedListenValueEvent(value, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Only the Search view type changes anything: it hides the audio panel, push-to-talk and
        /// record, and leaves print, export and unassign visible. Any other value leaves visibility
        /// as it is, so it does not undo an earlier Search call.
        /// </summary>
        public void LoadData(TransparentViewController.ViewControllerType viewType)
        {
            if (viewType == TransparentViewController.ViewControllerType.Search)
            {
                this.panelAudio.Visible = false;
                this.btnPushToTalk.Visible = false;
                this.btnRecord.Visible = false;
            }
        }


        #region Main


        /// <summary>
        /// These native imports build the window's clip region in CameraMenu_SizeChanged.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        static extern IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy);

        [DllImport("gdi32.dll", EntryPoint = "CombineRgn")]
        static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int fnCombineMode);

        [DllImport("gdi32.DLL")]
        public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateEllipticRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);


        /// <summary>
        /// SizeChanged is hooked after InitializeComponent, so a size applied by the designer does
        /// not build a region during construction.
        /// </summary>
        public CameraMenu()
        {
            this.InitializeComponent();
            this.SizeChanged += new EventHandler(CameraMenu_SizeChanged);
            this.Disposed += new EventHandler(CameraMenu_Disposed);
        }
        void CameraMenu_Disposed(object sender, EventArgs e)
        {
            this.SizeChanged -= new EventHandler(CameraMenu_SizeChanged);
        }
       
        /// <summary>
        /// Rebuilds the window region from scratch on each size change, so the shape follows the
        /// current Width and Height.
        /// </summary>
        void CameraMenu_SizeChanged(object sender, EventArgs e)
        {
            // A square-cornered rectangle covering everything except the bottom 10 pixels.
            IntPtr hRgn1 = CreateRoundRectRgn(0, 0, Width, Height - 10, 0, 0);
            // A bottom strip 20 pixels tall with 20-pixel rounded corners. It overlaps the first
            // rectangle by 10 pixels, so their union has no gap: with Width 300 and Height 40, the
            // first spans rows 0 to 30 and this one spans rows 20 to 40.
            IntPtr hRgn2 = CreateRoundRectRgn(0, Height - 20, Width, Height, 20, 20);
            // Serves only as the destination handle for CombineRgn, which overwrites its contents,
            // so the ellipse shape itself is never shown.
            IntPtr hRgn = CreateEllipticRgn(0, 0, Width, Height);

            // Mode 2 is RGN_OR, so the result is the union of the two rectangles: square top
            // corners and rounded bottom corners.
            CombineRgn(hRgn, hRgn1, hRgn2, 2);
            // The two source regions are freed once they are combined; the combined region is not.
            DeleteObject(hRgn1);
            DeleteObject(hRgn2);

            // After a successful SetWindowRgn the window owns hRgn, which is why it is not deleted
            // here; true asks for an immediate redraw.
            SetWindowRgn(this.Handle, hRgn, true);
        }     


        private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }


        #endregion


        #region UnAssign


        private void btnUnAssigned_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        private void btnUnAssigned_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnUnAssigned_Click(object sender, EventArgs e)
        {
            this.OnUnAssignedEvent();
        }


        #endregion


        #region Listen


        private void pushToListenSliderControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void pushToListenSliderControl_MouseLeave(object sender, System.EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        private void btnPushToListen_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnPushToListen_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        #endregion

        #region Record

        private void btnRecord_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnRecord_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        #endregion


        #region Talk

        private void btnPushToTalk_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnPushToTalk_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        #endregion


        #region Audio

        private void panelAudio_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void panelAudio_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        #endregion




        #region ImageEvent

        private void btnExportImage_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnExportImage_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }
        #endregion

        #region Image print

        private void btnPrintImage_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMoveEvent();
        }

        private void btnPrintImage_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeaveEvent();
        }

        #endregion



        private void btnRecord_CheckedChanged(object sender, EventArgs e)
        {
            this.OnRecordEvent(btnRecord.Checked);
        }

        private void btnPushToTalk_CheckedChanged(object sender, EventArgs e)
        {
            this.OnPushToTalkEvent(btnPushToTalk.Checked);
        }

        /// <summary>
        /// The slider is enabled only while listening is switched on, and this is set before
        /// subscribers are told of the change.
        /// </summary>
        private void btnPushToListen_CheckedChanged(object sender, EventArgs e)
        {
            this.pushToListenSliderControl.Enabled = btnPushToListen.Checked;
            this.OnPushToListenEvent(btnPushToListen.Checked);
        }

        private void btnPrintImage_Click(object sender, EventArgs e)
        {
            this.OnImagePrintEvent();
        }

        private void btnExportImage_Click(object sender, EventArgs e)
        {
            this.OnExportimageEvent();
        }

        #region Source      
        /// <summary>
        /// Passes on every slider change with the slider's current Value.
        /// </summary>
        private void pushToListenSliderControl_ValueChanged(object sender, EventArgs e)
        {
            this.OnChangedListenValueEvent(this.pushToListenSliderControl.Value);
        }
        #endregion




        #region Property


        /// <summary>
        /// The Enable and Visible setters are write-only. The audio ones act on the whole panel, so
        /// they affect the listen button and the slider together.
        /// </summary>
        public bool EnableAudio
        {
            set
            {
                this.panelAudio.Enabled = value;
            }
        }
        public bool VisibleAudio
        {
            set
            {
                this.panelAudio.Visible = value;
            }
        }
        public bool EnableTalk
        {
            set
            {
                this.btnPushToTalk.Enabled = value;
            }
        }
        public bool VisibleTalk
        {
            set
            {
                this.btnPushToTalk.Visible = value;
            }
        }
        public bool EnableExportImage
        {
            set
            {
                this.btnExportImage.Enabled = value;
            }
        }
        public bool EnablePrintImage
        {
            set
            {
                this.btnPrintImage.Enabled = value;
            }
        }
        public bool VisibleRecord
        {
            set
            {
                this.btnRecord.Visible = value;
            }
        }


        /// <summary>
        /// Detaches the handler around the assignment, so a state set through this property does
        /// not raise RecordEvent. The talk and listen setters below use the same guard.
        /// </summary>
        public bool CheckedRecording
        {
            set
            {
                this.btnRecord.CheckedChanged -= new EventHandler(btnRecord_CheckedChanged);
                this.btnRecord.Checked = value;
                this.btnRecord.CheckedChanged += new EventHandler(btnRecord_CheckedChanged);
            }
        }
        public bool CheckedPushToTalk
        {
            set
            {
                this.btnPushToTalk.CheckedChanged -= new EventHandler(btnPushToTalk_CheckedChanged);
                this.btnPushToTalk.Checked = value;
                this.btnPushToTalk.CheckedChanged += new EventHandler(btnPushToTalk_CheckedChanged);
            }
        }
        /// <summary>
        /// Because the handler is detached here, this setter raises no PushToListenEvent and leaves
        /// the slider's Enabled state as it was.
        /// </summary>
        public bool CheckedPushToListen
        {
            set
            {
                this.btnPushToListen.CheckedChanged -= new EventHandler(btnPushToListen_CheckedChanged);
                this.btnPushToListen.Checked = value;
                this.btnPushToListen.CheckedChanged += new EventHandler(btnPushToListen_CheckedChanged);
            }
        }


        #endregion
    }
}
