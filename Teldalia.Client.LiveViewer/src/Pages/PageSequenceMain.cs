/*
 * A page control that shows whatever the shared commands model selects: a sequence played step by
 * step, a single view layout, a map, or a group of sequences or layouts. LoadData must run once
 * before any button or command is used, because every handler reads PresentationModel.
 * CommandExecuted decides what is shown and switches the wizard page by casting PageType to a page
 * index. Pressing Start hands the step loop to dwellTimer: each tick advances sequenceIndex with
 * wrap-around, and StartSequence sets the next dwell time and loads that step. Visibility changes
 * of the parent or the module suspend or resume video streaming.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.LiveViewer.TreeViewHandlers;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;
using Teldalia.Client.Shared.Controls.Wizard;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.LiveViewer.Pages
{
    public partial class PageSequenceMain : TeldaliaPageBase
    {
        /// <summary>
        /// The values are used directly as wizard page indexes, so they must stay in the order the
        /// pages were added to wizard1: LiveView 0, ImageMap 1, CADMap 2, GroupView 3.
        /// </summary>
        public enum PageType
        {
            LiveView = 0,
            ImageMap,
            CADMap,
            GroupView
        }

        #region Event

        //Pass View_sequence object to parent
        public event EventHandler ClickItemEvent;

        /// <summary>
        /// The clicked item is passed as the sender rather than this page, so subscribers read the
        /// item from sender.
        /// </summary>
        private void OnClickItemEvent(object item)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var ev = ClickItemEvent;
            if (ev != null)
            {
                ev(item, EventArgs.Empty);
            }
        }

        public event EventHandler TileClickEvent;

        private void OnTileClickEvent()
        {
            var ev = TileClickEvent;
            if (ev != null)
            {
                // Unlike ClickItemEvent, this event's sender is the page itself; callers query
                // SelectedCamera to find what was clicked.
                ev(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Position of the current step in PresentationModel.SequenceList; it is reset to 0 when a
        /// new sequence is selected and wraps in both directions.
        /// </summary>
        private int sequenceIndex = 0;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can touch the controls
        /// directly; its interval is reset for every step.
        /// </summary>
        private Timer dwellTimer = new Timer();
        /// <summary>
        /// Stays null until LoadData and is set back to null during disposal.
        /// </summary>
        private PmodSequenceView pmod;
        /// <summary>
        /// The parent whose VisibleChanged is currently subscribed, kept so the handler can be
        /// detached when the parent changes or the page is disposed.
        /// </summary>
        private Control previousParent;
        private LiveDisplayPopupHandler liveDisplayPopupHandler;
        /// <summary>
        /// Records which kind of item was last selected, as a command value.
        /// </summary>
        public CommandEnum CurrentEnum;

        public PageSequenceMain()
        {
            InitializeComponent();
            InitializeControl();
        }

        #region"Property"

        private PmodSequenceView PresentationModel
        {
            get { return pmod; }
        }

        public bool AllowStretching
        {
            get { return liveView1.AllowStretching; }
            set { liveView1.AllowStretching = value; }
        }

        public bool FixedLayout
        {
            get { return liveView1.FixedLayout; }
            set { liveView1.FixedLayout = value; }
        }

        public bool LockTiles
        {
            get { return liveView1.IsLocked; }
            set { liveView1.IsLocked = value; }
        }

        public PageType CurrentPageType
        {
            // Correct only while PageType matches the wizard page order.
            get { return (PageType)wizard1.PageIndex; }
        }

        public Camera SelectedCamera
        {
            get
            {
                if (liveView1.SelectedTile == null)
                    return null;
                return liveView1.SelectedTile.AssignedCamera;
            }
        }

        #endregion

        #region"Initialization"

        private void InitializeControl()
        {
            dwellTimer.Tick += new EventHandler(dwellTimer_Tick);
            pageViewSequenceGroup1.ClickItemEvent += pageViewSequenceGroup1_ClickItemEvent;

            // Nothing is running yet, so only Start is usable.
            m_btnStop.Enabled = false;

        }

        #endregion

        #region"Display"

        /// <summary>
        /// A single view has no steps, so the step controls in the bottom panel are hidden.
        /// </summary>
        private void LoadView(ViewLayout view)
        {
            wizard1.PageIndex = (int)PageType.LiveView;

            liveView1.UpdateDisplayLayout(view.Layout, false);

            foreach (var ta in view.TileAssignments)
            {
                if (ta.Camera != null) liveView1.StartVideoInSpecifiedTile(ta.Camera, ta.Position, true);
            }

            m_panelBottom.Visible = false;
        }

        private void LoadMap(Map map)
        {
            // Only image maps load data here; a CAD map gets its wizard page selected but nothing
            // is loaded into it.
            if (map.GetNodeType() == TeldaliaNodeType.ImageMap)
            {
                (imageMapController1).LoadData(PresentationModel.Connection, map,
                                                  ImageMapController.ModeType.ViewerMode);
            }

        }

        /// <summary>
        /// A step is one of three kinds, checked in this order: a lone camera, a map, or a view
        /// layout. A step with a map but an unhandled node type leaves the page index unchanged.
        /// </summary>
        private void LoadSequence(Sequence_x_View sequence)
        {
            if (sequence.Camera != null && sequence.ViewLayout == null)
            {
                wizard1.PageIndex = (int)PageType.LiveView;

                // A lone camera is shown in a one-tile layout at tile position (1,1).
                liveView1.LayoutString = "1;";

                // A device with no storage server (ID 0 or below) and no local live connection has
                // its live session opened and its source started before a tile asks for its video.
                if (sequence.Camera.Device.StorageServerID <= 0 && !sequence.Camera.Device.IsLocalConnected(ConnectionType.Live))
                {
                    PresentationModel.VideoManager.OpenSessionForLive();
                    PresentationModel.VideoManager.StartLiveSource(sequence.Camera.Device);
                }

                liveView1.StartVideoInSpecifiedTile(sequence.Camera, new Point(1, 1), true);
            }
            else if (sequence.Map != null)
            {
                switch (sequence.Map.GetNodeType())
                {
                    case TeldaliaNodeType.ImageMap:
                        wizard1.PageIndex = (int)PageType.ImageMap;
                        break;
                    case TeldaliaNodeType.CADMap:
                        wizard1.PageIndex = (int)PageType.CADMap;
                        break;
                }
                LoadMap(sequence.Map);
            }
            else
            {
                wizard1.PageIndex = (int)PageType.LiveView;
                // A step with none of camera, map or layout returns here and leaves the bottom
                // panel's visibility as it was.
                if (sequence.ViewLayout == null) return;
                liveView1.UpdateDisplayLayout(sequence.ViewLayout.Layout, false);

                foreach (var ta in sequence.ViewLayout.TileAssignments)
                {
                    if (ta.Camera != null)
                    {
                        if (ta.Camera.Device.StorageServerID <= 0 && !ta.Camera.Device.IsLocalConnected(ConnectionType.Live))
                        {
                            PresentationModel.VideoManager.OpenSessionForLive();
                            PresentationModel.VideoManager.StartLiveSource(ta.Camera.Device);
                        }

                        liveView1.StartVideoInSpecifiedTile(ta.Camera, ta.Position, false);
                    }

                }
            }

            m_panelBottom.Visible = true;
        }

        /// <summary>
        /// Requires a non-empty SequenceList and sequenceIndex inside it. DwellTime is in seconds
        /// and the timer interval is in milliseconds, so a dwell of 5 gives 5000.
        /// </summary>
        private void StartSequence()
        {
            dwellTimer.Interval = 1000 * PresentationModel.SequenceList[sequenceIndex].DwellTime;

            LoadSequence(PresentationModel.SequenceList[sequenceIndex]);

            dwellTimer.Start();
            m_btnStart.Enabled = false;
            m_btnStop.Enabled = true;

            // Manual stepping is disabled while the timer is running, so only the timer moves
            // sequenceIndex.
            m_btnPrev.Enabled = false;
            m_btnNext.Enabled = false;
        }

        #endregion

        #region"Override"

        /// <summary>
        /// Called from Dispose before the designer components are released. The timer is stopped
        /// first so no tick runs against disposed controls, and handlers are detached because the
        /// model's events hold references to this page.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            dwellTimer.Stop();

            if (PresentationModel != null)
            {
                PresentationModel.CommandsModel.CommandExecuted -= CommandsModel_CommandExecuted;
                PresentationModel.ModuleVisibleChanged -= PresentationModel_ModuleVisibleChanged;
                PresentationModel.Dispose();
                pmod = null;
            }

            if (previousParent != null)
            {
                previousParent.VisibleChanged -= Parent_VisibleChanged;
            }

            if (liveDisplayPopupHandler!=null)
            {
                liveDisplayPopupHandler.Dispose();

                liveDisplayPopupHandler = null;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Returning early on an unchanged parent prevents a second subscription to the same
            // VisibleChanged event.
            if (Parent == previousParent)
                return;

            if (previousParent != null)
            {
                previousParent.VisibleChanged -= Parent_VisibleChanged;
            }

            previousParent = Parent;

            if (previousParent != null)
            {
                previousParent.VisibleChanged += Parent_VisibleChanged;
            }
        }

        #endregion

        #region"Data"

        /// <summary>
        /// Only the first call has any effect; later calls are ignored even when they pass a
        /// different model.
        /// </summary>
        public void LoadData(PmodLiveViewer model)
        {
            if (pmod != null)
                return;

            // pmod must be assigned before the subscriptions below, because PresentationModel
            // simply returns pmod.
            pmod = new PmodSequenceView(model);
            PresentationModel.CommandsModel.CommandExecuted += CommandsModel_CommandExecuted;
            PresentationModel.ModuleVisibleChanged += PresentationModel_ModuleVisibleChanged;

            liveDisplayPopupHandler = new LiveDisplayPopupHandler(model);
            liveView1.InitDisplayControl(PresentationModel.Connection);
            liveView1.PopupHandler = liveDisplayPopupHandler;
 
        }

        /// <summary>
        /// This restores the idle button state: Start is unchecked and enabled, Stop is disabled,
        /// and manual stepping is enabled while the sequence has steps.
        /// </summary>
        public void StopSequence()
        {
            dwellTimer.Stop();

            // If this raises CheckedChanged, the handler sees the button unchecked and returns
            // without starting anything.
            m_btnStart.Checked = false;

            m_btnStart.Enabled = true;
            m_btnStop.Enabled = false;

            // Both step buttons are enabled only when there is at least one step to move to.
            m_btnPrev.Enabled = PresentationModel.SequenceList.Count > 0;
            m_btnNext.Enabled = PresentationModel.SequenceList.Count > 0;
        }

        public Image GetSelectedImage(out DateTime imageTime)
        {
            return liveView1.SaveImageForSelectedTile(out imageTime);
        }

        public void PauseDisplay()
        {
            liveView1.PauseDisplay();
        }

        public void ResumeDisplay()
        {
            liveView1.ResumeDisplay();
        }

        #endregion

        #region"EventHandler"

        /// <summary>
        /// Nothing is done while the module itself is hidden. The check uses this page's own
        /// Visible, which in Windows Forms is false whenever an ancestor is hidden.
        /// </summary>
        private void Parent_VisibleChanged(object sender, EventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.ModuleVisible)
                return;

            if (Visible)
            {
                liveView1.ResumeVideoStream();
            }
            else
            {
                liveView1.SuspendVideoStream();
            }
        }

        /// <summary>
        /// With 3 steps the index runs 0, 1, 2, then 0 again. The timer is stopped so that
        /// StartSequence can set the new step's own dwell time before restarting it.
        /// </summary>
        private void dwellTimer_Tick(object sender, EventArgs e)
        {
            //Loop the sequence

            if (sequenceIndex + 1 == PresentationModel.SequenceList.Count)
            {
                sequenceIndex = 0;
            }
            else
            {
                sequenceIndex++;
            }

            dwellTimer.Stop();
            StartSequence();
            sequenceProgress1.AddSequence(sequenceIndex);
        }

        private void PresentationModel_ModuleVisibleChanged(object sender, EventArgs e)
        {
            if (PresentationModel.ModuleVisible)
            {
                liveView1.ResumeVideoStream();
            }
            else
            {
                liveView1.SuspendVideoStream();
            }
        }

        /// <summary>
        /// Each selection command changes what is shown, sets CurrentEnum and
        /// PresentationModel.CurrentType, and stops the video that was playing.
        /// </summary>
        private void CommandsModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            CommandEnum command = e.Command;

            switch (command)
            {
                // Any running sequence is stopped, the new sequence's steps become SequenceList,
                // and the first step is loaded and marked in the progress control.
                case CommandEnum.SelectSequenceView: //Selected group contains set of Sequence
                    StopSequence();
                    CurrentEnum = CommandEnum.ShowSequenceViewer;
                    PresentationModel.CurrentType = PmodSequenceView.ViewType.Sequence;

                    liveView1.StopAllVideo();

                    var sequenceObject = e.Value as Sequence;
                   
                    PresentationModel.SequenceList = sequenceObject.Sequence_x_Views;
                    sequenceIndex = 0;
                    sequenceProgress1.LoadData(PresentationModel.SequenceList);

                    if (PresentationModel.SequenceList.Count > 0)
                    {
                        LoadSequence(PresentationModel.SequenceList[0]);
                        sequenceProgress1.AddSequence(0);
                        m_btnPrev.Enabled = true;
                        m_btnNext.Enabled = true;
                    }
                    else
                    {
                        m_btnPrev.Enabled = false;
                        m_btnNext.Enabled = false;
                    }

                    break;
                case CommandEnum.SelectViewLayout: //Selected View_sequence
                    StopSequence();
                    CurrentEnum = CommandEnum.ViewLayout;
                    PresentationModel.CurrentType = PmodSequenceView.ViewType.View;

                    liveView1.StopAllVideo();

                    var viewObject = e.Value as ViewLayout;

                    LoadView(viewObject);

                    break;

                // The sequence tree sends a click on its Sequences or Global Sequences group as
                // SelectSequenceUser or SelectSequenceGlobal.
                case CommandEnum.SelectSequenceUser:
                case CommandEnum.SelectSequenceGlobal:
                // All three commands carry a GroupNode. Only its Sequence children are collected
                // for the group page, and the bottom panel is hidden because a group has no steps.
                case CommandEnum.SequenceGroup: //Selected group contains set of Sequences
                    CurrentEnum = CommandEnum.SequenceGroup;
                    var sequenceNodeGroup = e.Value as GroupNode;
                    SortedBindingList<Sequence> sequences = new SortedBindingList<Sequence>();
                    foreach (var node in sequenceNodeGroup.ChildNodes)
                    {
                        if (node is Sequence) sequences.Add(node as Sequence);
                    }

                    PresentationModel.CurrentType = PmodSequenceView.ViewType.Sequence;

                    liveView1.StopAllVideo();

                    wizard1.PageIndex = (int)PageType.GroupView;
                    pageViewSequenceGroup1.LoadData(sequences);
                    m_panelBottom.Visible = false;
                    break;

                // Same as the sequence group case, but only ViewLayout children are collected.
                case CommandEnum.ViewLayoutGroup: //Selected group contains set of ViewLayouts
                    CurrentEnum = CommandEnum.ViewLayoutGroup;
                    var viewNodeGroup = e.Value as GroupNode;
                    SortedBindingList<ViewLayout> viewLayouts = new SortedBindingList<ViewLayout>();
                    foreach (var node in viewNodeGroup.ChildNodes)
                    {
                        if (node is ViewLayout) viewLayouts.Add(node as ViewLayout);
                    }

                    PresentationModel.CurrentType = PmodSequenceView.ViewType.View;

                    liveView1.StopAllVideo();

                    wizard1.PageIndex = (int)PageType.GroupView;
                    pageViewSequenceGroup1.LoadData(viewLayouts);
                    m_panelBottom.Visible = false;
                    break;

                case CommandEnum.ShowDockPanel:
                    var args = (ShowDockPanelEventArgs)e.Value;
                    // The sequence stops and ReadyToShowDockPanel is answered only when IsShow is
                    // true.
                    if (args.IsShow)
                    {
                        StopSequence();
                        PresentationModel.CommandsModel.ExecuteCommand(this,
                                                                       CommandEnum.ReadyToShowDockPanel, null);
                    }
                    break;
            }
        }

        private void m_btnStart_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the button, or checking it with an empty list, forces the button
            // unchecked and starts nothing.
            if (PresentationModel.SequenceList.Count == 0 || !m_btnStart.Checked)
            {
                m_btnStart.Checked = false;
                return;
            }

            StartSequence();

            PresentationModel.CommandsModel.ExecuteCommand(this,
                                                           CommandEnum.SequenceStart, null);

            // This command comes back through CommandExecuted. It stops the sequence there only if
            // its IsShow comes out true.
            PresentationModel.CommandsModel.ExecuteCommand(this,
                                                           CommandEnum.ShowDockPanel,
                                                           new ShowDockPanelEventArgs(ClientDockPanelType.Search, false));
        }

        /// <summary>
        /// Stopping also tells listeners that a dock panel may now be shown.
        /// </summary>
        private void m_btnStop_Click(object sender, EventArgs e)
        {
            StopSequence();

            PresentationModel.CommandsModel.ExecuteCommand(this,
                                                           CommandEnum.ReadyToShowDockPanel, null);
        }

        /// <summary>
        /// Stepping back from the first step wraps to the last; with 4 steps, index 0 becomes 3.
        /// </summary>
        private void m_btnPrev_Click(object sender, EventArgs e)
        {
            // count backward the sequence
            if (sequenceIndex == 0)
            {
                sequenceIndex = PresentationModel.SequenceList.Count - 1;
            }
            else
            {
                sequenceIndex--;
            }

            LoadSequence(PresentationModel.SequenceList[sequenceIndex]);

            sequenceProgress1.AddSequence(sequenceIndex);
        }

        /// <summary>
        /// Stepping forward from the last step wraps to the first, as the timer does.
        /// </summary>
        private void m_btnNext_Click(object sender, EventArgs e)
        {
            // loop the sequence
            if (sequenceIndex + 1 == PresentationModel.SequenceList.Count)
            {
                sequenceIndex = 0;
            }
            else
            {
                sequenceIndex++;
            }

            LoadSequence(PresentationModel.SequenceList[sequenceIndex]);

            sequenceProgress1.AddSequence(sequenceIndex);
        }

        //Pass View_sequence object to parent
        void pageViewSequenceGroup1_ClickItemEvent(object sender, EventArgs e)
        {
            OnClickItemEvent(sender);
        }

        /// <summary>
        /// The page is raised as the sender, so subscribers read the camera through SelectedCamera.
        /// </summary>
        void liveView1_TileClick(object sender, TileBinding tile, EventArgs e)
        {
            if (liveView1.SelectedTile != null && liveView1.SelectedTile.AssignedCamera != null)
            {
                Camera selectedCam = liveView1.SelectedTile.AssignedCamera;
            }

            OnTileClickEvent();
        }

        #endregion

    }
}
