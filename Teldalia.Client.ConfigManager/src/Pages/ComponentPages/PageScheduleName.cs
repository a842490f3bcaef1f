/*
 * Shows a popup page that asks for a schedule name, with one text box and an OK/Cancel button
 * strip. Each edit copies the box's text into the cached scheduleName. LoadData can swap the label
 * for template schedules. OK finds the hosting form as an IPopupForm, sets its DialogResult and
 * DialogValue from the cache, and disposes the page; Cancel sets only DialogResult. Dispose raises
 * ControlDisposing first, so the edit handler stops updating the cache during teardown.
 */
#region using directives

using System;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using DevExpress.XtraEditors.DXErrorProvider;
using Teldalia.Client.Shared.Interfaces;
#endregion

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {

    /// <summary>
    /// Summary description for PageScheduleName.
    /// </summary>
    public class PageScheduleName : ConfigPageBase, IConfigPage {
        /// <summary>
        /// Holds the enum's zero value until LoadData records the node type it was given.
        /// </summary>
        private TeldaliaNodeType selectedNodeType = 0;
        /// <summary>
        /// Written only by the edit handler, and read by the OK branch and by ScheduleName.
        /// </summary>
        private string scheduleName; 
		private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel 
            tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblScheduleName;
        private DevExpress.XtraEditors.TextEdit txtScheduleName;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;

        public PageScheduleName() {
            // Builds the controls and wires the edit and button handlers; the label keeps its
            // designer text until LoadData runs.
            InitializeComponent();
        }


		#region Properties

        /// <summary>
        /// Holds the text as of the last edit event, or null if the box was never edited.
        /// </summary>
        public string ScheduleName {
            get { return this.scheduleName; }
        }

		#endregion


        #region Private Methods

		/// <summary>
		/// Before dispose components
		/// </summary>
		/// <param name="disposing"></param> 
		private void BeforeDisposeComponents(bool disposing) { 
			// Records the disposing flag so txtScheduleName_EditValueChanged can tell that
			// teardown has started.
			this.ControlDisposing = disposing;
		}

        #endregion

        #region IConfigPage methods

        /// <summary>
        /// Only a template schedule changes the label text; any other node type keeps the designer
        /// label and is just remembered.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType) {
            selectedNodeType = nodeType;
            // Has a single case, so every other node type falls through and leaves the label
            // unchanged.
            switch (nodeType) {
                case TeldaliaNodeType.TemplateSchedule: 

                    this.lblScheduleName.Text = 
                        Teldalia.Client.ConfigManager.Properties.Resources.TemplateScheduleName;
                    break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing) {
            // ControlDisposing is set before the components and base are disposed, so edit events
            // raised during teardown are ignored.
            this.BeforeDisposeComponents(disposing);
            if (disposing ) {
                // Managed components are released only on an explicit dispose, not from a
                // finalizer path.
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
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(
                    typeof(PageScheduleName));
            this.tableLayoutPanel1 = 
                new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblScheduleName = new DevExpress.XtraEditors.LabelControl();
            this.txtScheduleName = new DevExpress.XtraEditors.TextEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)
                (this.txtScheduleName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, 
                "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.lblScheduleName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtScheduleName, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblScheduleName
            // 
            this.lblScheduleName.AccessibleDescription = null;
            this.lblScheduleName.AccessibleName = null;
            resources.ApplyResources(this.lblScheduleName, "lblScheduleName");
            this.lblScheduleName.Appearance.Font = new System.Drawing.Font(
                "Tahoma", 9F);
            this.lblScheduleName.Appearance.Options.UseFont = true;
            this.lblScheduleName.Name = "lblScheduleName";
            // 
            // txtScheduleName
            // 
            resources.ApplyResources(this.txtScheduleName, "txtScheduleName");
            this.txtScheduleName.BackgroundImage = null;
            this.txtScheduleName.EditValue = null;
            this.txtScheduleName.Name = "txtScheduleName";
            this.txtScheduleName.Properties.AccessibleDescription = null;
            this.txtScheduleName.Properties.AccessibleName = null;
            this.txtScheduleName.Properties.Appearance.Font = 
                new System.Drawing.Font("Tahoma", 9F);
            this.txtScheduleName.Properties.Appearance.Options.UseFont = true;
            this.txtScheduleName.Properties.AutoHeight = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.AutoHeight")));
            this.txtScheduleName.Properties.Mask.AutoComplete = 
                ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtScheduleName.Properties.Mask.AutoComplete")));
            this.txtScheduleName.Properties.Mask.BeepOnError = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.Mask.BeepOnError")));
            this.txtScheduleName.Properties.Mask.EditMask = 
                resources.GetString("txtScheduleName.Properties.Mask.EditMask");
            this.txtScheduleName.Properties.Mask.IgnoreMaskBlank = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.Mask.IgnoreMaskBlank")));
            this.txtScheduleName.Properties.Mask.MaskType = 
                ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtScheduleName.Properties.Mask.MaskType")));
            this.txtScheduleName.Properties.Mask.PlaceHolder = 
                ((char)(resources.GetObject("txtScheduleName.Properties.Mask.PlaceHolder")));
            this.txtScheduleName.Properties.Mask.SaveLiteral = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.Mask.SaveLiteral")));
            this.txtScheduleName.Properties.Mask.ShowPlaceHolders = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.Mask.ShowPlaceHolders")));
            this.txtScheduleName.Properties.Mask.UseMaskAsDisplayFormat = 
                ((bool)(resources.GetObject("txtScheduleName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtScheduleName.Properties.MaxLength = 40;
            this.txtScheduleName.EditValueChanged += 
                new System.EventHandler(this.txtScheduleName_EditValueChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 
                9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = 
                DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = 
                (Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButton.OK | 
                    Teldalia.Client.Shared.Pages.PageButton.Cancel));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += 
                new Teldalia.Client.Shared.Pages.ButtonEventHandler(
                    this.pageButtons1_ButtonClick);
            // 
            // PageScheduleName
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageScheduleName";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)
                (this.txtScheduleName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Page Buttons events

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e) {
            // The strip is built with only OK and Cancel, so any other button type does nothing
            // here.
            switch (e.ClickedButtonType) {
                case PageButton.OK:
                    // If the containing form is not an IPopupForm, no result is recorded, but the
                    // page still disposes itself.
                    IPopupForm iPopupForm = this.FindForm() as IPopupForm;
                    if (iPopupForm != null) {
                        iPopupForm.DialogResult = DialogResult.OK;
                        // The returned value is the last text seen by the edit handler, so it
                        // stays null if the user never typed anything.
                        iPopupForm.DialogValue = this.scheduleName;
                    }
                    // The page disposes itself after setting the result, so the host form must
                    // read DialogValue without touching this page again.
                    this.Dispose();
                    break;
                case PageButton.Cancel:
                    // Reuses the variable declared in the OK case, because both switch sections
                    // share one scope.
                    iPopupForm = this.FindForm() as IPopupForm;
                    if (iPopupForm != null) {
                        iPopupForm.DialogResult = DialogResult.Cancel;
                    }
                    this.Dispose();
                    break;
            }
        }
        #endregion

        private void txtScheduleName_EditValueChanged(object sender, EventArgs e) {
            // The text box fires this while the page is being torn down; once ControlDisposing is
            // set the cached name must stay as it was when OK was pressed.
            if (this.ControlDisposing) { return; }
            // The text is re-read on every change, so the cache always matches the latest edit;
            // the designer caps typed input at 40 characters.
            this.scheduleName = this.txtScheduleName.Text;
        }
    }
}
