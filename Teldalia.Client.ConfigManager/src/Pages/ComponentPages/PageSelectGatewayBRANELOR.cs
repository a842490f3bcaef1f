/*
 * Lets the user pick one server to become a gateway from a lookup list, and hands the chosen
 * Server back to the popup form that hosts the page. LoadData must run first: the first call
 * stores the model, and every call rebuilds the candidate list and selects its first entry. When
 * mustSelect is true, a FormClosing handler keeps the host form open until Apply succeeds. Apply
 * checks that something is selected, then sets the form's DialogResult and DialogValue and
 * disposes the page. Validation failures go through a private event to a handler that shows a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public class PageSelectGatewayBRANELOR : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Set only by Initialize; DataModel dereferences it, so any load of the server list before
        /// the first LoadData throws NullReferenceException.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Data source of the lookup; MakeBRANELORServers replaces it and LoadData reads its count
        /// and first item.
        /// </summary>
        private SortedBindingList<Server> branelorServers = new SortedBindingList<Server>();

        private IContainer components;
        private LabelControl labelControl1;
        private LookUpEdit cboNotGatewayBRANELOR;
        private PageButtons pageButtons1;

        /// <summary>
        /// Private event whose only subscriber is the message-box handler added in Initialize;
        /// IsSaveOK raises it through OnValidationError.
        /// </summary>
        private event ValidationErrorHandler ValidationError;

        public PageSelectGatewayBRANELOR()
        {
            InitializeComponent();
        }

        private DataModel DataModel
        {
            get { return pmodConfigManager.DataModel; }
        }

        private PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        /// <summary>
        /// The null check makes raising the event with no subscriber do nothing.
        /// </summary>
        private void OnValidationError(List<ValidationError> errors)
        {
            if (ValidationError != null)
                ValidationError(errors);
        }

        /// <summary>
        /// Keeps only BRANELOR servers not yet marked as gateways, in name order; the field is replaced
        /// rather than cleared, so the list bound to the lookup is always the new one.
        /// </summary>
        private SortedBindingList<Server> MakeBRANELORServers()
        {
            branelorServers = new SortedBindingList<Server>();
            // Example: type-matching hosts "b", "a" and "c", where "b" already has
            // IsGatewayBRANELOR set, give the list [a, c], and LoadData then preselects "a".
            var gatewayBranelorServers = DataModel.Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer);
            var branelorList = gatewayBranelorServers.Sort(EntityField.Server_HostName);
            foreach (var server in branelorList)
            {
                if (!server.IsGatewayBRANELOR)
                    branelorServers.Add(server);
            }

            return branelorServers;
        }

        private void Initialize(PmodConfigManager model)
        {
            pmodConfigManager = model;
            // LoadData calls this only while the model field is null, so the handler is subscribed
            // once per page instance.
            ValidationError += PageSelectGatewayBRANELOR_ValidationError;
        }

        private void BeforeDisposeComponents(bool disposing)
        {
                // The disposing flag is copied into the inherited ControlDisposing before
                // components or the base class are disposed.
                ControlDisposing = disposing;
        }

        private bool IsSaveOK()
        {
            var errors = new List<ValidationError>();
            // An edit value of either null or DBNull counts as no selection.
            if (cboNotGatewayBRANELOR.EditValue == null || DBNull.Value.Equals(cboNotGatewayBRANELOR.EditValue))
            {
                errors.Add(new ValidationError("NewGatewayBRANELOR", "Please select BRANELOR"));
            }

            if (errors.Count > 0)
            {
                // The errors only produce a message; returning false stops the Apply case before
                // the form is touched.
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        public void LoadData(PmodConfigManager model, bool mustSelect)
        {
            // Only the first call stores the model and subscribes the warning handler; later calls
            // reuse the first model and ignore the argument.
            if (pmodConfigManager == null)
            {
                Initialize(model);     
            }

            // The list is rebuilt on every load, so servers that became gateways since the last
            // load drop out.
            cboNotGatewayBRANELOR.Properties.DataSource = MakeBRANELORServers();
            // With no candidates the edit value is cleared, and saving then shows the
            // warning.
            if (branelorServers.Count > 0)
            {
                cboNotGatewayBRANELOR.EditValue = branelorServers[0];
            }
            else
            {
                cboNotGatewayBRANELOR.EditValue = null;
            }

            // Registration needs the page to already sit inside its popup form; if FindForm
            // returns no IPopupForm, nothing blocks closing.
            if (mustSelect)
            {
                var popupForm = FindForm() as IPopupForm;
                if (popupForm != null)
                {
                    ((Form)popupForm).FormClosing -= PageSelectGatewayBRANELOR_FormClosing;
                    ((Form)popupForm).FormClosing += PageSelectGatewayBRANELOR_FormClosing;
                }
            }
        }

        private void PageSelectGatewayBRANELOR_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Only Apply is handled, since the button bar is set up with PageButtonsType.Apply;
            // any other button type does nothing.
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // When validation fails, the page stays open and neither DialogResult nor
                    // DialogValue is set.
                    if (!IsSaveOK()) return;

                    IPopupForm popupForm = FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        // DialogResult must be OK before the form closes, otherwise the
                        // FormClosing handler cancels the close.
                        popupForm.DialogResult = DialogResult.OK;
                        // The caller reads the chosen Server from DialogValue.
                        popupForm.DialogValue = cboNotGatewayBRANELOR.EditValue;
                    }

                    // The selected value is copied into DialogValue before the page disposes
                    // itself, so the caller still gets it after disposal.
                    Dispose();

                    break;
            }
        }

        /// <summary>
        /// Runs on every close attempt once registered, including the close caused by Save; it lets
        /// the form close only when Save has already set DialogResult to OK, so every other way of
        /// closing is cancelled.
        /// </summary>
        private void PageSelectGatewayBRANELOR_FormClosing(object sender, FormClosingEventArgs e)
        {
            IPopupForm popupForm = FindForm() as IPopupForm;
            // If the page is no longer inside an IPopupForm, the close is allowed and no message
            // is shown.
            if (popupForm != null && popupForm.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
                CustomMessageBox.Show("Must exist one gateway BRANELOR at least, please select BRANELOR",
                    Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The flag is recorded first so that it is already set while components and the base
            // control are disposed.
            BeforeDisposeComponents(disposing);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the lookup shows a single DisplayText column with no header and sets no
        /// ValueMember, and LoadData assigns whole Server objects as its EditValue.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PageSelectGatewayBRANELOR));
            labelControl1 = new LabelControl();
            cboNotGatewayBRANELOR = new LookUpEdit();
            pageButtons1 = new PageButtons();
            ((ISupportInitialize)cboNotGatewayBRANELOR.Properties).BeginInit();
            SuspendLayout();

            labelControl1.AccessibleDescription = null;
            labelControl1.AccessibleName = null;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Appearance.Font = new Font("Tahoma", 9F);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl1.Name = "labelControl1";

            resources.ApplyResources(cboNotGatewayBRANELOR, "cboNotGatewayBRANELOR");
            cboNotGatewayBRANELOR.BackgroundImage = null;
            cboNotGatewayBRANELOR.EditValue = null;
            cboNotGatewayBRANELOR.Name = "cboNotGatewayBRANELOR";
            cboNotGatewayBRANELOR.Properties.AccessibleDescription = null;
            cboNotGatewayBRANELOR.Properties.AccessibleName = null;
            cboNotGatewayBRANELOR.Properties.Appearance.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.Appearance.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AppearanceDisabled.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.AppearanceDisabled.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AppearanceDropDown.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.AppearanceDropDown.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AppearanceDropDownHeader.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AppearanceFocused.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.AppearanceFocused.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 9F);
            cboNotGatewayBRANELOR.Properties.AppearanceReadOnly.Options.UseFont = true;
            cboNotGatewayBRANELOR.Properties.AutoHeight = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.AutoHeight");
            cboNotGatewayBRANELOR.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("cboNotGatewayBRANELOR.Properties.Buttons"))
            });
            cboNotGatewayBRANELOR.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("DisplayText", "DisplayText", 20, FormatType.None, "", true,
                    HorzAlignment.Default, ColumnSortOrder.None)
            });
            cboNotGatewayBRANELOR.Properties.DisplayMember = "DisplayText";
            cboNotGatewayBRANELOR.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.AutoComplete");
            cboNotGatewayBRANELOR.Properties.Mask.BeepOnError = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.BeepOnError");
            cboNotGatewayBRANELOR.Properties.Mask.EditMask = resources.GetString("cboNotGatewayBRANELOR.Properties.Mask.EditMask");
            cboNotGatewayBRANELOR.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.IgnoreMaskBlank");
            cboNotGatewayBRANELOR.Properties.Mask.MaskType = (MaskType)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.MaskType");
            cboNotGatewayBRANELOR.Properties.Mask.PlaceHolder = (char)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.PlaceHolder");
            cboNotGatewayBRANELOR.Properties.Mask.SaveLiteral = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.SaveLiteral");
            cboNotGatewayBRANELOR.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.ShowPlaceHolders");
            cboNotGatewayBRANELOR.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("cboNotGatewayBRANELOR.Properties.Mask.UseMaskAsDisplayFormat");
            cboNotGatewayBRANELOR.Properties.NullText = resources.GetString("cboNotGatewayBRANELOR.Properties.NullText");
            cboNotGatewayBRANELOR.Properties.ShowHeader = false;

            pageButtons1.AccessibleDescription = null;
            pageButtons1.AccessibleName = null;
            resources.ApplyResources(pageButtons1, "pageButtons1");
            pageButtons1.Appearance.Font = new Font("Tahoma", 9F);
            pageButtons1.Appearance.Options.UseFont = true;
            pageButtons1.AutoSizeToText = false;
            pageButtons1.BackgroundImage = null;
            pageButtons1.ButtonsAlignment = HorzAlignment.Default;
            pageButtons1.Name = "pageButtons1";
            pageButtons1.PageButtonsType = PageButtonsType.Apply;
            pageButtons1.ShowHorzBar = true;
            pageButtons1.UseKeyStroke = true;
            pageButtons1.ButtonClick += new ButtonEventHandler(pageButtons1_ButtonClick);

            AccessibleDescription = null;
            AccessibleName = null;
            Appearance.Font = new Font("Tahoma", 9F);
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Controls.Add(pageButtons1);
            Controls.Add(cboNotGatewayBRANELOR);
            Controls.Add(labelControl1);
            Name = "PageSelectGatewayBRANELOR";
            ((ISupportInitialize)cboNotGatewayBRANELOR.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
