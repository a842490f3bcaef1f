/*
 * Hosts one HotspotControl and ties it to a search model's camera handler and to a stream session.
 * LoadData registers the control with the handler and initializes it for the given session.
 * OnDockChanged finds the parent form once, so the hotspot is cleared when that form closes.
 * Dispose calls BeforeDisposeComponents first, which removes that form subscription, unregisters
 * the control and uninitializes it.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.Search;

namespace Teldalia.Client.Search.DockPanels
{
    public partial class HotspotDockPanel : TeldaliaPageBase
    {
        PmodSearch pmodSearch = null;
        Form parentForm = null;

        public HotspotDockPanel()
        {
            InitializeComponent();
        }
        
        #region Properties

        public IHotspotControl HotspotControl
        {
            get { return this.hotspotControl1; }
        }

        protected PmodSearch PresentationModel
        {
            get {return this.pmodSearch;}
            set {this.pmodSearch = value;}
        }

        /// <summary>
        /// Null when no model is set or the model has no VideoManager.
        /// </summary>
        protected ICameraHandler HotspotCameraHandler
        {
            get
            {
                if (this.PresentationModel == null || this.PresentationModel.VideoManager == null)
                {
                    return null;
                }

                return this.PresentationModel.VideoManager.SearchCameraHandler;
            }
        }
        #endregion

        private void BeforeDisposeComponents(bool disposing)
        {
            if (this.parentForm != null)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // they share the same target and method.
                this.parentForm.FormClosing -= new FormClosingEventHandler(parentForm_FormClosing);
            }

            if (this.HotspotCameraHandler != null)
            {
                this.HotspotCameraHandler.UnregisterHotspotControl(this.hotspotControl1);
            }

            this.hotspotControl1.UnInitializeControl();
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);

            // FindForm returns null while the panel is not yet on a form, so the lookup repeats on
            // later dock changes until a form is found. After that it never runs again, which
            // keeps a single subscription.
            if (this.parentForm == null)
            {
                this.parentForm = this.FindForm();

                if (this.parentForm != null)
                {
                    this.parentForm.FormClosing += new FormClosingEventHandler(parentForm_FormClosing);
                }
            }
        }

        public void LoadData(PmodSearch model, int streamSessionID)
        {
            this.PresentationModel = model;

            // Requires a model whose VideoManager is set, because HotspotCameraHandler is
            // dereferenced here without a null check.
            this.HotspotCameraHandler.UnregisterHotspotControl(this.hotspotControl1);
            this.HotspotCameraHandler.RegisterHotspotControl(this.hotspotControl1);

            // Example: if the control was initialized for session 5 and this call passes 7, it is
            // uninitialized and then initialized below for 7. A call that passes 5 leaves it as it
            // is.
            if (this.hotspotControl1.IsInitialized == true && this.hotspotControl1.StreamSessionID != streamSessionID)
            {
                this.hotspotControl1.UnInitializeControl();
            }

            if (this.hotspotControl1.IsInitialized == false)
            {
                this.hotspotControl1.InitializeControl(this.PresentationModel.Connection, HotspotMode.Search, streamSessionID);
            }
            
        }

        public void ActivateHotspot()
        {
            this.hotspotControl1.ActivateHotspot();
        }

        public void SetActiveDisplay(int displayID, Camera camera)
        {
            this.hotspotControl1.SetActiveDisplay(displayID, camera);
        }

        #region Event Handler

        private void parentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.hotspotControl1.ClearHotspot();
        }

        #endregion
    }
}
