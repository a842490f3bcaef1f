/*
 * Shows one camera's live video next to a pan-tilt-zoom control panel, with extra buttons for
 * object tracking and for the camera's home preset. LoadData stores the connection and camera,
 * configures the embedded controller and starts the video, and every button handler later sends
 * its command through connection.VideoManager using that stored camera's DeviceID. The Set and
 * Remove handlers also write HomePresetNo back to the database through a TransactionTask on a
 * cloned Camera. KeyMessage is a separate message filter that turns key-down messages into move,
 * zoom and go-to-preset commands for one device, and any key-up into a stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Controls.DisplayControl;

namespace Teldalia.Client.ConfigManager.Forms
{
    public class FormPTZController : CustomXtraForm
    {
        const int VK_NUMPAD0 = 10;
        /// <summary>
        /// Null until LoadData runs, and shared by every button handler below.
        /// </summary>
        BRANELORConnection connection;
        Camera selectedCamera;
        KeyMessage keyMessage;

        private IContainer components;
        private PTZController ptzController1;
        private TableLayoutPanel tableLayoutPanel1;
        private LiveView liveView1;
        private Panel panel1;
        private SimpleButton btnStopTracking;
        private SimpleButton btnStartTracking;
        private SpinEdit spinEditHomePreset;
        private LabelControl labelControl1;
        private SimpleButton btnRemove;
        private SimpleButton btnSet;
        private SimpleButton btnMove;

        public FormPTZController()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the button handlers dereference
        /// connection and selectedCamera. Each call adds another FormClosed subscription.
        /// </summary>
        public void LoadData(BRANELORConnection connection, Camera camera, int ptzCommandInterval)
        {
            this.connection = connection;
            selectedCamera = camera;
            // The command interval is not used by this form itself and is only passed on to the
            // embedded controller.
            ptzController1.LoadData(connection, camera, ptzCommandInterval);
            // Both AutoHide and Show are set false, so the preset, menu, aux and tour groups stay
            // hidden.
            ptzController1.AutoHidePresetGroup = false;
            ptzController1.AutoHideMenuGroup = false;
            ptzController1.AutoHideAuxGroup = false;
            ptzController1.AutoHideTourGroup = false;
            ptzController1.ShowAuxGroup = false;
            ptzController1.ShowMenuGroup = false;
            ptzController1.ShowPresetGroup = false;
            ptzController1.ShowTourGroup = false;

            // The display control is initialised once, so a repeated LoadData only restarts the
            // video.
            if (!liveView1.IsInitialized)
            {
                liveView1.InitDisplayControl(connection, false);
            }

            // Tile (1,1) is the only tile of the "1;" layout set in InitializeComponent, so a
            // second LoadData replaces the video in the same tile.
            liveView1.StartVideoInSpecifiedTile(camera, new Point(1, 1), false);

            // Only the preset controls are hidden. HomePresetNo is still loaded into the spin
            // editor below.
            if (!camera.SupportsPreset)
            {
                spinEditHomePreset.Visible = false;
                btnMove.Visible = false;
                btnSet.Visible = false;
                btnRemove.Visible = false;
            }
            // When HomePresetNo is 0 or below, the spin editor keeps its current value, so
            // reloading with such a camera still shows the previous camera's number.
            if (camera.HomePresetNo > 0)
            {
                this.spinEditHomePreset.Value = camera.HomePresetNo;
            }
            // The handler it attaches is empty, so the extra subscriptions from repeated calls
            // have no visible effect.
            this.FormClosed += new FormClosedEventHandler(FormPTZController_FormClosed);
        }

        /// <summary>
        /// Exposes the embedded controller so callers can change settings that LoadData does not
        /// set.
        /// </summary>
        public PTZController PTZController
        {
            get { return ptzController1; }
        }


        /// <summary>
        /// Sends the command only to the camera and stores nothing.
        /// </summary>
        private void btnStartTracking_Click(object sender, EventArgs e)
        {
            // Relies on LoadData having set both connection and selectedCamera.
            connection.VideoManager.ExecutePTZCommand(selectedCamera.DeviceID, PTZCommand.StartObjectTracking);
        }

        private void btnStopTracking_Click(object sender, EventArgs e)
        {
            connection.VideoManager.ExecutePTZCommand(selectedCamera.DeviceID, PTZCommand.StopObjectTracking);
        }

        void btnMove_Click(object sender, EventArgs e)
        {
            // Returns without sending anything if LoadData has not supplied a camera.
            if (selectedCamera == null)
            {
                return;
            }
            // Convert.ToInt32 on the decimal rounds half to even, so 2.5 becomes 2 and 3.5 becomes
            // 4.
            connection.VideoManager.ExecutePTZCommand(selectedCamera.DeviceID, PTZCommand.GotoPreset, Convert.ToInt32(spinEditHomePreset.Value));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Same guard as the move handler, so a missing camera sends no command and writes
            // nothing.
            if (selectedCamera == null)
            {
                return;
            }
            // The camera gets SetHome before the database is written. If the transaction throws,
            // the camera already holds the new home and the error is only logged.
            connection.VideoManager.ExecutePTZCommand(selectedCamera.DeviceID, PTZCommand.SetPreset, Convert.ToInt32(spinEditHomePreset.Value));
            try
            {
                using (TransactionTask transaction = new TransactionTask(connection.Data))
                {
                    // The update goes through a clone, so selectedCamera keeps its old
                    // HomePresetNo after the commit.
                    Camera updateEntity = this.selectedCamera.Clone();
                    // Reads the spin editor again rather than reusing the value sent to the
                    // camera, with the same rounding as the command.
                    updateEntity.HomePresetNo = Convert.ToInt32(spinEditHomePreset.Value);
                    transaction.UpdateEntity<Camera>(updateEntity);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the user gets no message and the
                // form stays open.
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }
        }

        /// <summary>
        /// Clears the stored home preset of the selected camera.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Without a camera there is nothing to update, so the handler returns before opening a
            // transaction.
            if (selectedCamera == null)
            {
                return;
            }
            try
            {
                using (TransactionTask transaction = new TransactionTask(connection.Data))
                {
                    Camera updateEntity = this.selectedCamera.Clone();
                    // -1 marks no home preset. LoadData copies HomePresetNo only when it is above
                    // 0, so -1 leaves the spin editor at its default. This writes only the
                    // database and sends no command to the camera.
                    updateEntity.HomePresetNo = -1;
                    transaction.UpdateEntity<Camera>(updateEntity);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // As in the set handler, a failed update is only logged.
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }
        }

        /// <summary>
        /// Subscribed by LoadData but does nothing when the form closes.
        /// </summary>
        void FormPTZController_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer container, if any, before the base form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-row table with the live view in row 0 and a panel in row 1 holding the
        /// buttons, spin editor, label and PTZ controller. Sizes, positions and texts come from the
        /// form's resources through ApplyResources, and the Click handlers are wired here. Layout
        /// is suspended while controls are added and resumed at the end so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPTZController));
            TileBinding tileBinding1 = new TileBinding();
            this.liveView1 = new LiveView();
            this.ptzController1 = new PTZController();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.btnRemove = new SimpleButton();
            this.btnSet = new SimpleButton();
            this.btnMove = new SimpleButton();
            this.spinEditHomePreset = new SpinEdit();
            this.labelControl1 = new LabelControl();
            this.btnStopTracking = new SimpleButton();
            this.btnStartTracking = new SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.spinEditHomePreset.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = false;
            this.liveView1.AllowPaging = false;
            this.liveView1.AllowStretching = true;
            this.liveView1.AllowViewSwitching = false;
            this.liveView1.BackColor = Color.Gainsboro;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView1.IsLocked = false;
            this.liveView1.LayoutString = "1;";
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView1.PopupHandler = null;
            tileBinding1.AllowDrag = false;
            tileBinding1.BackgroundImage = null;
            tileBinding1.DisplayControl = this.liveView1;
            tileBinding1.DisplayID = 0;
            tileBinding1.LastUpdated = new DateTime(2012, 11, 30, 18, 57, 27, 882);
            tileBinding1.LayoutTile = null;
            tileBinding1.TileAssignment = ((TileAssignment)(resources.GetObject("tileBinding1.TileAssignment")));
            tileBinding1.Visible = false;
            this.liveView1.SelectedTile = tileBinding1;
            this.liveView1.SelectionColor = Color.Gray;
            // 
            // ptzController1
            // 
            this.ptzController1.Appearance.BackColor = Color.DimGray;
            this.ptzController1.Appearance.Options.UseBackColor = true;
            this.ptzController1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ptzController1, "ptzController1");
            this.ptzController1.Name = "ptzController1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.DimGray;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.liveView1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnSet);
            this.panel1.Controls.Add(this.btnMove);
            this.panel1.Controls.Add(this.spinEditHomePreset);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.btnStopTracking);
            this.panel1.Controls.Add(this.btnStartTracking);
            this.panel1.Controls.Add(this.ptzController1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnMove
            // 
            resources.ApplyResources(this.btnMove, "btnMove");
            this.btnMove.Name = "btnMove";
            this.btnMove.Click += new EventHandler(this.btnMove_Click);
            // 
            // spinEditHomePreset
            // 
            resources.ApplyResources(this.spinEditHomePreset, "spinEditHomePreset");
            this.spinEditHomePreset.Name = "spinEditHomePreset";
            this.spinEditHomePreset.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnStopTracking
            // 
            this.btnStopTracking.Image = ((Image)(resources.GetObject("btnStopTracking.Image")));
            resources.ApplyResources(this.btnStopTracking, "btnStopTracking");
            this.btnStopTracking.Name = "btnStopTracking";
            this.btnStopTracking.Click += new EventHandler(this.btnStopTracking_Click);
            // 
            // btnStartTracking
            // 
            this.btnStartTracking.Image = ((Image)(resources.GetObject("btnStartTracking.Image")));
            resources.ApplyResources(this.btnStartTracking, "btnStartTracking");
            this.btnStartTracking.Name = "btnStartTracking";
            this.btnStartTracking.Click += new EventHandler(this.btnStartTracking_Click);
            // 
            // FormPTZController
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPTZController";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.spinEditHomePreset.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Translates keyboard messages into PTZ commands for one device through the given connection.
    /// </summary>
    public class KeyMessage : IMessageFilter
    {
        /// <summary>
        /// Both fields are set only by the constructor, so one filter always drives the same
        /// device.
        /// </summary>
        BRANELORConnection _connection;
        Device _device;

        /// <summary>
        /// Only stores its arguments; the filter receives messages only once it is added with
        /// Application.AddMessageFilter.
        /// </summary>
        public KeyMessage(BRANELORConnection connection, Device device)
        {
            _connection = connection;
            _device = device;
        }

        /// <summary>
        /// Runs for every message the application's loop dispatches while this filter is
        /// registered, not only for this form. Returning false in every branch leaves each key
        /// message to reach its focused control as well.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // 256 is the key-down message. WParam carries the virtual-key code, and key repeat
            // sends the same command again.
            if (m.Msg == 256) //Key Down
            {
                // WParam is a pointer-sized value; ToInt32 takes the key code from it.
                int keyCode = m.WParam.ToInt32();

                switch (keyCode)
                {
                    case 38://Up arrow
                        // Arrow keys send a direction angle, 0 up, 90 right, 180 down, 270 left,
                        // each at speed 4.
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 0, 4);
                        break;

                    case 40://Down
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 180, 4);
                        break;

                    case 37://Left
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 270, 4);
                        break;

                    case 39://Right
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 90, 4);
                        break;

                    // Page Up, Page Down, Home and End repeat the up, down, left and right moves
                    // of the arrow keys.
                    case 33://Page up
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 0, 4);
                        break;

                    case 34://Page down
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 180, 4);
                        break;

                    case 36://Home
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 270, 4);
                        break;

                    case 35://End
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Move, 90, 4);
                        break;

                    // Insert zooms out and Delete zooms in, with no speed argument.
                    case 45://Insert
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.ZoomOut);
                        break;

                    case 46://Delete
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.ZoomIn);
                        break;

                    // Codes 96 to 105 are the numeric keypad digits. Numpad 0 and Numpad 1 both go
                    // to preset 1, while digits 2 to 9 go to the preset with the same number, for
                    // example Numpad 7 sends GotoPreset 7.
                    case 96://Numpad 0
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 1);
                        break;
                    case 97://Numpad 1
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 1);
                        break;

                    case 98://Numpad 2
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 2);
                        break;


                    case 99://Numpad 3
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 3);
                        break;


                    case 100://Numpad 4
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 4);
                        break;


                    case 101://Numpad 5
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 5);
                        break;


                    case 102://Numpad 6
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 6);
                        break;


                    case 103://Numpad 7
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 7);
                        break;

                    case 104://Numpad 8
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 8);
                        break;

                    case 105://Numpad 9
                        _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GotoPreset, 9);
                        break;
                }
                // Keys not listed in the switch send no command, and the message is still passed
                // on.
                return false;
            }

            // 257 is the key-up message.
            if (m.Msg == 257)
            {
                // Any key release sends StopCommand, whichever key it was, so releasing a letter
                // key also stops movement started from the arrows.
                _connection.VideoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.Stop);
                return false;
            }
            // Any message that is neither key-down nor key-up is passed on unchanged.
            return false;
        }
    }
}
