/*
 * A DevExpress page lets the user pick an alarm or a macro for an action item, depending on the
 * action type's behavior type. LoadData stores the type and item, subscribes to the data model's
 * change event for the matching entity, then fills the lookup and selects the item's current ID.
 * Picking an entry in the lookup writes its ID back into the item. Model change events rebuild the
 * list on the UI thread. Dispose unsubscribes through the same behavior-type switch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public class PageActionMacros : ConfigPageBase, IConfigActionPage
	{
		PmodConfigManager pmodConfigManager = null;
		/// <summary>
		/// Replaced by MakeMacroItems on each rebuild; it starts out empty.
		/// </summary>
		SortedBindingList<IMacro> macroItems = new SortedBindingList<IMacro>();
		/// <summary>
		/// Stays null when the item passed to LoadData is not an ActionItem; SetMacroID writes into
		/// it.
		/// </summary>
		ActionItem selectedActionItem;
		ActionType selectedActionType;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LookUpEdit cboMacros;
		private DevExpress.XtraEditors.LabelControl lblName;

		#region Constructors
		public PageActionMacros()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns null until LoadData has supplied a model, which lets Uninitialize skip
		/// unsubscribing on a page that was never loaded.
		/// </summary>
		DataModel DataModel
		{
			get
			{
				if (pmodConfigManager == null)
				{
					return null;
				}

				return pmodConfigManager.DataModel;
			}
		}
		#endregion

		#region Event Handler
		private void cboMacros_EditValueChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
			{
				return;
			}

			// A cleared lookup stores ID 0; otherwise the selected entity's ID goes into AlarmID
			// or MacroID.
			if (cboMacros.EditValue == null)
			{
				SetMacroID(0);
			}
			else
			{
				SetMacroID(((IMacro)cboMacros.EditValue).ID);
			}
		}

		void Alarms_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (ControlDisposing)
			{
				return;
			}

			// Model events may be raised off the UI thread, so the same handler is posted back to
			// the control's thread and this call returns without touching the lookup.
			if (InvokeRequired)
			{
				BeginInvoke(new EntityListChangeHandler(Alarms_DataChanged), new object[] { sender, entityType, e });
				return;
			}

			cboMacros.Properties.DataSource = MakeMacroItems();
		}

		void Macros_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (ControlDisposing)
			{
				return;
			}

			if (InvokeRequired)
			{
				BeginInvoke(new EntityListChangeHandler(Macros_DataChanged), new object[] { sender, entityType, e });
				return;
			}

			cboMacros.Properties.DataSource = MakeMacroItems();
		}
		#endregion

		#region Methods
		/// <summary>
		/// ActionAlarm reads Alarms and ActionMacro reads Macros, both viewed as IMacro; any other
		/// behavior type gets an empty list, so the lookup offers nothing.
		/// </summary>
		private SortedBindingList<IMacro> MakeMacroItems()
		{
			switch (selectedActionType.ActionBehaviorType)
			{
				case ActionBehaviorType.ActionAlarm:
					macroItems = DataModel.Alarms.ConvertItemType<IMacro>();
					break;
				case ActionBehaviorType.ActionMacro:
					macroItems = DataModel.Macros.ConvertItemType<IMacro>();
					break;
				default:
					macroItems = new SortedBindingList<IMacro>();
					break;
			}

			return macroItems;
		}

		/// <summary>
		/// Subscribes only for the current behavior type, so selectedActionType has to be set
		/// before this runs.
		/// </summary>
		private void Initialize(PmodConfigManager model)
		{
			pmodConfigManager = model;
			
			switch (selectedActionType.ActionBehaviorType)
			{
				case ActionBehaviorType.ActionAlarm:
					DataModel.GetDataChangeByEntity<Alarm>().DataChanged += new EntityListChangeHandler(Alarms_DataChanged);
					break;
				case ActionBehaviorType.ActionMacro:
					DataModel.GetDataChangeByEntity<Macro>().DataChanged += new EntityListChangeHandler(Macros_DataChanged);
					break;
			}
		}

		private void Uninitialize()
		{
			if (DataModel != null)
			{
				switch (selectedActionType.ActionBehaviorType)
				{
					case ActionBehaviorType.ActionAlarm:
						// A new delegate still removes the earlier one, because delegates compare
						// equal by target and method.
						DataModel.GetDataChangeByEntity<Alarm>().DataChanged -= new EntityListChangeHandler(Alarms_DataChanged);
						break;
					case ActionBehaviorType.ActionMacro:
						DataModel.GetDataChangeByEntity<Macro>().DataChanged -= new EntityListChangeHandler(Macros_DataChanged);
						break;
				}
			}
		}

		void BeforeDisposeComponents(bool disposing)
		{
			// Setting ControlDisposing first makes handlers that arrive during teardown return at
			// once.
			ControlDisposing = disposing;
			Uninitialize();
		}

		public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
		{
			// The type must be stored before Initialize and LoadPageData, since both switch on it.
			selectedActionType = actionType;
			selectedActionItem = actionItem as ActionItem;
			Initialize(model);
			LoadPageData();
		}

		private void LoadPageData()
		{
			// The list is assigned before EditValue, so the entity found below is looked up
			// against the current items.
			cboMacros.Properties.DataSource = MakeMacroItems();

			switch (selectedActionType.ActionBehaviorType)
			{
				case ActionBehaviorType.ActionAlarm:
					cboMacros.EditValue = DataModel.Alarms.Find(EntityField.Alarm_AlarmID, selectedActionItem.AlarmID);
					// For example, ActionAlarm gives the label "Alarm : ".
					lblName.Text = string.Format("{0} : ", "Alarm");
					break;
				case ActionBehaviorType.ActionMacro:
					cboMacros.EditValue = DataModel.Macros.Find(EntityField.Macro_MacroID, selectedActionItem.MacroID);
					lblName.Text = string.Format("{0} : ", "Macro");
					break;
			}
		}

		private void SetMacroID(int id)
		{
			switch (selectedActionType.ActionBehaviorType)
			{
				case ActionBehaviorType.ActionAlarm:
					selectedActionItem.AlarmID = id;
					break;
				case ActionBehaviorType.ActionMacro:
					selectedActionItem.MacroID = id;
					break;
			}
		}

		#region IConfigActionPage Members
		Control IConfigActionPage.Parent
		{
			get { return base.Parent; }
			set { base.Parent = value; }
		}

		Point IConfigActionPage.Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}

		Size IConfigActionPage.Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}
		#endregion
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			// Event handlers are detached before the child components and the base control are
			// disposed.
			BeforeDisposeComponents(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageActionMacros));
			this.cboMacros = new DevExpress.XtraEditors.LookUpEdit();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.cboMacros.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cboMacros
			// 
			resources.ApplyResources(this.cboMacros, "cboMacros");
			this.cboMacros.BackgroundImage = null;
			this.cboMacros.EditValue = null;
			this.cboMacros.Name = "cboMacros";
			this.cboMacros.Properties.AccessibleDescription = null;
			this.cboMacros.Properties.AccessibleName = null;
			this.cboMacros.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.Appearance.Options.UseFont = true;
			this.cboMacros.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMacros.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMacros.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMacros.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMacros.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cboMacros.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMacros.Properties.AutoHeight = ((bool)(resources.GetObject("cboMacros.Properties.AutoHeight")));
			this.cboMacros.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMacros.Properties.Buttons"))))});
			this.cboMacros.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 40),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 60)});
			this.cboMacros.Properties.DisplayMember = "Name";
			this.cboMacros.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboMacros.Properties.Mask.AutoComplete")));
			this.cboMacros.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboMacros.Properties.Mask.BeepOnError")));
			this.cboMacros.Properties.Mask.EditMask = resources.GetString("cboMacros.Properties.Mask.EditMask");
			this.cboMacros.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboMacros.Properties.Mask.IgnoreMaskBlank")));
			this.cboMacros.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboMacros.Properties.Mask.MaskType")));
			this.cboMacros.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboMacros.Properties.Mask.PlaceHolder")));
			this.cboMacros.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboMacros.Properties.Mask.SaveLiteral")));
			this.cboMacros.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboMacros.Properties.Mask.ShowPlaceHolders")));
			this.cboMacros.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboMacros.Properties.Mask.UseMaskAsDisplayFormat")));
			this.cboMacros.Properties.NullText = resources.GetString("cboMacros.Properties.NullText");
			this.cboMacros.Properties.PopupWidth = 400;
			this.cboMacros.EditValueChanged += new System.EventHandler(this.cboMacros_EditValueChanged);
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = null;
			this.lblName.AccessibleName = null;
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblName.Appearance.Options.UseFont = true;
			this.lblName.Appearance.Options.UseTextOptions = true;
			this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblName.Name = "lblName";
			// 
			// PageActionMacros
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.cboMacros);
			this.Name = "PageActionMacros";
			((System.ComponentModel.ISupportInitialize)(this.cboMacros.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
