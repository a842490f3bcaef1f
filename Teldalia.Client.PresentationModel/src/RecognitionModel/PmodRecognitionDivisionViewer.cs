/*
 * Presentation model for a divided recognition view. It reads the selected device from a shared
 * PmodRecognition module and relays that module's device changes as UpdateEvent. It also turns
 * tile size and division mode choices into events plus saved user settings. SetTileSize and
 * DivisionMode raise their event first and then persist the value, so listeners see the change
 * before the setting is stored.
 */
using System;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionDivisionViewer : PmodRecognitionBase
    {
        PmodRecognition recognitionModule;

        public PmodRecognition RecognitionModule
        {
            get { return recognitionModule; }
        }

        public Device SelectedDevice
        {
            get { return RecognitionModule.SelectedDevice; }
        }

        public event EventHandler ChannelSizeChanged;
        public event EventHandler DivisionModeChanged;
        public event EventHandler UpdateEvent;

        public PmodRecognitionDivisionViewer(IClientMainPM model, PmodRecognition recognitionModule)
            : base(model)
        {
            this.recognitionModule = recognitionModule;
            this.recognitionModule.ChangedSelectedDevice += new EventHandler(recognitionModule_ChangedSelectedDevice);
        }

        private void recognitionModule_ChangedSelectedDevice(object sender, EventArgs e)
        {
            OnUpdateEvent();
        }

        public void SetTileSize(string tileSize)
        {
            this.OnChannelSizeChanged(tileSize);

            this.DataModel.UserSettings.SetSettingValue(UserSettingNames.RecognitionChannelSize, tileSize);
        }

        public void DivisionMode(bool value)
        {
            this.OnDivisionModeChanged(value);

            // The setting is stored as the bool's text form, "True" or "False".
            this.DataModel.UserSettings.SetSettingValue(UserSettingNames.RecognitionChannelMode, value.ToString());
        }

        /// <summary>
        /// Handlers receive the tile size string itself as the sender, not this object, so they
        /// must cast sender to read it.
        /// </summary>
        private void OnChannelSizeChanged(string tileSize)
        {
            if (null != this.ChannelSizeChanged)
                this.ChannelSizeChanged(tileSize, EventArgs.Empty);
        }

        private void OnDivisionModeChanged(bool value)
        {
            // Same pattern as above: the sender is the boxed bool value.
            if (null != this.DivisionModeChanged)
                this.DivisionModeChanged(value, EventArgs.Empty);
        }

        private void OnUpdateEvent()
        {
            if (null != this.UpdateEvent)
                this.UpdateEvent(this, EventArgs.Empty);
        }
    }
}
