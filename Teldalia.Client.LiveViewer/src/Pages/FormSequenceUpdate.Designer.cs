namespace Teldalia.Client.LiveViewer.Pages
{
	using System;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using Teldalia.Client.PresentationModel.LiveViewer;
	using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
	public class FormSequenceUpdate : Teldalia.Client.Shared.Controls.CustomXtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList availableTreeList;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private DevExpress.XtraTreeList.TreeList sequenceItemTreeList;
		private DevExpress.XtraEditors.SimpleButton addButton;
		private DevExpress.XtraEditors.SimpleButton removeButton;
		private DevExpress.XtraEditors.SimpleButton moveUpButton;
		private DevExpress.XtraEditors.SimpleButton moveDownButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
		private DevExpress.XtraEditors.CheckEdit globalCheckEdit;
		private DevExpress.XtraEditors.CheckEdit userCheckedit;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.PanelControl panel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.PanelControl panel3;
		private DevExpress.XtraEditors.PanelControl panel4;
		private DevExpress.XtraEditors.PanelControl panel7;
		private DevExpress.XtraEditors.PanelControl panel5;
		private DevExpress.XtraEditors.PanelControl panel6;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
		PmodSequenceUpdate SequenceUpdateModel
		{
			get;
			set;
		}
		public FormSequenceUpdate(PmodSequenceUpdate sequenceUpdateModel):this(sequenceUpdateModel, true)
		{
		}
		System.Collections.Generic.List<Teldalia.Common.Entities.Sequence_x_View> removeTreeData = new System.Collections.Generic.List<Teldalia.Common.Entities.Sequence_x_View>();
		public FormSequenceUpdate(PmodSequenceUpdate sequenceUpdateModel, bool isGlobalSeq)
		{
			this.InitializeComponent();
			SequenceUpdateModel = sequenceUpdateModel;
			InitializeControls(isGlobalSeq);
		}
		void InitializeControls(bool isGlobalSeq)
		{
			nameTextEdit.DataBindings.Add("Text", this.SequenceUpdateModel.Sequence, "Description");
			globalCheckEdit.Tag = 0;
			userCheckedit.Tag = SequenceUpdateModel.CurrentUser.ID;
			if (isGlobalSeq && this.SequenceUpdateModel.Sequence.UserID == 0)
			{
				globalCheckEdit.Checked = true;
			}
			else
			{
				userCheckedit.Checked = true;
				this.SequenceUpdateModel.Sequence.UserID = (int)this.userCheckedit.Tag;
			}
			this.Text = SequenceUpdateModel.Mode == PmodSequenceUpdate.SequenceMode.Add ? Properties.Resources.Sequence_Add : Properties.Resources.Sequence_Edit;
			this.sequenceItemTreeList.DataSource = SequenceUpdateModel.SequenceItems;
			this.treeListControllerEx1.SetTreeList(availableTreeList);
			this.availableTreeList.AllowedDisplayTypes.AddRange(new Teldalia.Common.Client.TeldaliaNodeType[]
			{
				Common.Client.TeldaliaNodeType.ViewLayout, Common.Client.TeldaliaNodeType.Map, Common.Client.TeldaliaNodeType.AnalogCamera, Common.Client.TeldaliaNodeType.Graphic, 
				Common.Client.TeldaliaNodeType.AlarmZone, Common.Client.TeldaliaNodeType.ExitZone, Common.Client.TeldaliaNodeType.Ptz, Common.Client.TeldaliaNodeType.EventGroup    
			});
			if (SequenceUpdateModel.SystemSettings.General_UseImageMap && System.IO.File.Exists(Common.Generic.GlobalProperties.MapMoudlePath))
			{
				availableTreeList.AllowedDisplayTypes.AddRange(new Teldalia.Common.Client.TeldaliaNodeType[]{
				Common.Client.TeldaliaNodeType.MapLinkNode, Common.Client.TeldaliaNodeType.MapFolder, Common.Client.TeldaliaNodeType.MapGuard, Common.Client.TeldaliaNodeType.PTZAlarmCamera, 
				Common.Client.TeldaliaNodeType.PTZAlarmView, Common.Client.TeldaliaNodeType.Siren, Common.Client.TeldaliaNodeType.SirenGroup, Common.Client.TeldaliaNodeType.CustomGroup, Common.Client.TeldaliaNodeType.ViewGroup
					});
			}
			this.availableTreeList.TreeData = SequenceUpdateModel.AvaliableItems;
		}
		void saveButton_Click(object sender, EventArgs e)
		{
			SequenceUpdateModel.Sequence.Description = this.nameTextEdit.Text.Trim();
			if (string.IsNullOrEmpty(SequenceUpdateModel.Sequence.Description))
			{
				Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Properties.Resources.NoName, Properties.Resources.Sequences, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				SequenceUpdateModel.Sequence.CancelEdit();
				return;
			}
			if (this.sequenceItemTreeList.Nodes.Count == 0)
			{
				Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Properties.Resources.SequenceDataEmpty, Properties.Resources.Sequences, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			if (SequenceUpdateModel.Mode == PmodSequenceUpdate.SequenceMode.Edit)
			{
				foreach (var sequenceItem in removeTreeData)
				{
					SequenceUpdateModel.Remove(sequenceItem.ID);
				}
			}
			SequenceUpdateModel.Save();
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Dispose();
		}
		void cancelButton_Click(object sender, EventArgs e)
		{
			SequenceUpdateModel.Sequence.Reset();
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Dispose();
		}
		void moveUpButton_Click(object sender, EventArgs e)
		{
			int index = this.SequenceUpdateModel.MoveUpItem(this.sequenceItemTreeList.Selection[0]);
			if (index > -1)
			{
				this.sequenceItemTreeList.SetFocusedNode(this.sequenceItemTreeList.Nodes[index]);
			}
		}
		void moveDownButton_Click(object sender, EventArgs e)
		{
			int index = SequenceUpdateModel.MoveDownItem(this.sequenceItemTreeList.Selection[0]);
			if (index > -1)
			{
				this.sequenceItemTreeList.SetFocusedNode(this.sequenceItemTreeList.Nodes[index]);
			}
		}
		void addButton_Click(object sender, EventArgs e)
		{
			if (this.availableTreeList.Selection.Count > 0)
			{
				SequenceUpdateModel.AddToSequenceItemList(this.availableTreeList.Selection);
			}
		}
		void removeButton_Click(object sender, EventArgs e)
		{
			if (this.sequenceItemTreeList.Selection.Count > 0)
			{
				if (this.SequenceUpdateModel.Mode == PmodSequenceUpdate.SequenceMode.Edit)
				{
					this.removeTreeData.Add(this.SequenceUpdateModel.SequenceItems[this.sequenceItemTreeList.Selection[0].Id]);
				}
				if (SequenceUpdateModel.SequenceItems[this.sequenceItemTreeList.Selection[0].Id] != null && SequenceUpdateModel.SequenceItems[this.sequenceItemTreeList.Selection[0].Id].ID != 0)
				{
					this.SequenceUpdateModel.SequenceItems.Remove(this.SequenceUpdateModel.SequenceItems[this.sequenceItemTreeList.Selection[0].Id]);
				}
			}
		}
		void CheckForUserOnlyViews()
		{
		}
		void checkEdit_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CheckEdit chk = sender as CheckEdit;
			if (chk != null)
			{
				SequenceUpdateModel.Sequence.UserID = (int)chk.Tag;
			}
		}
		void availableTreeList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListHitInfo info = this.availableTreeList.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
			if (info.Node == null)
			{
				toolTipController1.HideHint();
				return;
			}
			TreeNodeExtendedData extdata = info.Node.Tag as TreeNodeExtendedData;
			if (extdata == null || extdata.CustomData is Shared.TreeNodes.GroupNode)
			{
				toolTipController1.HideHint();
				return;
			}
			if (extdata.CustomData is Common.Entities.Device)
			{
				if (info.Node == null)
				{
					toolTipController1.HideHint();
					return;
				}
				Common.Entities.Device device = extdata.CustomData as Common.Entities.Device;
				Common.Interfaces.IToolTipData Itool = device;
				if (device == null || Itool == null)
				{
					toolTipController1.HideHint();
					return;
				}
				DevExpress.Utils.ToolTipControllerShowEventArgs args = new DevExpress.Utils.ToolTipControllerShowEventArgs();
				args.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
				args.SuperTip = new DevExpress.Utils.SuperToolTip();
				DevExpress.Utils.ToolTipTitleItem titleItem = new DevExpress.Utils.ToolTipTitleItem();
				titleItem.Text = Itool.ToolTipTitle;
				args.SuperTip.Items.Add(titleItem);
				DevExpress.Utils.ToolTipItem textItem = new DevExpress.Utils.ToolTipItem();
				textItem.LeftIndent = 6;
				textItem.Text = Itool.ToolTipContents;
				if (Itool.ToolTipContentImage != null)
				{
					textItem.ImageAlign = DevExpress.Utils.ToolTipImageAlignment.Left;
					textItem.Image = Itool.ToolTipContentImage;
				}
				args.SuperTip.Items.Add(textItem);
				if (Itool.ShowToolTipFooterSeparator)
				{
					args.SuperTip.Items.Add(new DevExpress.Utils.ToolTipSeparatorItem());
				}
				if (Itool.ToolTipFooter != string.Empty)
				{
					DevExpress.Utils.ToolTipTitleItem footerItem = new DevExpress.Utils.ToolTipTitleItem();
					footerItem.Text = Itool.ToolTipFooter;
					args.SuperTip.Items.Add(footerItem);
				}
				if (info.Column != null)
				{
					toolTipController1.ShowHint(args, System.Windows.Forms.Control.MousePosition);
				}
				else
				{
					toolTipController1.HideHint();
				}
			}
			else if (extdata.CustomData is Common.Entities.Map)
			{
				toolTipController1.ShowHint((extdata.CustomData as Common.Entities.Map).MapName,
					Properties.Resources.SequencesMaps, this.PointToScreen(new System.Drawing.Point(info.MousePoint.X + 10, info.MousePoint.Y + 40)));
			}
			else if (extdata.CustomData is Common.Entities.ViewLayout)
			{
				toolTipController1.ShowHint((extdata.CustomData as Common.Entities.ViewLayout).Description,
					Properties.Resources.SequencesViews, this.PointToScreen(new System.Drawing.Point(info.MousePoint.X + 10, info.MousePoint.Y + 40)));
			}
			else if (extdata.CustomData is Common.Entities.Marker)
			{
				toolTipController1.ShowHint((extdata.CustomData as Common.Entities.Marker).DisplayText,
					Properties.Resources.SequencesMaps, this.PointToScreen(new System.Drawing.Point(info.MousePoint.X + 10, info.MousePoint.Y + 40)));
			}
		}
		void availableTreeList_MouseLeave(object sender, System.EventArgs e)
		{
			toolTipController1.HideHint();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Teldalia.Client.LiveViewer.Pages.FormSequenceUpdate));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.availableTreeList = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.sequenceItemTreeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.addButton = new DevExpress.XtraEditors.SimpleButton();
			this.removeButton = new DevExpress.XtraEditors.SimpleButton();
			this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
			this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.globalCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.userCheckedit = new DevExpress.XtraEditors.CheckEdit();
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this.panel7 = new DevExpress.XtraEditors.PanelControl();
			this.panel2 = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new DevExpress.XtraEditors.PanelControl();
			this.panel5 = new DevExpress.XtraEditors.PanelControl();
			this.panel6 = new DevExpress.XtraEditors.PanelControl();
			this.panel4 = new DevExpress.XtraEditors.PanelControl();
			this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.availableTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sequenceItemTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.globalCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userCheckedit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// availableTreeList
			// 
			this.availableTreeList.AllowCopyByDragDrop = false;
			this.availableTreeList.CheckboxColumn = null;
			this.availableTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colDisplayText});
			resources.ApplyResources(this.availableTreeList, "availableTreeList");
			this.availableTreeList.Name = "availableTreeList";
			this.availableTreeList.OptionsBehavior.DragNodes = true;
			this.availableTreeList.OptionsBehavior.Editable = false;
			this.availableTreeList.OptionsBehavior.PopulateServiceColumns = true;
			this.availableTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.availableTreeList.OptionsView.ShowColumns = false;
			this.availableTreeList.OptionsView.ShowHorzLines = false;
			this.availableTreeList.OptionsView.ShowIndicator = false;
			this.availableTreeList.OptionsView.ShowVertLines = false;
			this.availableTreeList.PopupHandler =null;
			this.availableTreeList.PopupMenu =null;
			this.availableTreeList.ReadOnly = false;
			this.availableTreeList.UseCustomCellDrawing = false;
			this.availableTreeList.UseDefaultImage = true;
			this.availableTreeList.UsePreFocus = false;
			this.availableTreeList.UseToolTipData = true;
			this.availableTreeList.VisibleConnectionType = Common.Client.ConnectionType.Normal;
			this.availableTreeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.availableTreeList_MouseMove);
			this.availableTreeList.MouseLeave += new System.EventHandler(this.availableTreeList_MouseLeave);
			// 
			// colDisplayText
			// 
			resources.ApplyResources(this.colDisplayText, "colDisplayText");
			this.colDisplayText.FieldName = "DisplayText";
			this.colDisplayText.Name = "colDisplayText";
			// 
			// nameTextEdit
			// 
			resources.ApplyResources(this.nameTextEdit, "nameTextEdit");
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Properties.MaxLength = 50;
			// 
			// sequenceItemTreeList
			// 
			this.sequenceItemTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumn1,
			this.treeListColumn2});
			resources.ApplyResources(this.sequenceItemTreeList, "sequenceItemTreeList");
			this.sequenceItemTreeList.Name = "sequenceItemTreeList";
			this.sequenceItemTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
			this.sequenceItemTreeList.OptionsBehavior.DragNodes = true;
			this.sequenceItemTreeList.OptionsBehavior.PopulateServiceColumns = true;
			this.sequenceItemTreeList.OptionsMenu.EnableColumnMenu = false;
			this.sequenceItemTreeList.OptionsMenu.EnableFooterMenu = false;
			this.sequenceItemTreeList.OptionsView.ShowIndicator = false;
			this.sequenceItemTreeList.OptionsView.ShowRoot = false;
			this.sequenceItemTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemSpinEdit2});
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "DisplayText";
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn1.OptionsColumn.ReadOnly = true;
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
			this.treeListColumn2.ColumnEdit = this.repositoryItemSpinEdit2;
			this.treeListColumn2.FieldName = "DwellTime";
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// repositoryItemSpinEdit2
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit2, "repositoryItemSpinEdit2");
			this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit2.Mask.EditMask = resources.GetString("repositoryItemSpinEdit2.Mask.EditMask");
			this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
			// 
			// addButton
			// 
			this.addButton.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.addButton, "addButton");
			this.addButton.Name = "addButton";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			resources.ApplyResources(this.removeButton, "removeButton");
			this.removeButton.Image = Teldalia.SharedResources.SharedResources.Etc_CloseWindow;
			this.removeButton.Name = "removeButton";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// moveUpButton
			// 
			this.moveUpButton.Image = Teldalia.SharedResources.SharedResources.Etc_UpArrow;
			resources.ApplyResources(this.moveUpButton, "moveUpButton");
			this.moveUpButton.Name = "moveUpButton";
			this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
			// 
			// moveDownButton
			// 
			this.moveDownButton.Image = Teldalia.SharedResources.SharedResources.Etc_DownArrow;
			resources.ApplyResources(this.moveDownButton, "moveDownButton");
			this.moveDownButton.Name = "moveDownButton";
			this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Name = "saveButton";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// globalCheckEdit
			// 
			resources.ApplyResources(this.globalCheckEdit, "globalCheckEdit");
			this.globalCheckEdit.Name = "globalCheckEdit";
			this.globalCheckEdit.Properties.Caption = resources.GetString("globalCheckEdit.Properties.Caption");
			this.globalCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style01;
			this.globalCheckEdit.Properties.RadioGroupIndex = 1;
			this.globalCheckEdit.Tag = "0";
			this.globalCheckEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkEdit_MouseClick);
			// 
			// userCheckedit
			// 
			resources.ApplyResources(this.userCheckedit, "userCheckedit");
			this.userCheckedit.Name = "userCheckedit";
			this.userCheckedit.Properties.Caption = resources.GetString("userCheckedit.Properties.Caption");
			this.userCheckedit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style01;
			this.userCheckedit.Properties.RadioGroupIndex = 1;
			this.userCheckedit.TabStop = false;
			this.userCheckedit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkEdit_MouseClick);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panel1.Controls.Add(this.panel7);
			this.panel1.Controls.Add(this.labelControl1);
			this.panel1.Controls.Add(this.nameTextEdit);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.labelControl2);
			this.panel7.Controls.Add(this.userCheckedit);
			this.panel7.Controls.Add(this.globalCheckEdit);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panel2.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.saveButton, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.cancelButton, 2, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.addButton);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel5.Controls.Add(this.sequenceItemTreeList);
			this.panel5.Controls.Add(this.panel6);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// panel6
			// 
			this.panel6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel6.Controls.Add(this.moveUpButton);
			this.panel6.Controls.Add(this.removeButton);
			this.panel6.Controls.Add(this.moveDownButton);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel4.Controls.Add(this.availableTreeList);
			this.panel4.Controls.Add(this.treeListControllerEx1);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// treeListControllerEx1
			// 
			resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
			this.treeListControllerEx1.Name = "treeListControllerEx1";
			// 
			// toolTipController1
			// 
			this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// FormSequenceUpdate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSequenceUpdate";
			((System.ComponentModel.ISupportInitialize)(this.availableTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sequenceItemTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.globalCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userCheckedit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
			this.panel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
