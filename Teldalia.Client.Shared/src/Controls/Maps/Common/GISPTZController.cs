/*
 * Tool window that hosts a PTZ control panel for one device's camera and keeps itself glued to its
 * owner form through Snap. The constructor loads the embedded panel with the connection, the
 * camera and the command interval from system settings. It then subscribes so that every PTZ
 * command the panel raises is forwarded to the connection's video manager for this device. WndProc
 * passes window-position messages to Snap before default handling, so snapping can rewrite a
 * proposed position before it takes effect.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;


namespace Teldalia.Client.Shared.Controls.Maps.Common
    {
    public partial class GISPTZController : CustomXtraForm
        {
        #region variables

        /// <summary>
        /// Distance in pixels within which an edge of this window is pulled onto an edge of the
        /// owner.
        /// </summary>
        private int _iDockGap = 30;
        private Snap _snap;

        BRANELORConnection _connection;
        Teldalia.Common.Entities.Device _device;

        #endregion

        #region constructor

        public GISPTZController(BRANELORConnection connection, Teldalia.Common.Entities.Device device, Form owner)
            {
            InitializeComponent();

            _connection = connection;
            _device = device;

            this.Owner = owner;

            ptzController1.LoadData(_connection, _device.Camera, connection.Data.SystemSettings.PTZCommandInterval);
            ptzController1.PTZCommandFired += new Teldalia.Client.Shared.Interfaces.PTZCommandHandler(ptzController1_PTZCommandFired);

            // Snap subscribes to the Move events of both forms here, so the owner passed in must
            // not be null.
            _snap = new Snap(owner, this);
            }
        #endregion

        #region window events

        /// <summary>
        /// Re-targets snapping to another form and moves this window against that form's right
        /// edge.
        /// </summary>
        public void setSnapParent(Form f)
            {
            _snap.OwnerChange(f, this);
            }

        public void LoadData()
            {
            ptzController1.LoadData(_connection, _device.Camera, _connection.Data.SystemSettings.PTZCommandInterval);
            // Height is 206 pixels plus the panel's layout size; for example, a layout size of 100
            // gives 306.
            this.Height = 215 + ptzController1.getLayoutSize()-9;
            }


        protected override void WndProc(ref Message m)
            {
            // Guards against messages that arrive while InitializeComponent runs, before _snap
            // exists.
            if (_snap != null)
                {
                if (m.Msg == _snap.Get_WM_WINDOWPOSCHANGING)
                    {
                    _snap.OnWindowPosChanging(m.LParam, _iDockGap);
                    }
                else if (m.Msg == _snap.Get_WM_WINDOWPOSCHANGED)
                    {
                    _snap.OnWindowPosChanged(m.LParam, _iDockGap);
                    }
                }
            base.WndProc(ref m);
            }
        #endregion

        #region PTZ events

        /// <summary>
        /// Forwards the command and its arguments unchanged, tagged with this window's device ID.
        /// </summary>
        void ptzController1_PTZCommandFired(Teldalia.Client.Shared.Interfaces.PTZCommand command, object[] args)
            {
            ((ILiveStreamHandler)_connection.VideoManager).ExecutePTZCommand(_device.DeviceID, command, args);
            }


        private void GISPTZController_Shown(object sender, EventArgs e)
            {
            this.Height = 215 + ptzController1.getLayoutSize()-9;
            }

        #endregion

        }
    }
