using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Teldalia.Common.Client;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Common.Generic;
using DevExpress.XtraTreeList.Columns;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.LiveViewer.TreeViewHandlers;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.LiveViewer.Controls
{
    public partial class SequenceTreeSystemViews
    {
        private ViewPopupHandler contextMenuHandler;
        private PmodSystemView model;
        private List<ITeldaliaTreeNode> view;
        private GroupNode userSequenceGroup;
        private ImageCollection imageList;
        private bool isSequencing;

        private GroupNode globalSequenceGroup;
        private int selectedNodeID = -1;
        public SequenceTreeSystemViews()
        {
            InitializeComponent();
        }

        public void Initialize(PmodSystemView model)
        {
            InitializePresentationModel(model);
            InitializeContextHandler();
            InitializeTree();
        }

        public void SetSelectedItem(object item)
        {
            TreeListNode node = null;

            if (item != null)
            {
                node = viewTreeList.FindNodeByData(item);
            }
            else 
            {
                node = viewTreeList.Nodes.Count > 0 ? viewTreeList.Nodes[0] : null;
            }

            if (node != null)
			{
                node.ExpandAll();
                viewTreeList.SetFocusedNode(node);
			}

            viewTreeList_MouseClick(this, null);
        }

        public void LoadData(ImageCollection imageList)
        {
            this.imageList = imageList;
        }

        //----------------------------------------------------------------------
        private void InitializeTree()
        {
            view = new List<ITeldaliaTreeNode>();

            viewTreeList.Nodes.Clear();

            userSequenceGroup = new GroupNode(Properties.Resources.Sequences, TeldaliaNodeType.View);
            userSequenceGroup.ChildNodes.AddRange(model.UserSequence.ToArray());
            view.Add(userSequenceGroup);

            globalSequenceGroup = new GroupNode(Properties.Resources.GlobalSequences, TeldaliaNodeType.Global);
            globalSequenceGroup.ChildNodes.AddRange(model.SystemSequences.ToArray());
            view.Add(globalSequenceGroup);

            treeListControllerEx1.SetTreeList(viewTreeList);
            viewTreeList.TreeData = view;
            viewTreeList.CustomRefreshDataSource(true);
            viewTreeList.ExpandAll();
            btnDel.Enabled = false;
        }

        private void InitializeViewList()
        {
            userSequenceGroup.ChildNodes.Clear();
            globalSequenceGroup.ChildNodes.Clear();

            userSequenceGroup.ChildNodes.AddRange(model.UserSequence.ToArray());
            globalSequenceGroup.ChildNodes.AddRange(model.SystemSequences.ToArray());

        }

        private void InitializePresentationModel(PmodSystemView model)
        {
            this.model = model;
            this.model.SequenceViewListChanged += modelListChanged;
            this.model.LiveViewModel.CommandExecuted += LiveViewModel_CommandExecuted;
        }

        private void Uninitialize()
        {
            if (model != null)
            {
                model.SequenceViewListChanged -= modelListChanged;
                model.LiveViewModel.CommandExecuted -= LiveViewModel_CommandExecuted;
            }
        }

        private void modelListChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                base.BeginInvoke(
                    new EventHandler(modelListChanged), new object[] { sender, e });
                return;
            }

            UpdateTreeData();
        }

        private void InitializeContextHandler()
        {
            contextMenuHandler = new ViewPopupHandler(model);
            contextMenuHandler.DeleteSequence += new EventHandler(contextMenuHandler_DeleteSequence);
            viewTreeList.PopupHandler = contextMenuHandler;
        }

        private void UpdateTreeData()
        {
            InitializeViewList();
            viewTreeList.CustomRefreshDataSource(true);
            selectedNodeID = -1;
            viewTreeList_MouseClick(this, null);
        }

        private void ShowHitInfo(TreeListHitInfo hitInfo)
        {
            if (hitInfo.Column == null || hitInfo.Node == null)
                return;

            Sequence sequence = viewTreeList.FocusedDataRecord as Sequence;
            if (hitInfo.Column.Tag.ToString() == "Del" && viewTreeList.Selection.Count > 0)
            {
                if (sequence != null &&
                    CustomMessageBox.Show(Properties.Resources.Sequence_DeleteQuestion,
                                                Properties.Resources.Sequence_Delete,
                                                MessageBoxButtons.YesNo) == CustomDialogResult.Yes)
                {
                    try
                    {
                        using (Common.Data.TransactionTask task = new Common.Data.TransactionTask(model.LiveViewModel.DataModel))
                        {
                            task.DeleteEntity<Sequence>(sequence.ID);
                            task.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }
            }
            else if (hitInfo.Column.Tag.ToString() == "Edit" && viewTreeList.Selection.Count > 0)
            {
                if (sequence != null)
                {
                    using (FormSequenceUpdate dlg = new FormSequenceUpdate(
                        new Client.PresentationModel.LiveViewer.PmodSequenceUpdate(
                            model.LiveViewModel,
                            sequence)))
                    {
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            UpdateTreeData();
                        }
                    }
                }
            }
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        public event EventHandler ChangedNodeType;

        private void OnChangedNodeType(Client.Shared.Commands.CommandEnum type)
        {
            if (ChangedNodeType != null)
                ChangedNodeType(type, EventArgs.Empty);
        }

        private void viewTreeList_MouseClick(object sender, MouseEventArgs e)
        {
            if (viewTreeList.FocusedDataRecord == null)
                return;

            if (viewTreeList.FocusedColumn != null && 
                e != null && !isSequencing)
            {
                toolTipControllerSequence.HideHint();
                ShowHitInfo(viewTreeList.CalcHitInfo(new Point(e.X, e.Y)));
            }

            if (selectedNodeID == viewTreeList.FocusedNode.Id)
            {
                return;
            }

            selectedNodeID = viewTreeList.FocusedNode.Id;

            if (viewTreeList.FocusedDataRecord is Sequence)
            {
                btnDel.Enabled = true;
                model.LiveViewModel.CommandsModel.ExecuteCommand(sender, Client.Shared.Commands.CommandEnum.SelectSequenceView, viewTreeList.FocusedDataRecord);
                OnChangedNodeType(Client.Shared.Commands.CommandEnum.SelectSequenceView);
            }
            else if (viewTreeList.FocusedDataRecord is ViewLayout)
            {
                model.LiveViewModel.CommandsModel.ExecuteCommand(sender, Client.Shared.Commands.CommandEnum.SelectViewLayout, viewTreeList.FocusedDataRecord);
                OnChangedNodeType(Client.Shared.Commands.CommandEnum.SelectViewLayout);
            }
            else if (viewTreeList.FocusedDataRecord is GroupNode)
            {
                btnDel.Enabled = false;
                switch ((viewTreeList.FocusedDataRecord as GroupNode).GetNodeType())
                {
                    case TeldaliaNodeType.View:
                        model.LiveViewModel.CommandsModel.ExecuteCommand(sender, Client.Shared.Commands.CommandEnum.SelectSequenceUser, viewTreeList.FocusedDataRecord);
                        OnChangedNodeType(Client.Shared.Commands.CommandEnum.SelectSequenceUser);
                        break;

                    case TeldaliaNodeType.Global:
                        model.LiveViewModel.CommandsModel.ExecuteCommand(sender, Client.Shared.Commands.CommandEnum.SelectSequenceGlobal, viewTreeList.FocusedDataRecord);
                        OnChangedNodeType(Client.Shared.Commands.CommandEnum.SelectSequenceGlobal);
                        break;

                }
            }
        }

        private void contextMenuHandler_DeleteSequence(object sender, EventArgs e)
        {
            viewTreeList_MouseClick(this, null);
        }

        private void viewTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (isSequencing)
                return;

            try
            {
                var treeList = sender as Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList;
                var data = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                if (data == null || imageList == null)
                    return;

                int leftX = e.Bounds.Left + (e.Bounds.Width - imageList.ImageSize.Width) / 2;
                int upperY = e.Bounds.Top + (e.Bounds.Height - imageList.ImageSize.Height) / 2;

                if (e.Column.Tag.ToString() == "Del" && data.GetNodeType() == TeldaliaNodeType.ViewLayout)
                {
                    e.Graphics.DrawImage(imageList.Images[5],
                                                      leftX,
                                                      upperY,
                                                      imageList.ImageSize.Width,
                                                      imageList.ImageSize.Height);
                }
                else if (e.Column.Tag.ToString() == "Edit" && data.GetNodeType() == TeldaliaNodeType.ViewLayout)
                {
                    e.Graphics.DrawImage(imageList.Images[6],
                                                      leftX,
                                                      upperY,
                                                      imageList.ImageSize.Width,
                                                      imageList.ImageSize.Height);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);    
            }
        }

        private void viewTreeList_MouseMove(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            bool ShowHint = true;

            if (viewTreeList.FocusedNode == null && viewTreeList.Nodes.Count > 0)
            {
                viewTreeList.FocusedNode = viewTreeList.Nodes[0];
            }

            TreeListHitInfo hitInfo = viewTreeList.CalcHitInfo(new Point(e.X, e.Y));
            Teldalia.Common.Entities.Sequence sequence = viewTreeList.GetDataRecordByNode(hitInfo.Node) as Teldalia.Common.Entities.Sequence;

            if (sequence == null)
            {
                toolTipControllerSequence.HideHint();
                return;
            }

            if (hitInfo.HitInfoType != HitInfoType.Cell)
            {
                toolTipControllerSequence.HideHint();
                return;
            }

            if (!isSequencing)
            {
                if (hitInfo.Column.Tag.ToString() == "Del" && viewTreeList.Selection.Count > 0)
                {
                    toolTipControllerSequence.ShowHint(Properties.Resources.RemoveSequence);
                    ShowHint = false;
                }
                else if (hitInfo.Column.Tag.ToString() == "Edit" && viewTreeList.Selection.Count > 0)
                {
                    toolTipControllerSequence.ShowHint(Properties.Resources.EditSequence);
                    ShowHint = false;
                }
            }

            if (ShowHint)
                toolTipControllerSequence.HideHint();
        }

        private void viewTreeList_MouseLeave(object sender, EventArgs e)
        {
            toolTipControllerSequence.HideHint();
        }

        private void LiveViewModel_CommandExecuted(object sender, Shared.EventHandlers.CommandEventArgs e)
        {
            
                if (e.Command == Client.Shared.Commands.CommandEnum.SequenceRan)
                {
                    isSequencing = true;
                    viewTreeList.Refresh();
                }

                if (e.Command == Client.Shared.Commands.CommandEnum.SequenceStopped ||
                    e.Command == Client.Shared.Commands.CommandEnum.SelectSequenceView)
                {
                    isSequencing = false;
                    viewTreeList.Refresh();
                }
        }

        private void barLargeButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            contextMenuHandler.ShowSequenceNew(viewTreeList.FocusedNode.Tag);
        }

        private void barLargeButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            contextMenuHandler.ShowSequenceDelete(viewTreeList.FocusedDataRecord);
        }

        private System.ComponentModel.IContainer components;
        private Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList viewTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayDel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayEdit;
        private DevExpress.Utils.ToolTipController toolTipControllerSequence;
        private Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.XtraBars.BarLargeButtonItem btnAdd;
        private DevExpress.XtraBars.BarLargeButtonItem btnDel;

        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceTreeSystemViews));
            Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.viewTreeList = new Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayDel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipControllerSequence = new DevExpress.Utils.ToolTipController(this.components);
            this.treeListControllerEx1 = new Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnDel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.viewTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // viewTreeList
            // 
            this.viewTreeList.AllowCopyByDragDrop = false;
            this.viewTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewTreeList.CheckboxColumn = null;
            this.viewTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText,
            this.colDisplayDel,
            this.colDisplayEdit});
            resources.ApplyResources(this.viewTreeList, "viewTreeList");
            this.viewTreeList.Name = "viewTreeList";
            this.viewTreeList.OptionsBehavior.DragNodes = true;
            this.viewTreeList.OptionsBehavior.Editable = false;
            this.viewTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.viewTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewTreeList.OptionsView.ShowColumns = false;
            this.viewTreeList.OptionsView.ShowHorzLines = false;
            this.viewTreeList.OptionsView.ShowIndicator = false;
            this.viewTreeList.OptionsView.ShowVertLines = false;
            this.viewTreeList.PopupHandler = null;
            this.viewTreeList.PopupMenu = null;
            this.viewTreeList.ReadOnly = false;
            this.viewTreeList.UseCustomCellDrawing = false;
            this.viewTreeList.UseDefaultImage = true;
            this.viewTreeList.UsePreFocus = false;
            this.viewTreeList.UseToolTipData = true;
            this.viewTreeList.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.viewTreeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewTreeList_MouseMove);
            this.viewTreeList.MouseLeave += new System.EventHandler(this.viewTreeList_MouseLeave);
            this.viewTreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.viewTreeList_MouseClick);
            this.viewTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.viewTreeList_CustomDrawNodeCell);
            // 
            // colDisplayText
            // 
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Tag = "SequenceView";
            // 
            // colDisplayDel
            // 
            resources.ApplyResources(this.colDisplayDel, "colDisplayDel");
            this.colDisplayDel.FieldName = "Del";
            this.colDisplayDel.Name = "colDisplayDel";
            this.colDisplayDel.OptionsColumn.AllowFocus = false;
            this.colDisplayDel.OptionsColumn.AllowSize = false;
            this.colDisplayDel.OptionsColumn.FixedWidth = true;
            this.colDisplayDel.Tag = "Del";
            // 
            // colDisplayEdit
            // 
            resources.ApplyResources(this.colDisplayEdit, "colDisplayEdit");
            this.colDisplayEdit.FieldName = "Edit";
            this.colDisplayEdit.Name = "colDisplayEdit";
            this.colDisplayEdit.OptionsColumn.AllowFocus = false;
            this.colDisplayEdit.OptionsColumn.AllowSize = false;
            this.colDisplayEdit.OptionsColumn.FixedWidth = true;
            this.colDisplayEdit.Tag = "Edit";
            // 
            // toolTipControllerSequence
            // 
            this.toolTipControllerSequence.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.viewTreeList);
            this.panelControl1.Controls.Add(this.treeListControllerEx1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAdd,
            this.btnDel});
            this.barManager1.LargeImages = this.imageCollection1;
            this.barManager1.MaxItemId = 7;
            this.barManager1.StatusBar = this.bar2;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDel)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Id = 2;
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.ImageIndexDisabled = 0;
            this.btnAdd.LargeImageIndex = 0;
            this.btnAdd.LargeImageIndexDisabled = 0;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ShowCaptionOnBar = false;
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Id = 6;
            this.btnDel.ImageIndex = 1;
            this.btnDel.ImageIndexDisabled = 2;
            this.btnDel.LargeImageIndex = 1;
            this.btnDel.LargeImageIndexDisabled = 2;
            this.btnDel.Name = "btnDel";
            this.btnDel.ShowCaptionOnBar = false;
            this.btnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem2_ItemClick);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.Sequence_add;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.Sequence_remove;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.Sequence_remove_disable;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            // 
            // SequenceTreeSystemViews
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SequenceTreeSystemViews";
            ((System.ComponentModel.ISupportInitialize)(this.viewTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
