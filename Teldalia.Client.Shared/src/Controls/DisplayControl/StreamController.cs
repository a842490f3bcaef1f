/*
 * Decides whether a display control's tiles run in high or low stream mode and raises
 * StreamChanged when that mode flips. InitializeController subscribes to the display control's
 * layout, channel-assignment and multi-view events. Each of those events, and each change of
 * Enabled or the high-stream threshold, re-evaluates the mode through ChangeStream(). In
 * multi-view, high mode holds while the cameras assigned to tiles number at most the threshold. A
 * disabled controller or a single view selects high mode. Disposal unsubscribes from the display
 * control.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public class StreamController : Component
    {
        private DisplayControl targetDisplayControl;
        /// <summary>
        /// Stored by InitializeController and read only by IsInitialized; no stream decision in
        /// this class uses it.
        /// </summary>
        private VideoManager videoManager;
        private IContainer components;

        public StreamController()
            : this(null)
        {
        }

        public StreamController(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            if (container != null)
            {
                // Registering with the container lets the container dispose this component when it
                // is itself disposed.
                container.Add(this);
            }

            InitializeComponent();

            // Disposing the component runs Uninitialize, so the display control stops calling back
            // into a disposed controller.
            this.Disposed += new EventHandler(StreamController_Disposed);
        }

        #region StreamChanged event
        EventHandler streamChanged;
        /// <summary>
        /// Enables, temporary change camera stream to min mode.
        /// </summary>
        public event EventHandler StreamChanged
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { streamChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { streamChanged -= value; }
        }
        /// <summary>
        /// Raises the
        /// <see cref="StreamChanged"/> event.
        /// </summary>
        protected void OnStreamChanged()
        {
            // Handlers run synchronously on the thread that changed the mode; with no subscribers
            // nothing happens.
            if (streamChanged != null)
            {
                streamChanged(this, EventArgs.Empty);
            }
        } 
        #endregion

        #region properties

        /// <summary>
        /// Threshold for multi-view: with the default 8, eight assigned cameras keep high mode and
        /// a ninth switches to low mode.
        /// </summary>
        private int highStreamCount = 8;
        [DefaultValue(8)]
        public int HightStreamCount
        {
            get { return highStreamCount; }
            set 
            {
                if(highStreamCount == value)
                {
                    return;
                }
                highStreamCount = value;
                // In the designer the value is only stored, so setting it at design time triggers
                // no stream evaluation.
                if (!this.DesignMode)
                {
                    ChangeStream();
                }
            }
        }

        private bool enabled = true;
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return enabled; }
            set 
            {
                if(enabled == value)
                {
                    return;
                }
                // Turning the controller off forces high mode at once; turning it back on
                // re-evaluates from the current tile assignment.
                enabled = value;
                if (!this.DesignMode)
                {
                    ChangeStream();
                }
            }
        }

        public DisplayControl DisplayControl
        {
            get { return targetDisplayControl; }
            set 
            {
                if(targetDisplayControl == value)
                {
                    return;
                }
                // Only stores the reference; event subscriptions happen in InitializeController,
                // not here.
                targetDisplayControl = value; 
            }
        }


        public bool IsInitialized
        {
            get
            {
                // Both the display control and the video manager must have been set, which
                // InitializeController does.
                if (this.DisplayControl == null || videoManager == null)
                {
                    return false;
                }

                return true;
            }
        }

        private bool isHighStream = true;
        /// <summary>
        /// Gets if tiles is in high stream mode.
        /// </summary>
        public bool IsHighStream
        {
            get { return isHighStream; }
            // Protected so that only this class and subclasses decide the mode; StreamChanged
            // fires only on a real change.
            protected set
            {
                if(isHighStream == value)
                {
                    return;
                }
                isHighStream = value;
                OnStreamChanged();
            }
        }

        #endregion

        private void ChangeStream()
        {
            // Checked before the display control so that a disabled controller forces high mode
            // even when no display control is set yet.
            if (!Enabled)
            {
                ChangeStream(true);
                return;
            }

            // Without a display control there is nothing to count, so the current mode is kept.
            if (this.DisplayControl == null)
            {
                return;
            }

            if (this.DisplayControl.IsMultiView)
            {
              SortedBindingList< Camera>assignedCams =  this.DisplayControl.GetAssignedCameraOnTile();
              // Example: HightStreamCount 8 with 12 assigned cameras gives 12 <= 8, which is
              // false, so low mode is chosen; with 6 cameras the result is high.
              ChangeStream(assignedCams.Count <= highStreamCount);
            }
            else
            {
                ChangeStream(true);
            }
 

        }

        private void ChangeStream(bool isHigh)
        {
            if(isHighStream == isHigh)
            {
                return;
            }
                IsHighStream = isHigh;
        }

        public void InitializeController(VideoManager manager)
        {
            // Reuses whichever DisplayControl is already assigned.
            InitializeController(manager, this.DisplayControl);
        }

        public void InitializeController(VideoManager manager, DisplayControl displayControl)
        {
            // The mode is not evaluated here; the first decision waits for a display-control event
            // or a property change.
            this.DisplayControl = displayControl;
            this.videoManager = manager;
            this.DisplayControl.LayoutChanged += new EventHandler(DisplayControl_LayoutChanged);
            this.DisplayControl.ChannelAssignmentChanged += new AssignmentChangedEventHandler(DisplayControl_ChannelAssignmentChanged);
            this.DisplayControl.MultiViewChanged += new EventHandler(DisplayControl_MultiViewChanged);
        }

        public void Uninitialize()
        {
            if (this.DisplayControl != null)
            {
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method.
                this.DisplayControl.LayoutChanged -= new EventHandler(DisplayControl_LayoutChanged);
                this.DisplayControl.ChannelAssignmentChanged -= new AssignmentChangedEventHandler(DisplayControl_ChannelAssignmentChanged);
                this.DisplayControl.MultiViewChanged -= new EventHandler(DisplayControl_MultiViewChanged);
            }
        }

        private void StreamController_Disposed(object sender, EventArgs e)
        {
            Uninitialize();
        }

        private void DisplayControl_LayoutChanged(object sender, EventArgs e)
        {
            ChangeStream();
        }

        private void DisplayControl_ChannelAssignmentChanged(object sender, AssignmentChangedEventArgs e)
        {
            ChangeStream();
        }

        private void DisplayControl_MultiViewChanged(object sender, EventArgs e)
        {
            ChangeStream();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is created in InitializeComponent and disposed only on an
            // explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
