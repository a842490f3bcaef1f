/*
 * Turns user input into PTZ commands for subscribers of PTZCommandFired, whether it comes from
 * this control's buttons or from the embedded dial, which is relayed through the same event. Zoom
 * and focus buttons send a motion command on mouse down and Stop on mouse up, so motion lasts only
 * while a button is held. The preset buttons send GotoPreset with a fixed number, and the go-to
 * button sends the number typed in the text box. PTZCommandInterval has no storage of its own
 * here; it reads and writes the dial's value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.PTZControl
{
    public partial class PTZControl : System.Windows.Forms.UserControl, IPTZControl
    {
        #region Public Events
        public event PTZCommandHandler PTZCommandFired;
        public event PTZCommandAbsoluseMoveHandler PTZCommandAbsoluteMoveFired;
        #endregion

        #region Public Events Methods
        protected void OnPtzCommandFired(PTZCommand cmd, params object[] args)
        {
            // Checking for null keeps the raise from throwing a NullReferenceException when nobody
            // has subscribed.
            if (PTZCommandFired != null)
                PTZCommandFired(cmd, args);
        }
        protected void OnPTZCommandAbsoluteMoveFired(int panPos,
            int tiltPos, int zoomPos, int focusPos)
        {
            // Raised only when there is a subscriber; the four positions are passed on in the
            // order they were given.
            if (PTZCommandAbsoluteMoveFired != null)
                PTZCommandAbsoluteMoveFired(panPos, tiltPos, zoomPos, focusPos);
        }
        #endregion

        #region Constructors
        public PTZControl()
        {
            // InitializeComponent has to run first because it creates the dial and buttons that
            // the subscriptions below use; wiring them earlier would throw on null fields.
            InitializeComponent();
            //set double buffering
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Commands from the dial are sent through OnPtzCommandFired, so subscribers see dial
            // and button commands on a single event.
            ptzControlDial1.PTZCommandFired += new PTZCommandHandler(ptzControlDial1_PTZCommandFired);
            SetButtonHandlers();
           
        }

        void ptzControlDial1_PTZCommandFired(PTZCommand command, params object[] args)
        {
            // The args array goes through as a single array rather than wrapped in another one, so
            // the dial's parameters reach subscribers unchanged.
            OnPtzCommandFired(command, args);
        }
        #endregion

        #region Public Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PTZCommandInterval
        {
            // The designer neither shows nor serializes this property, so the dial's own setting
            // stays the only source of the value.
            get { return ptzControlDial1.PTZCommandInterval; }
            set { ptzControlDial1.PTZCommandInterval = value; }
        }
        #endregion

        #region Public Button Handlers
        /// <summary>
        /// MouseDown and MouseUp are used instead of Click so that holding a button keeps the
        /// motion going until release; all six buttons share PtzButtonStop for release.
        /// </summary>
        void SetButtonHandlers()
        {
            //down events
            btnZoomIn.MouseDown += new MouseEventHandler(btnZoomIn_MouseDown);
            btnZoomOut.MouseDown += new MouseEventHandler(btnZoomOut_MouseDown);
            btnFocusIn.MouseDown += new MouseEventHandler(btnFocusIn_MouseDown);
            btnFocusOut.MouseDown += new MouseEventHandler(btnFocusOut_MouseDown);
            btnIrisIn.MouseDown += new MouseEventHandler(btnIrisIn_MouseDown);
            btnIrisOut.MouseDown += new MouseEventHandler(btnIrisOut_MouseDown);
            //up events
            btnZoomIn.MouseUp += new MouseEventHandler(PtzButtonStop);
            btnZoomOut.MouseUp += new MouseEventHandler(PtzButtonStop);
            btnFocusIn.MouseUp += new MouseEventHandler(PtzButtonStop);
            btnFocusOut.MouseUp += new MouseEventHandler(PtzButtonStop);
            btnIrisIn.MouseUp += new MouseEventHandler(PtzButtonStop);
            btnIrisOut.MouseUp += new MouseEventHandler(PtzButtonStop);
        }

        private void btnZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            // The zoom commands carry 4 as their single argument, while the focus commands below
            // carry none, so their args array is empty.
            OnPtzCommandFired(PTZCommand.ZoomIn, 4);
        }

        private void btnZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            OnPtzCommandFired(PTZCommand.ZoomOut, 4);
        }

        private void btnFocusIn_MouseDown(object sender, MouseEventArgs e)
        {
            OnPtzCommandFired(PTZCommand.FocusIn);
        }

        private void btnFocusOut_MouseDown(object sender, MouseEventArgs e)
        {
            OnPtzCommandFired(PTZCommand.FocusOut);
        }

        private void btnIrisIn_MouseDown(object sender, MouseEventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void btnIrisOut_MouseDown(object sender, MouseEventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void PtzButtonStop(object sender, MouseEventArgs e)
        {
            // Stop carries no argument and does not say which button was released, so it ends
            // whatever motion is running.
            OnPtzCommandFired(PTZCommand.Stop);
        }

        private void btnTour1_Click(object sender, EventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void btnTour2_Click(object sender, EventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void btnTour3_Click(object sender, EventArgs e)
        {
            Global.NotYetImplemented();
        }

        private void btnGoToPreset_Click(object sender, EventArgs e)
        {
            int preset;
            // Empty text, non-numeric text or a number outside the int range sends nothing; for
            // example, "12" sends GotoPreset with 12.
            if (int.TryParse(txtPreset.Text, out preset))
            {
                OnPtzCommandFired(PTZCommand.GotoPreset, preset);
            }
        }

        private void btnPreset1_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 1);
        }

        private void btnPreset2_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 2);
        }

        private void btnPreset3_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 3);
        }

        private void btnPreset4_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 4);
        }

        private void btnPreset5_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 5);
        }

        private void btnPreset6_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 6);
        }

        private void btnPreset7_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 7);
        }

        private void btnPreset8_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 8);
        }

        private void btnPreset9_Click(object sender, EventArgs e)
        {
            OnPtzCommandFired(PTZCommand.GotoPreset, 9);
        }

        private void btnPreset0_Click(object sender, EventArgs e)
        {
            // The 0 button asks for preset 0, not 10.
            OnPtzCommandFired(PTZCommand.GotoPreset, 0);
        }
        #endregion
    }
}
