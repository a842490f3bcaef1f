using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// The live event panel: the events the BRANELOR server fires while the monitor runs, newest
    /// first (time, event, device), keeping the last MaxEvents.
    /// </summary>
    public class PageLiveEvent : XtraUserControl
    {
        private const int MaxEvents = 500;
        private readonly ListView listEvents = new ListView();
        private readonly PmodSystemEventMonitor presentationModel;

        public PageLiveEvent(PmodSystemEventMonitor presentationModel)
        {
            this.presentationModel = presentationModel;
            listEvents.Dock = DockStyle.Fill;
            listEvents.View = View.Details;
            listEvents.FullRowSelect = true;
            listEvents.Columns.Add("Time", 140);
            listEvents.Columns.Add("Event", 160);
            listEvents.Columns.Add("Device", 160);
            Controls.Add(listEvents);
            if (presentationModel != null && presentationModel.Connection != null)
                presentationModel.Connection.EventFired += Connection_EventFired;
        }

        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EventFiredArgs>(Connection_EventFired), sender, e);
                return;
            }
            List<EventInstance> events = e.EventList ?? new List<EventInstance> { e.EventInstance };
            foreach (EventInstance instance in events)
            {
                if (instance == null) continue;
                listEvents.Items.Insert(0, new ListViewItem(new[] { instance.EventLocalDateTime.ToString("G"), instance.EventTypeDisplay, instance.DeviceName }));
            }
            while (listEvents.Items.Count > MaxEvents) listEvents.Items.RemoveAt(listEvents.Items.Count - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && presentationModel != null && presentationModel.Connection != null)
                presentationModel.Connection.EventFired -= Connection_EventFired;
            base.Dispose(disposing);
        }
    }
}
