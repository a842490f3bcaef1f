/*
 * Shows a PTZ tour picker: a lookup lists the tour types the caller or a device supports, a spin
 * editor holds a tour number, and the Start and Stop buttons turn these into a PTZ command raised
 * through PTZCommandFired. One of the LoadData overloads must fill the lookup before Start is
 * clicked, because the Start handler casts the lookup's value to a TourType. Subscribers get the
 * command plus a one-element argument array holding the spin value as an int.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.PTZControl
{
    public partial class PTZTourExtend : DevExpress.XtraEditors.XtraUserControl
    {
        public PTZTourExtend()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Backing delegate for PTZCommandFired; it stays null until a handler is added.
        /// </summary>
        private Teldalia.Client.Shared.Interfaces.PTZCommandHandler ptzCommandFired = null;
        public event Teldalia.Client.Shared.Interfaces.PTZCommandHandler PTZCommandFired
        {
            // Synchronized locks on the control instance, so concurrent add and remove calls run
            // one at a time.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ptzCommandFired += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ptzCommandFired -= value;
            }
        }
        /// <summary>
        /// With no subscribers the command is dropped silently. Callers pass an object[] directly,
        /// which binds as the params array itself, so handlers receive a single-element array
        /// rather than a nested one.
        /// </summary>
        private void OnPTZCommandFired(Teldalia.Client.Shared.Interfaces.PTZCommand command, params object[] args)
        {
            if (ptzCommandFired == null)
            {
                return;
            }
            ptzCommandFired(command, args);
        }

        /// <summary>
        /// The list is rebuilt only when the flag set changes. Because this starts at ALL, calling
        /// LoadData(TourType.ALL) on a fresh control leaves the lookup empty.
        /// </summary>
        private TourType visibleTours = TourType.ALL;
        public void LoadData(TourType tours)
        {
            if (this.visibleTours != tours)
            {
                this.visibleTours = tours;
                List<Teldalia.Common.Client.GenericListItem> dataSource = new List<Teldalia.Common.Client.GenericListItem>();
                // Each match is inserted at index 0, so the list ends up in reverse check order
                // and the last match is both the first item and the selection. For example,
                // Software|Hardware gives [Hardware, Software] with Hardware selected. If no flag
                // matches, the list is empty and the value stays ALL.
                TourType selected = TourType.ALL;
                if (Convert.ToBoolean(tours & TourType.Software))
                {
                    dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Software, TourType.Software));
                    selected = TourType.Software;
                }
                if (Convert.ToBoolean(tours & TourType.Other))
                {
                    dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Other, TourType.Other));
                    selected = TourType.Other;
                }
                if (Convert.ToBoolean(tours & TourType.Swing))
                {
                    dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Swing, TourType.Swing));
                    selected = TourType.Swing;
                }
                if (Convert.ToBoolean(tours & TourType.Pattern))
                {
                    dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Pattern, TourType.Pattern));
                    selected = TourType.Pattern;
                }
                if (Convert.ToBoolean(tours & TourType.Hardware))
                {
                    dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Hardware, TourType.Hardware));
                    selected = TourType.Hardware;
                }
                this.lookUpEditTour.Properties.DataSource = dataSource;
                this.lookUpEditTour.EditValue = selected;
            }
        }

        /// <summary>
        /// A null device disables the lookup and leaves its current items and value untouched.
        /// </summary>
        public void LoadData(Device device)
        {
            if (device == null)
            {
                this.lookUpEditTour.Enabled = false;
                return;
            }
            List<Teldalia.Common.Client.GenericListItem> dataSource = new List<Teldalia.Common.Client.GenericListItem>();
            // This uses the same front-insert pattern as the other overload. A device supporting
            // every kind lists Other, Swing, Pattern, Hardware, Software, with Other selected.
            TourType selected = TourType.ALL;
            // Software tours need both a storage server ID above zero and a model that allows
            // presets.
            if ((device.StorageServerID > 0) && (device.NetworkDeviceModel.MaxPresetCount > 0))
            {
                dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Software, TourType.Software));
                selected  = TourType.Software;
            }
            if (device.NetworkDeviceModel.MaxPresetTourCount > 0)
            {
                dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Hardware, TourType.Hardware));
                selected = TourType.Hardware;
            }
            if (device.NetworkDeviceModel.MaxPatternTourCount > 0)
            {
                dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Pattern, TourType.Pattern));
                selected = TourType.Pattern;
            }
            if (device.NetworkDeviceModel.MaxSwingCount > 0)
            {
                dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Swing, TourType.Swing));
                selected = TourType.Swing;
            }
            if (device.NetworkDeviceModel.MaxOtherTourCount > 0)
            {
                dataSource.Insert(0, new Teldalia.Common.Client.GenericListItem(Teldalia.Client.Shared.Properties.Resources.Other, TourType.Other));
                selected = TourType.Other;
            }
            this.lookUpEditTour.Properties.DataSource = dataSource;
            this.lookUpEditTour.EditValue = selected;
        }

        /// <summary>
        /// Any value without its own case, including Software and ALL, maps to StartSoftwareTour.
        /// </summary>
        private Teldalia.Client.Shared.Interfaces.PTZCommand GetPTZCommandByType(TourType type)
        {
            switch (type)
            {
                case TourType.Hardware:
                    return Teldalia.Client.Shared.Interfaces.PTZCommand.StartPresetTour;
                case TourType.Pattern:
                    return Teldalia.Client.Shared.Interfaces.PTZCommand.StartPatternTour;
                case TourType.Swing:
                    return Teldalia.Client.Shared.Interfaces.PTZCommand.StartSwing;
                case TourType.Other:
                    return Teldalia.Client.Shared.Interfaces.PTZCommand.StartOtherTour;
            }
            return Teldalia.Client.Shared.Interfaces.PTZCommand.StartSoftwareTour;
        }
        private void butStart_Click(object sender, EventArgs e)
        {
            // The lookup's value is the TourType that LoadData set or the user picked from the
            // list.
            TourType type = (TourType)this.lookUpEditTour.EditValue;
            this.OnPTZCommandFired(this.GetPTZCommandByType(type), new object[] { Convert.ToInt32(this.spinEditNumber.EditValue) });
        }

        private void butStop_Click(object sender, EventArgs e)
        {
            // Stop sends the same spin number as Start but carries no tour type, so one command
            // serves every kind.
            this.OnPTZCommandFired(Teldalia.Client.Shared.Interfaces.PTZCommand.StopTour, new object[] { Convert.ToInt32(this.spinEditNumber.EditValue) });
        }

        private void spinEditNumber_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // This cancels any edit above MaxValue, which is 999 in the designer. For example,
            // typing 1000 is rejected and the old value kept. Values at or below the maximum pass
            // unchecked here.
            if (Convert.ToInt32(e.NewValue) > Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)sender).Properties.MaxValue))
                e.Cancel = true;
        }
    }
}
