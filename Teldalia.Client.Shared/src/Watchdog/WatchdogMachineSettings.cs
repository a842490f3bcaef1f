/*
 * User control that edits a PmodMachineSettings model through a BindingSource and shows the
 * model's validation errors beside the matching controls. Initialize must run before use: it
 * subscribes to the model's three events, binds the model and hands it to the processes page. Live
 * updates refresh the bindings, and each validation pass first clears the errors and then sets new
 * ones. Dispose removes the subscriptions. Close is raised through OnClose, which does nothing
 * when no one listens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;

using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.Shared.Watchdog
{
    public partial class WatchdogMachineSettings : XtraUserControl
    {        
        public event VoidDelegate Close;

        private PmodMachineSettings model;

        protected void OnClose()
        {
            if (Close != null)
            {
                Close();
            }
        }

        public WatchdogMachineSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model reference is kept so Dispose can unsubscribe. Until this runs, the binding
        /// source holds only the type set by the designer.
        /// </summary>
        public void Initialize(PmodMachineSettings presentationModel)
        {
            model = presentationModel;
            model.Validating += new EventHandler(model_Validating);
            model.ValidatingError += new ValidationErrorHandler(model_ValidatingError);
            model.LiveDataUpdated += new EventHandler(model_LiveDataUpdated);

            bindPmodMachineSettings.DataSource = model;
            pageMachineProcesses1.Initialize(model);
        }

        /// <summary>
        /// ResetBindings(false) rereads every bound value, such as the CPU and network percentages,
        /// without rereading property metadata.
        /// </summary>
        void model_LiveDataUpdated(object sender, EventArgs e)
        {
            bindPmodMachineSettings.ResetBindings(false);
        }

        void model_Validating(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// Controls are matched by Name against PropertyName, searching nested controls too. Only
        /// the first match gets the message, and errors with no matching control are dropped.
        /// </summary>
        void model_ValidatingError(List<ValidationError> errorList)
        {
            Control[] controls;
            foreach (ValidationError ve in errorList)
            {
                controls = this.Controls.Find(ve.PropertyName, true);

                if (controls.Length > 0)
                {
                    dxErrorProvider1.SetError(controls[0], ve.ErrorMessage);
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OnClose();            
        }  

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            OnClose();
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            CustomMessageBox.Show("Perhaps in the future we can tie this into the LiveLog.exe so that it will \nautomatically display the current log output for the chosen process. This would \nbasically be equivalent to Genetec's Console feature.");
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal by
        /// target and method. The null check covers a control disposed before Initialize.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && model != null)
            {
                model.Validating -= new EventHandler(model_Validating);
                model.ValidatingError -= new ValidationErrorHandler(model_ValidatingError);
                model.LiveDataUpdated -= new EventHandler(model_LiveDataUpdated);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }       
    }
}
