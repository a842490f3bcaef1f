/*
 * Edits one alarm of a recording configuration: its name, category, priority and instructions,
 * plus an ordered list of actions shown in a tree beside an action editor. LoadData is the entry
 * point; the first call stores the PmodRecording and subscribes to five of its events, and each of
 * those events later calls LoadData again, so every reload goes through the same path. The add,
 * remove and move buttons call into the model, and the tree is then refreshed either by the
 * RecordingAlarmActionsUpdated handler or, for a move, directly. Focusing a row switches a
 * two-page wizard between a placeholder and the editor for that action. Dispose detaches the model
 * events and sets ControlDisposing before the child controls go away, so late focus events stop
 * reloading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.Interfaces;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Implements IConfigPage on top of ConfigPageBase, which supplies ControlDisposing,
    /// IsUsableInvoke and the binding-source helpers used below.
    /// </summary>
    public class PageRecordingAlarm : ConfigPageBase, IConfigPage
    {
        public PageRecordingAlarm()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Stays null until the first LoadData, which uses that null as its only sign that the
        /// model events still need to be subscribed.
        /// </summary>
        protected PmodRecording PresentationModel
        {
            get => pmodRecording;
            set => pmodRecording = value;
        }

        #endregion

        #region Methods

        private void Initialize(PmodRecording model)
        {
            PresentationModel = model;

            // Each subscription here has a matching removal in Uninitialize; an event added here
            // must also be removed there, or the model keeps calling a disposed page.
            PresentationModel.NewAlarmAdded += PresentationModel_NewAlarmAdded;
            PresentationModel.RecordingAlarmActionsUpdated += PresentationModel_RecordingAlarmActionsUpdated;
            PresentationModel.RecordingScheduleSelectChanged += PresentationModel_RecordingScheduleSelectChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;

            // Paired with RemoveBindingSourceInstance<Alarm> in Uninitialize, so registration and
            // removal happen once each over the page's life.
            AddBindingSourceInstance<Alarm>(alarmBindingSource);
        }

        /// <summary>
        /// Safe to call when no model was ever set; the binding source registration is removed in
        /// either case.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.NewAlarmAdded -= PresentationModel_NewAlarmAdded;
                PresentationModel.RecordingAlarmActionsUpdated -= PresentationModel_RecordingAlarmActionsUpdated;
                PresentationModel.RecordingScheduleSelectChanged -= PresentationModel_RecordingScheduleSelectChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
            }
            // Runs even when no model was set, because the binding source may have been registered
            // without any events being subscribed.
            RemoveBindingSourceInstance<Alarm>();
        }

        /// <summary>
        /// Records the disposing state first so handlers that fire during teardown can see it, then
        /// detaches from the model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Add stays enabled at all times; Remove, Up, Down and the action editor depend on whether
        /// the focused row holds an ActionItem.
        /// </summary>
        private void UpdateAlarmActionEditControls()
        {
            // The four buttons are addressed by position in the order they are created in
            // InitializeComponent: 0 add, 1 remove, 2 up, 3 down. Reordering them there breaks
            // these indices.
            buttonEditAlarmActions.Properties.Buttons[0].Enabled = true;  // New
            ActionItem item = lstAlarmActions.FocusedDataRecord as ActionItem;
            if (item != null)
            {
                buttonEditAlarmActions.Properties.Buttons[1].Enabled = true;  // Remove
                // Up is disabled on the first item; the <= 0 test also covers an item not found in
                // the list (IndexOf returns -1).
                if (PresentationModel.SelectedAlarmActions.IndexOf(item) <= 0)
                {
                    buttonEditAlarmActions.Properties.Buttons[2].Enabled = false;  // Upper
                }
                else
                {
                    buttonEditAlarmActions.Properties.Buttons[2].Enabled = true;
                }
                // Down is disabled on the last item: with three actions, index 2 gives 2 + 1 >= 3.
                if ((PresentationModel.SelectedAlarmActions.IndexOf(item)+1) >= PresentationModel.SelectedAlarmActions.Count)
                {
                    buttonEditAlarmActions.Properties.Buttons[3].Enabled = false;  // Down
                }
                else
                {
                    buttonEditAlarmActions.Properties.Buttons[3].Enabled = true;
                }

                // The editor is usable only while an action is focused, so its fields can't be
                // edited when nothing is selected.
                pageMacroAction1.Enabled = true;
            }
            else
            {
                buttonEditAlarmActions.Properties.Buttons[1].Enabled = false;  // Remove
                buttonEditAlarmActions.Properties.Buttons[2].Enabled = false;  // Upper
                buttonEditAlarmActions.Properties.Buttons[3].Enabled = false;  // Down

                pageMacroAction1.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a modal editor for a new action on the selected alarm. Returns the added item, or
        /// null when the dialog is cancelled; the model is changed only on OK.
        /// </summary>
        private ActionItem AddNewActionItem()
        {
            PopupForm form = new PopupForm();
            PageMacroAction page = new PageMacroAction();
            // The action's own model gets both the config manager and this page's recording model,
            // so it works against the same configuration.
            PmodMacroAction presentationModel = new PmodMacroAction(PresentationModel.ConfigManager, PresentationModel);
            ActionItem retVal = null;

            page.PresentationModel = presentationModel;
            // The new action is prepared for the alarm selected at the moment the dialog opens.
            page.LoadNewData(PresentationModel.ConfigManager, PresentationModel.SelectedAlarm);

            form.Text = Properties.Resources.AddNewAlarmAction;
            form.LoadConfigPage(page);

            if (form.ShowDialog() == DialogResult.OK)
            {
                // DialogValue is cast with as, so a value of another type reaches the model as
                // null.
                retVal = form.DialogValue as ActionItem;
                PresentationModel.AddNewAlarmActionItem(retVal);
            }
            // The form is disposed on both OK and cancel, once the dialog value has been read.
            form.Dispose();

            return retVal;
        }

        /// <summary>
        /// Does nothing when no action is focused; the tree is not redrawn here, since the page
        /// relies on the model's update event for that.
        /// </summary>
        private void RemoveActionItem()
        {
            ActionItem item = lstAlarmActions.FocusedDataRecord as ActionItem;
            if (item == null)
            {
                return;
            };

            PresentationModel.RemoveAlarmActionItem(item);
        }

        /// <summary>
        /// Focus is found by the data object, so it works after the list order or contents change,
        /// as long as the same instance is still in the list.
        /// </summary>
        private void ChangeFocusedNodeDataOfAlarmAction(ActionItem actionItem)
        {
            lstAlarmActions.FocusNodeByData(actionItem);
        }

        /// <summary>
        /// The binding source holds a one-element list wrapping the selected alarm, so the name,
        /// category, priority and instruction editors bind straight to it.
        /// </summary>
        private void UpdateDataBindingSource()
        {
            SafeSetBindingListToBindingSource(alarmBindingSource, new BindingList<Alarm>() { PresentationModel.SelectedAlarm });
        }

        /// <summary>
        /// withUpper true moves the focused action one place up (the Up button); false moves it one
        /// place down.
        /// </summary>
        private void ChangeAlarmActionSequence(bool withUpper)
        {
            ActionItem item = lstAlarmActions.FocusedDataRecord as ActionItem;
            if (item == null)
            {
                return;
            };

            // Detach the focus handler while the list reorders and refreshes; otherwise each
            // intermediate focus change reloads the action page mid-move. It is reattached before
            // refocusing, so the final focus change runs LoadActionPage once more.
            lstAlarmActions.FocusedNodeChanged -= lstAlarmActions_FocusedNodeChanged;

            // The model reorders SelectedAlarmActions itself; this page only redraws and refocuses
            // afterwards.
            PresentationModel.ChangeAlarmActionSequence(item, withUpper);

            // Reload the tree from the reordered collection before refocusing, so the moved item
            // is found at its new position.
            lstAlarmActions.CustomRefreshDataSource(false);

            lstAlarmActions.FocusedNodeChanged += lstAlarmActions_FocusedNodeChanged;

            // Refocus by data rather than by row, since the item's row index changed with the
            // move.
            ChangeFocusedNodeDataOfAlarmAction(item);

            // Recomputes Up and Down for the new position: moving the item at index 1 up puts it
            // at 0, which disables Up.
            UpdateAlarmActionEditControls();
        }

        /// <summary>
        /// Page 0 shows the empty placeholder and page 1 the editor for the focused action; the
        /// index matches the order pages are added to wizard1.
        /// </summary>
        private void LoadActionPage()
        {
            // Button states are refreshed first, so they match the focus even when no page switch
            // follows.
            UpdateAlarmActionEditControls();

            ActionItem item = lstAlarmActions.FocusedDataRecord as ActionItem;
            if (item != null)
            {
                wizard1.PageIndex = 1;
                // The editor on page 1 is loaded with the focused ActionItem instance itself.
                pageMacroAction1.LoadData(PresentationModel.ConfigManager, item);
            }
            else
            {
                wizard1.PageIndex = 0;
            }
        }

        /// <summary>
        /// Subscriptions to the model are made only on the first call; later calls, including those
        /// from model events, just rebind and reload, so handlers are never added twice.
        /// </summary>
        public void LoadData(PmodRecording model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            // Runs on every call so the editors follow SelectedAlarm when the model's selection
            // has changed.
            UpdateDataBindingSource();

            // Init Data
            lookUpEditCategory.Properties.DataSource = PresentationModel.AlarmCategories;
            // Both lookups bind by ID (AlarmCategoryID, AlarmPriorityID) to these lists, so an
            // alarm whose ID is not in a list shows the lookup's NullText.
            lookUpEditPriority.Properties.DataSource = PresentationModel.AlarmPriorities;

            // The tree must be initialized before the data source is assigned so the column
            // bindings exist when the rows load.
            lstAlarmActions.ForceInitialize();
            // The tree reads the model's SelectedAlarmActions collection directly, not a copy.
            lstAlarmActions.DataSource = PresentationModel.SelectedAlarmActions;
            lstAlarmActions.RefreshDataSource();

            // Brings the wizard page and buttons in line with whatever row the refreshed tree has
            // focused.
            LoadActionPage();
        }

        private void PresentationModel_NewAlarmAdded(object sender, EventArgs e)
        {
            // Goes through the full reload, since a new alarm changes SelectedAlarm and with it
            // every bound editor.
            LoadData(PresentationModel);
        }

        /// <summary>
        /// LoadData also rebinds the alarm source, so the first call here repeats that step.
        /// </summary>
        private void PresentationModel_RecordingScheduleSelectChanged(object sender, EventArgs e)
        {
            UpdateDataBindingSource();
            LoadData(PresentationModel);
        }

        private void PresentationModel_RecordingAlarmActionsUpdated(object sender, EventArgs e)
        {
            ActionItem item = lstAlarmActions.FocusedDataRecord as ActionItem;
            // Capture the focused item before replacing the data source, then refocus it
            // afterwards; the handler stays detached until the end so the explicit LoadActionPage
            // below is the only reload.
            lstAlarmActions.FocusedNodeChanged -= lstAlarmActions_FocusedNodeChanged;

            // Reassigned because SelectedAlarmActions may now be a different collection than the
            // one bound before.
            lstAlarmActions.DataSource = PresentationModel.SelectedAlarmActions;
            lstAlarmActions.RefreshDataSource();

            // The item may no longer be in the list (for example after a remove); it is refocused
            // only when one was focused before.
            if (item != null)
            {
                lstAlarmActions.FocusNodeByData(item);
            }
            LoadActionPage();

            lstAlarmActions.FocusedNodeChanged += lstAlarmActions_FocusedNodeChanged;
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // IsUsableInvoke guards the marshalled call; Invoke on a control without a live handle
            // throws, and this event may arrive from another thread.
            if (IsUsableInvoke)
            {
                if (InvokeRequired)
                {
                    // Re-enters this same handler on the UI thread, where InvokeRequired is false
                    // and the reload runs.
                    Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                    return;
                }
                // Reloads from the model so the page shows the values that remain after the save.
                LoadData(PresentationModel);
            }
        }

        /// <summary>
        /// Unlike the save handler, this marshals without an IsUsableInvoke check.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }
            // Reloads from the model so edits made on the page are replaced by the model's values
            // after the cancel.
            LoadData(PresentationModel);
        }

        #endregion

        #region Event Handlers

        private void lstAlarmActions_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Focus changes fired while the controls are being torn down must not reload the
            // action page.
            if (ControlDisposing) return;
            // Keeps the wizard page, editor and button states in step with the newly focused row.
            LoadActionPage();
        }

        /// <summary>
        /// Dispatches on the button's Kind rather than its position; the Kinds are read from
        /// resources in InitializeComponent, and any other Kind is ignored.
        /// </summary>
        private void buttonEditAlarmActions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Down:
                    ChangeAlarmActionSequence(false);
                    break;
                case ButtonPredefines.Up:
                    ChangeAlarmActionSequence(true);
                    break;
                case ButtonPredefines.Plus:
                    ActionItem newItem = AddNewActionItem();
                    // Focus the new action so its editor opens at once; skipped when the dialog
                    // was cancelled.
                    if (newItem != null) ChangeFocusedNodeDataOfAlarmAction(newItem);
                    break;
                case ButtonPredefines.Delete:
                    // The tree is redrawn later, when the model raises
                    // RecordingAlarmActionsUpdated.
                    RemoveActionItem();
                    break;
            }
        }

        private void lookUpEditCategory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button tagged "More" opens the category manager; clicks on the lookup's
            // other button pass through with no action here.
            string tag = e.Button.Tag as string;
            if (tag == "More")
            {
                using (PopupForm form = new PopupForm())
                {
                    PageResource page = new PageResource();

                    // The resource page is loaded for the alarm category node type, so the dialog
                    // lists and creates categories.
                    page.LoadData(PresentationModel.ConfigManager, TeldaliaNodeType.AlarmCategory);
                    form.Text = Properties.Resources.AlarmCategories;
                    form.LoadConfigPage(page);
                    form.AutoSize = true;
                    form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                    // A cancelled dialog, or OK with no value returned, leaves the lookup and the
                    // alarm unchanged.
                    if (form.ShowDialog() == DialogResult.OK && form.DialogValue != null)
                    {
                        AlarmCategory cat = form.DialogValue as AlarmCategory;
                        // Clearing the source first forces the lookup to rebuild its rows so the
                        // newly created category appears before it is selected by ID.
                        lookUpEditCategory.Properties.DataSource = null;
                        lookUpEditCategory.Properties.DataSource = PresentationModel.AlarmCategories;
                        // Setting EditValue writes the ID through the OnPropertyChanged binding
                        // into AlarmCategoryID on the selected alarm.
                        lookUpEditCategory.EditValue = cat.ID;
                    }
                }
            }
        }

        private void lookUpEditPriority_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Mirrors the category handler, but opens the manager for alarm priorities.
            string tag = e.Button.Tag as string;
            if (tag == "More")
            {
                using (PopupForm form = new PopupForm())
                {
                    PageResource page = new PageResource();

                    page.LoadData(PresentationModel.ConfigManager, TeldaliaNodeType.AlarmPriority);
                    form.Text = Properties.Resources.AlarmPriorities;
                    form.LoadConfigPage(page);
                    form.AutoSize = true;
                    form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                    if (form.ShowDialog() == DialogResult.OK && form.DialogValue != null)
                    {
                        AlarmPriority prio = form.DialogValue as AlarmPriority;
                        // Same reset as for categories, so the new priority is in the list before
                        // its ID is set.
                        lookUpEditPriority.Properties.DataSource = null;
                        lookUpEditPriority.Properties.DataSource = PresentationModel.AlarmPriorities;
                        // Writes the new ID into AlarmPriorityID on the selected alarm through the
                        // lookup's binding.
                        lookUpEditPriority.EditValue = prio.ID;
                    }
                }
            }
        }
        #endregion

        #region de facto standard code of windows form

        protected override void Dispose(bool disposing)
        {
           // Model events are detached before child controls are disposed, so the model no longer
           // calls into controls being torn down.
           BeforeDisposeComponents(disposing);
            // components exists only once InitializeComponent has run; it owns alarmBindingSource,
            // so the binding source is disposed here.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls after the model events were detached
            // above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and reads their text, layout and button kinds from resources. The
        /// name, category, priority and instruction editors bind to alarmBindingSource with
        /// OnPropertyChanged, so each change is written to the alarm at once. The four action
        /// buttons and the two wizard pages are added in the order the code above indexes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecordingAlarm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.popupContainerControlActor = new DevExpress.XtraEditors.PopupContainerControl();
            this.popupContainerControlActionType = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageMacroActionEmpty = new PageMacroAction();
            this.pageMacroAction1 = new PageMacroAction();
            this.buttonEditAlarmActions = new DevExpress.XtraEditors.ButtonEdit();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.lstAlarmActions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colActionItemDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.memoEditInstructions = new DevExpress.XtraEditors.MemoEdit();
            this.alarmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditPriority = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAlarmName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaGroupBox4 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpNoSelect = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.wpAlarmAction = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlarmActions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInstructions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmName.Properties)).BeginInit();
            this.teldaliaGroupBox4.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpNoSelect.SuspendLayout();
            this.wpAlarmAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerControlActor
            // 
            resources.ApplyResources(this.popupContainerControlActor, "popupContainerControlActor");
            this.popupContainerControlActor.Name = "popupContainerControlActor";
            // 
            // popupContainerControlActionType
            // 
            resources.ApplyResources(this.popupContainerControlActionType, "popupContainerControlActionType");
            this.popupContainerControlActionType.Name = "popupContainerControlActionType";
            // 
            // pageMacroActionEmpty
            // 
            this.pageMacroActionEmpty.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageMacroActionEmpty, "pageMacroActionEmpty");
            this.pageMacroActionEmpty.Name = "pageMacroActionEmpty";
            this.pageMacroActionEmpty.ShowApplyCancelButton = false;
            // 
            // pageMacroAction1
            // 
            this.pageMacroAction1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageMacroAction1, "pageMacroAction1");
            this.pageMacroAction1.Name = "pageMacroAction1";
            this.pageMacroAction1.ShowApplyCancelButton = false;
            // 
            // buttonEditAlarmActions
            // 
            resources.ApplyResources(this.buttonEditAlarmActions, "buttonEditAlarmActions");
            this.buttonEditAlarmActions.Name = "buttonEditAlarmActions";
            this.buttonEditAlarmActions.Properties.Appearance.Options.UseFont = true;
            this.buttonEditAlarmActions.Properties.AppearanceDisabled.Options.UseFont = true;
            this.buttonEditAlarmActions.Properties.AppearanceFocused.Options.UseFont = true;
            this.buttonEditAlarmActions.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.buttonEditAlarmActions.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.AutoHeight")));
            this.buttonEditAlarmActions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons"))), resources.GetString("buttonEditAlarmActions.Properties.Buttons1"), ((int)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)), serializableAppearanceObject1, resources.GetString("buttonEditAlarmActions.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons9"))), resources.GetString("buttonEditAlarmActions.Properties.Buttons10"), ((int)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons11"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons12"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons13"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons15"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)), serializableAppearanceObject2, resources.GetString("buttonEditAlarmActions.Properties.Buttons16"), null, null, ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons17")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons18"))), resources.GetString("buttonEditAlarmActions.Properties.Buttons19"), ((int)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons20"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons21"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons22"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons23"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons24"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)), serializableAppearanceObject4, resources.GetString("buttonEditAlarmActions.Properties.Buttons25"), null, null, ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons26")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons27"))), resources.GetString("buttonEditAlarmActions.Properties.Buttons28"), ((int)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons29"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons30"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons31"))), ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons32"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons33"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)), serializableAppearanceObject5, resources.GetString("buttonEditAlarmActions.Properties.Buttons34"), null, null, ((bool)(resources.GetObject("buttonEditAlarmActions.Properties.Buttons35"))))});
            this.buttonEditAlarmActions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEditAlarmActions.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditAlarmActions_ButtonClick);
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.LightGray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // lstAlarmActions
            // 
            this.lstAlarmActions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstAlarmActions, "lstAlarmActions");
            this.lstAlarmActions.CheckboxColumn = null;
            this.lstAlarmActions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colActionItemDisplayText});
            this.lstAlarmActions.Name = "lstAlarmActions";
            this.lstAlarmActions.OptionsBehavior.Editable = false;
            this.lstAlarmActions.OptionsMenu.EnableColumnMenu = false;
            this.lstAlarmActions.OptionsMenu.EnableFooterMenu = false;
            this.lstAlarmActions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAlarmActions.OptionsView.ShowColumns = false;
            this.lstAlarmActions.OptionsView.ShowHorzLines = false;
            this.lstAlarmActions.OptionsView.ShowIndicator = false;
            this.lstAlarmActions.OptionsView.ShowRoot = false;
            this.lstAlarmActions.OptionsView.ShowVertLines = false;
            this.lstAlarmActions.PopupHandler = null;
            this.lstAlarmActions.ReadOnly = false;
            this.lstAlarmActions.UseCustomCellDrawing = false;
            this.lstAlarmActions.UseDefaultImage = false;
            this.lstAlarmActions.UsePreFocus = false;
            this.lstAlarmActions.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstAlarmActions_FocusedNodeChanged);
            // 
            // colActionItemDisplayText
            // 
            this.colActionItemDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colActionItemDisplayText, "colActionItemDisplayText");
            this.colActionItemDisplayText.FieldName = "DisplayText";
            this.colActionItemDisplayText.Name = "colActionItemDisplayText";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // memoEditInstructions
            // 
            resources.ApplyResources(this.memoEditInstructions, "memoEditInstructions");
            this.memoEditInstructions.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.alarmBindingSource, "Instructions", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.memoEditInstructions.Name = "memoEditInstructions";
            // 
            // alarmBindingSource
            // 
            this.alarmBindingSource.DataSource = typeof(Teldalia.Common.Entities.Alarm);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lookUpEditPriority
            // 
            this.lookUpEditPriority.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.alarmBindingSource, "AlarmPriorityID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lookUpEditPriority, "lookUpEditPriority");
            this.lookUpEditPriority.Name = "lookUpEditPriority";
            this.lookUpEditPriority.Properties.Appearance.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpEditPriority.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEditPriority.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject7, "serializableAppearanceObject5");
            serializableAppearanceObject7.Options.UseFont = true;
            this.lookUpEditPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditPriority.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditPriority.Properties.Buttons1"))), resources.GetString("lookUpEditPriority.Properties.Buttons2"), ((int)(resources.GetObject("lookUpEditPriority.Properties.Buttons3"))), ((bool)(resources.GetObject("lookUpEditPriority.Properties.Buttons4"))), ((bool)(resources.GetObject("lookUpEditPriority.Properties.Buttons5"))), ((bool)(resources.GetObject("lookUpEditPriority.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpEditPriority.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)), serializableAppearanceObject7, resources.GetString("lookUpEditPriority.Properties.Buttons8"), resources.GetString("lookUpEditPriority.Properties.Buttons9"), null, ((bool)(resources.GetObject("lookUpEditPriority.Properties.Buttons10"))))});
            this.lookUpEditPriority.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEditPriority.Properties.Columns"), resources.GetString("lookUpEditPriority.Properties.Columns1"))});
            this.lookUpEditPriority.Properties.DisplayMember = "AlarmPriorityName";
            this.lookUpEditPriority.Properties.NullText = resources.GetString("lookUpEditPriority.Properties.NullText");
            this.lookUpEditPriority.Properties.ShowHeader = false;
            this.lookUpEditPriority.Properties.ValueMember = "AlarmPriorityID";
            this.lookUpEditPriority.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEditPriority_ButtonClick);
            // 
            // lookUpEditCategory
            // 
            this.lookUpEditCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.alarmBindingSource, "AlarmCategoryID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lookUpEditCategory, "lookUpEditCategory");
            this.lookUpEditCategory.Name = "lookUpEditCategory";
            this.lookUpEditCategory.Properties.Appearance.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpEditCategory.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEditCategory.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject8, "serializableAppearanceObject6");
            serializableAppearanceObject8.Options.UseFont = true;
            this.lookUpEditCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditCategory.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditCategory.Properties.Buttons1"))), resources.GetString("lookUpEditCategory.Properties.Buttons2"), ((int)(resources.GetObject("lookUpEditCategory.Properties.Buttons3"))), ((bool)(resources.GetObject("lookUpEditCategory.Properties.Buttons4"))), ((bool)(resources.GetObject("lookUpEditCategory.Properties.Buttons5"))), ((bool)(resources.GetObject("lookUpEditCategory.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpEditCategory.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)), serializableAppearanceObject8, resources.GetString("lookUpEditCategory.Properties.Buttons8"), resources.GetString("lookUpEditCategory.Properties.Buttons9"), null, ((bool)(resources.GetObject("lookUpEditCategory.Properties.Buttons10"))))});
            this.lookUpEditCategory.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEditCategory.Properties.Columns"), resources.GetString("lookUpEditCategory.Properties.Columns1"))});
            this.lookUpEditCategory.Properties.DisplayMember = "CategoryName";
            this.lookUpEditCategory.Properties.NullText = resources.GetString("lookUpEditCategory.Properties.NullText");
            this.lookUpEditCategory.Properties.ShowHeader = false;
            this.lookUpEditCategory.Properties.ValueMember = "AlarmCategoryID";
            this.lookUpEditCategory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEditCategory_ButtonClick);
            // 
            // txtAlarmName
            // 
            this.txtAlarmName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.alarmBindingSource, "AlarmName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.txtAlarmName, "txtAlarmName");
            this.txtAlarmName.Name = "txtAlarmName";
            this.txtAlarmName.Properties.Appearance.Options.UseFont = true;
            this.txtAlarmName.Properties.AutoHeight = ((bool)(resources.GetObject("txtAlarmName.Properties.AutoHeight")));
            this.txtAlarmName.Properties.Mask.EditMask = null;
            this.txtAlarmName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAlarmName.Properties.Mask.IgnoreMaskBlank")));
            this.txtAlarmName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAlarmName.Properties.Mask.SaveLiteral")));
            this.txtAlarmName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAlarmName.Properties.Mask.ShowPlaceHolders")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // teldaliaGroupBox4
            // 
            resources.ApplyResources(this.teldaliaGroupBox4, "teldaliaGroupBox4");
            this.teldaliaGroupBox4.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox4.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox4.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox4.BorderThickness = 1F;
            this.teldaliaGroupBox4.Controls.Add(this.wizard1);
            this.teldaliaGroupBox4.Controls.Add(this.lstAlarmActions);
            this.teldaliaGroupBox4.Controls.Add(this.buttonEditAlarmActions);
            this.teldaliaGroupBox4.Controls.Add(this.lineControl1);
            this.teldaliaGroupBox4.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox4.FixTopPositionOfBody = true;
            this.teldaliaGroupBox4.GroupImage = null;
            this.teldaliaGroupBox4.Name = "teldaliaGroupBox4";
            this.teldaliaGroupBox4.PaintGroupBox = false;
            this.teldaliaGroupBox4.RoundCorners = 5;
            this.teldaliaGroupBox4.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox4.ShadowControl = false;
            this.teldaliaGroupBox4.ShadowThickness = 3;
            this.teldaliaGroupBox4.ShowTitleGroupBox = true;
            this.teldaliaGroupBox4.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox4.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox4.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // wizard1
            // 
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpNoSelect);
            this.wizard1.Controls.Add(this.wpAlarmAction);
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpNoSelect,
            this.wpAlarmAction});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpNoSelect
            // 
            this.wpNoSelect.Controls.Add(this.pageMacroActionEmpty);
            resources.ApplyResources(this.wpNoSelect, "wpNoSelect");
            this.wpNoSelect.IsFinishPage = false;
            this.wpNoSelect.Name = "wpNoSelect";
            // 
            // wpAlarmAction
            // 
            this.wpAlarmAction.Controls.Add(this.pageMacroAction1);
            resources.ApplyResources(this.wpAlarmAction, "wpAlarmAction");
            this.wpAlarmAction.IsFinishPage = false;
            this.wpAlarmAction.Name = "wpAlarmAction";
            // 
            // PageRecordingAlarm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaGroupBox4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtAlarmName);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lookUpEditCategory);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lookUpEditPriority);
            this.Controls.Add(this.memoEditInstructions);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.popupContainerControlActor);
            this.Controls.Add(this.popupContainerControlActionType);
            this.Name = "PageRecordingAlarm";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlarmActions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInstructions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmName.Properties)).EndInit();
            this.teldaliaGroupBox4.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpNoSelect.ResumeLayout(false);
            this.wpAlarmAction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Backing field of PresentationModel; set once by Initialize.
        /// </summary>
        private PmodRecording pmodRecording;
        private IContainer components;
        private LineControl lineControl1;
        /// <summary>
        /// Read-only list showing each action's DisplayText in a single column, with headers, lines
        /// and tree root hidden.
        /// </summary>
        private TeldaliaTreeList lstAlarmActions;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private MemoEdit memoEditInstructions;
        private LabelControl labelControl2;
        private LookUpEdit lookUpEditPriority;
        private LookUpEdit lookUpEditCategory;
        private TextEdit txtAlarmName;
        private LabelControl labelControl1;
        /// <summary>
        /// Typed to Alarm at design time; UpdateDataBindingSource replaces its content with the
        /// selected alarm.
        /// </summary>
        private BindingSource alarmBindingSource;
        /// <summary>
        /// Its text editor is disabled; only its four buttons are used, as the add, remove, up and
        /// down controls for the action list.
        /// </summary>
        private ButtonEdit buttonEditAlarmActions;
        private PopupContainerControl popupContainerControlActor;
        private TreeListColumn colActionItemDisplayText;
        private PopupContainerControl popupContainerControlActionType;
        /// <summary>
        /// Placeholder editor shown on wpNoSelect; this class never loads data into it.
        /// </summary>
        private PageMacroAction pageMacroActionEmpty;
        /// <summary>
        /// Editor on wpAlarmAction that LoadActionPage fills with the focused action.
        /// </summary>
        private PageMacroAction pageMacroAction1;
        private TeldaliaGroupBox teldaliaGroupBox4;
        /// <summary>
        /// Its own buttons are hidden; LoadActionPage switches pages by setting PageIndex.
        /// </summary>
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpAlarmAction;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpNoSelect;
        #endregion
    }
}
