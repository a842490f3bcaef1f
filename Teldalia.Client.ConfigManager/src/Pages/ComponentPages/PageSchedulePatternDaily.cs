/*
 * Gives the daily schedule pattern page, built by the designer, a schedule presentation model that
 * LoadData stores once. The page adds no controls of its own, and Dispose passes its disposing
 * flag through BeforeDisposeComponents before it releases the designer container and the base
 * page.
 */
#region using directives

using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using DevExpress.XtraEditors.DXErrorProvider;

#endregion

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    /// <summary>
    /// Summary description for PageSchedulePatternDaily.
    /// </summary>
    public class PageSchedulePatternDaily : ConfigPageBase, IConfigPage {
        /// <summary>
        /// Stays null until LoadData receives a model. After that it keeps that model.
        /// </summary>
        private PmodSchedule pmodSchedule = null;
		private System.ComponentModel.IContainer components;

        public PageSchedulePatternDaily() {
			InitializeComponent();

        }

		#region Properties
        protected PmodSchedule PresentationModel {
            get { return this.pmodSchedule; }
            set { this.pmodSchedule = value; }
        }
        #endregion

		#region Private Methods
        /// <summary>
        /// Initialize model
        /// </summary>
        /// <param name="model"></param>
        private void Initialize(PmodSchedule model) {
            this.PresentationModel = model;
        }


		/// <summary>
		/// Before dispose components
		/// </summary>
		/// <param name="disposing"></param> 
		private void BeforeDisposeComponents(bool disposing) { 
			// Records the disposing flag on the base page before any components are released.
			this.ControlDisposing = disposing;
		}

        #endregion

        #region IConfigPage methods

        public void LoadData(PmodSchedule model) {
            // Only the first non-null model is kept, and later calls are ignored. A null model
            // leaves this still null, so the next call can set it.
            if (this.PresentationModel == null) {
                this.Initialize(model);
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            // Runs first, so the flag is set before the container and the base page dispose.
            this.BeforeDisposeComponents(disposing);
            if (disposing ) {
                if(components != null ) {
                    components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // PageSchedulePatternDaily
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "PageSchedulePatternDaily";
            this.Size = new System.Drawing.Size(525, 120);
            this.ResumeLayout(false);
        }
		#endregion

    }
}
