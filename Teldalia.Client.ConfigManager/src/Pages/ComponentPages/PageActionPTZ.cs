/*
 * Edits one camera preset number for an action item through a spin editor bound to a single-item
 * binding list. LoadData reads the item's stored ActionCamera or makes a new one, hooks its
 * PropertyChanged so edits go back into the item, registers the binding source once, then sets the
 * spin range and rebinds. The spin editor's binding updates the Number property as the value
 * changes, so each edit reaches the ActionCamera and then the item straight away. Dispose sets
 * ControlDisposing and removes the binding source registration.
 */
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


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// Settings page for the action's camera preset number, kept as an ActionCamera that is
	/// serialized into the action item.
	/// </summary>
	public class PageActionPTZ : ConfigPageBase, IConfigActionPage
	{
		/// <summary>
		/// Apart from holding the model, a null value here marks that Initialize has not yet run;
		/// LoadData tests it to register the binding source only once.
		/// </summary>
		DataModel dataModel;
		PmodConfigManager pmodConfigManager = null;
		ActionType selectedActionType = null;
		IActionItem selectedActionItem = null;
		ActionCamera actionCameraForActionItem = null;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.BindingSource actionCameraBindingSource;
		private Teldalia.Client.Shared.Controls.TeldaliaSpinEdit spinNumber;

		#region Constructors
		public PageActionPTZ()
		{
			InitializeComponent();
		}
		#endregion

		#region Event Handler
		private void actionCameraForActionItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every property change re-serializes the whole ActionCamera into the item, so edits
			// are saved as they happen with no separate save step.
			selectedActionItem.SerializeBehavior(actionCameraForActionItem);
		}
		#endregion


		#region Methods
		private void InitDataBindingSource()
		{
			// Each call wraps the current ActionCamera in a new one-item list, so after a reload
			// the editor shows the newly read object rather than the one from an earlier call.
			SafeSetBindingListToBindingSource(actionCameraBindingSource, new BindingList<ActionCamera>() { actionCameraForActionItem });
		}

		private void Initialize(PmodConfigManager model)
		{
			dataModel = model.DataModel;
			pmodConfigManager = model;
			
			AddBindingSourceInstance<ActionCamera>(actionCameraBindingSource);
		}

		private void Uninitialize()
		{
			// Reverses the AddBindingSourceInstance call made in Initialize for the same
			// ActionCamera type.
			RemoveBindingSourceInstance<ActionCamera>();
		}

		private void BeforeDisposeComponents(bool disposing)
		{
			ControlDisposing = disposing;
			Uninitialize();
		}

		private void InitControlsRange()
		{
			// Repeats the designer range of 1 to 65535 at load time; a stored number outside it is
			// limited by the spin editor.
			spinNumber.Properties.MinValue = 1;
			spinNumber.Properties.MaxValue = 65535;
			spinNumber.ToolTip = "1 ~ 65535";
		}

		private void InitPageData()
		{
			// The range is applied before the binding source is rebound, so the bound value
			// arrives in an editor already limited to 1 to 65535.
			InitControlsRange();
			InitDataBindingSource();
		}

		public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
		{
			selectedActionType = actionType;
			// The item must not be null, since DeserializeBehavior is called on it directly with
			// no check.
			selectedActionItem = actionItem;
			
			// An item with no stored behavior yields null and gets a fresh ActionCamera, which is
			// only saved once a property changes.
			selectedActionItem.DeserializeBehavior(out actionCameraForActionItem);
			
			if (actionCameraForActionItem == null)
			{
				actionCameraForActionItem = new ActionCamera();
			}

			// A handler is added on each LoadData call, to whichever ActionCamera is current at
			// that moment.
			actionCameraForActionItem.PropertyChanged += new PropertyChangedEventHandler(actionCameraForActionItem_PropertyChanged);
			
			// Initialize runs only on the first LoadData, so the binding source instance is
			// registered once however often data is reloaded.
			if (dataModel == null)
			{
				Initialize(model);
			}

			InitPageData();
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
			// Page cleanup runs first, while the binding source is still alive, and only then does
			// the container dispose its components.
			BeforeDisposeComponents(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageActionPTZ));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.actionCameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.spinNumber = new Teldalia.Client.Shared.Controls.TeldaliaSpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.actionCameraBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinNumber.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// actionCameraBindingSource
			// 
			this.actionCameraBindingSource.AllowNew = false;
			this.actionCameraBindingSource.DataSource = typeof(Teldalia.Common.Actions.ActionCamera);
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelControl7.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// spinNumber
			// 
			this.spinNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.actionCameraBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.spinNumber, "spinNumber");
			this.spinNumber.Name = "spinNumber";
			this.spinNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.spinNumber.Properties.Appearance.Options.UseFont = true;
			this.spinNumber.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
			this.spinNumber.Properties.AppearanceDisabled.Options.UseFont = true;
			this.spinNumber.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
			this.spinNumber.Properties.AppearanceFocused.Options.UseFont = true;
			this.spinNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.spinNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
			serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F);
			serializableAppearanceObject1.Options.UseFont = true;
			this.spinNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinNumber.Properties.Buttons"))), resources.GetString("spinNumber.Properties.Buttons1"), ((int)(resources.GetObject("spinNumber.Properties.Buttons2"))), ((bool)(resources.GetObject("spinNumber.Properties.Buttons3"))), ((bool)(resources.GetObject("spinNumber.Properties.Buttons4"))), ((bool)(resources.GetObject("spinNumber.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinNumber.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
			this.spinNumber.Properties.IsFloatValue = false;
			this.spinNumber.Properties.Mask.EditMask = resources.GetString("spinNumber.Properties.Mask.EditMask");
			this.spinNumber.Properties.MaxLength = 5;
			this.spinNumber.Properties.MaxValue = new decimal(new int[] {
				65535,
				0,
				0,
				0});
			this.spinNumber.Properties.MinValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// PageActionPTZ
			// 
			this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.spinNumber);
			this.Controls.Add(this.labelControl7);
			this.Name = "PageActionPTZ";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.actionCameraBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinNumber.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
