using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
	public partial class PageMapOrgGroupPopup : UserControl
	{
		#region Enum OrgGroupTabPages
		/// <summary>
		/// Enum OrgGroupTabPages
		/// </summary>
		enum OrgGroupTabPages
		{
			/// <summary>
			/// Values are used as tab page indexes and must match the designer order: tabNormal,
			/// tabMapOrgGroup, tabOrgGroup.
			/// </summary>
			NoSelected,
			MapOrgGroup,
			OrgGroup
		}
		#endregion

		#region Members
		/// <summary>
		/// Set by any change to the data model's MapOrgGroups while this page is subscribed,
		/// including changes made elsewhere, and never reset.
		/// </summary>
		private bool isChanged;

        private PmodConfigManager pmodConfigManager;

		private MapOrgGroup selectedMapOrgGroup;
		private CustomGroup selectedOrgGroup;
		private Map selectedMap;
		private SortedBindingList<MapOrgGroup> customOrgGroupView = new SortedBindingList<MapOrgGroup>();

        private EventHandler changedMapOrgGroup;
		#endregion

        #region Events
        public event EventHandler ChangedMapOrgGroup
        {
            add
            {
                changedMapOrgGroup += value;
            }
            remove
            {
                changedMapOrgGroup -= value;
            }
        }
        private void OnChangedMapOrgGroup()
        {
            // The null-conditional call does nothing when no handler is attached.
            changedMapOrgGroup?.Invoke(this, EventArgs.Empty); 
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructors
        /// </summary>
        public PageMapOrgGroupPopup()
		{
			InitializeComponent();
            
            // Tabs are switched only from code, so their headers are hidden.
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
		}
		#endregion

		#region Propertices
		/// <summary>
		/// Gets Config manager
		/// </summary>
		protected PmodConfigManager ConfigManager
		{
			get { return this.pmodConfigManager; }
		}

		/// <summary>
		/// Gets data model
		/// </summary>
		protected DataModel DataModel
		{
			get { return this.ConfigManager.DataModel; }
		}
		/// <summary>
		/// Gets selected map group
		/// </summary>
		public MapOrgGroup SelectedMapGroup
		{
			get { return this.selectedMapOrgGroup; }
		}

		/// <summary>
		/// Gets selected org group
		/// </summary>
		public CustomGroup SelectedOrgGroup
		{
			get { return this.selectedOrgGroup; }
		}

		/// <summary>
		/// Gets whether object is changed.
		/// </summary>        
		public bool IsChanged
		{
			get { return this.isChanged; }			
		}
		/// <summary>
		/// Gets customOrgGroupView
		/// </summary>
		public SortedBindingList<MapOrgGroup> CustomOrgGroupView
		{
			get { return this.customOrgGroupView; }
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Saves all changes.
		/// </summary>
		private void SaveChanges()
		{
			//Switch to page 1
			this.xtraTabControl1.SelectedTabPageIndex = (int)OrgGroupTabPages.NoSelected;
			
			//Update link control			
			this.UpdateLinkControl(true, true);
			//Invalid data, just return		
			if (( this.txtGroupName.Text == "") || (this.SelectedOrgGroup == null))
				return;
			
			// The new link takes the focused org group and the loaded map; it is added both to the
			// local view and to the data model, and the data-model add raises ListChanged, which
			// sets isChanged.
			this.selectedMapOrgGroup = new MapOrgGroup(this.selectedMap.MapID, this.SelectedOrgGroup.ID);			

			//Update                
			this.customOrgGroupView.Add(this.selectedMapOrgGroup);
			this.DataModel.MapOrgGroups.Add(this.selectedMapOrgGroup);
			this.UpdateList();            
		}

		/// <summary>
		/// Updates MapOrgGroup list
		/// </summary>
		private void UpdateList()
		{
			List<ITeldaliaTreeNode> treeData = new List<ITeldaliaTreeNode>();

			//Add branch	
			GroupNode roomGroupNode = new GroupNode("MapOrgGroups", TeldaliaNodeType.MapOrgGroup);
			// Linked groups already on the map come first, sorted by display text; links added in
			// this session are appended after them unsorted.
			roomGroupNode.ChildNodes = this.selectedMap.MapOrgGroups.Filter("IsTopLevelMapOrgGroup", true).ConvertItemType<ITeldaliaTreeNode>().Sort("DisplayText");
			foreach (MapOrgGroup mapGroup in this.customOrgGroupView)
				roomGroupNode.ChildNodes.Add(mapGroup);
			treeData.Add(roomGroupNode);
			
			//add tree map
			this.lstMapOrgGroups.UseDefaultSettings = true;
			// AddRange appends on every refresh, so the allowed types list grows with repeated
			// entries each time UpdateList runs.
			this.lstMapOrgGroups.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() { TeldaliaNodeType.MapOrgGroup });
			this.lstMapOrgGroups.FilterSettings.PreserveTreeStructure = false;
			this.lstMapOrgGroups.FilterSettings.ShowMatchChildren = false;
			this.lstMapOrgGroups.ForceInitialize();
			// Settings are applied and ForceInitialize runs before TreeData is assigned, so the
			// data is loaded under those settings.
			this.lstMapOrgGroups.TreeData = treeData;
			
			this.lstMapOrgGroups.CustomRefreshDataSource(false);
			this.lstMapOrgGroups.ExpandAll();

			//add tree Org
			this.lstOrgGroup.UseDefaultSettings = true;
			this.lstOrgGroup.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() { TeldaliaNodeType.SiteGroup, TeldaliaNodeType.CustomGroup}); 
			this.lstOrgGroup.FilterSettings.PreserveTreeStructure = false;
			this.lstOrgGroup.FilterSettings.ShowMatchChildren = false;
			this.lstOrgGroup.ForceInitialize();
			this.lstOrgGroup.TreeData = this.DataModel.CustomGroupView;
			this.lstOrgGroup.CustomRefreshDataSource(false);
			this.lstOrgGroup.ExpandAll();

			this.textEditMap.Text = selectedMap.MapName;
			this.textEditMapType.Text = selectedMap.MapTypeEnum.ToString();
        }

		/// <summary>
		/// Cancels all changes.
		/// </summary>
		private void CancelChanges()
		{
			//Switch to page 1
			this.xtraTabControl1.SelectedTabPageIndex = (int)OrgGroupTabPages.NoSelected;

			//Update link control			
			this.UpdateLinkControl(true, true);

			// Nothing was added on this page, so no link is taken out; a link saved earlier stays
			// in the list as it stays in the data model.
			this.UpdateList();
		}

		/// <summary>
		/// Updates link control
		/// </summary>
		/// <param name="addNewEnable">enable of add link</param>
		/// <param name="delEnable">enable of delete link</param>
		private void UpdateLinkControl(bool addNewEnable, bool delEnable)
		{
			this.lnkAddNewMapOrgGroup.Enabled = addNewEnable;
			this.lnkDeleteOrgGroup.Enabled = delEnable;            
		}            
		/// <summary>
		/// The actions here are executed right before disposing the components;
		/// the components are still accessible at this point.
		/// </summary>
		/// <param name="disposing">the value of the disposing parameter passed into Dispose method</param>        
		private void BeforeDisposeComponents(bool disposing)
		{
			// LoadData was never called, so there is no subscription to remove.
			if (pmodConfigManager == null)
				return;
			pmodConfigManager.DataModel.MapOrgGroups.ListChanged -= new ListChangedEventHandler(MapOrgGroups_ListChanged);			            
		}
		#endregion

		#region Public methods
        public void LoadData(PmodConfigManager model, Map map)
        {
            this.pmodConfigManager = model;
            this.selectedMap = map;

            // This subscription must be undone in BeforeDisposeComponents, because the data model
            // can outlive this page and would otherwise keep it alive and keep calling it.
            model.DataModel.MapOrgGroups.ListChanged += new ListChangedEventHandler(this.MapOrgGroups_ListChanged);
                        
            // Delete is offered only when the map already has linked groups.
            if (map.MapOrgGroups.Count > 0)
                //Update link control
                this.UpdateLinkControl(true, true);
            else
                //Update link control
                this.UpdateLinkControl(true, false);
            this.UpdateList();            
        }
		#endregion

        #region Handle UI events
		/// <summary>
		/// Handles Click event of lnkAddNewMapOrgGroup component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lnkAddNewMapOrgGroup_Click(object sender, EventArgs e)
		{
			//Change to page 2
			this.xtraTabControl1.SelectedTabPageIndex = (int)OrgGroupTabPages.MapOrgGroup;

			// Both links stay disabled while a group is being picked, until OK or Cancel runs
			// UpdateLinkControl(true, true).
			this.UpdateLinkControl(false, false);
		}

		/// <summary>
		/// Handles Click event of lnkAddNewOrgGroup component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lnkAddNewOrgGroup_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handles Click event of lnkDeleteOrgGroup component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lnkDeleteOrgGroup_Click(object sender, EventArgs e)
		{
			if (this.selectedMapOrgGroup == null)
				return; 
			if (this.selectedMapOrgGroup != null)
			{
				// Removal from the data model raises ListChanged, so deleting marks the page
				// changed even if the link was added in this same session.
				this.customOrgGroupView.Remove(this.selectedMapOrgGroup);				
				this.DataModel.MapOrgGroups.Remove(this.selectedMapOrgGroup);
			}

			// Only links added in this session are counted here, so the delete link stays enabled
			// while the map still has saved links.
			if (this.customOrgGroupView.Count == 0)
				//Update link control
				UpdateLinkControl(true, false);
			this.UpdateList();
				
		}

		/// <summary>
		/// Handles ButtonClick event of pageMapOrgButtons component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void pageMapOrgButtons_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.OK:
					this.SaveChanges();					
					break;
				case PageButton.Cancel:
					this.CancelChanges();					
					break;
			}
		}

		/// <summary>
		/// Handles FocusedNodeChanged event of lstOrgGroup component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lstOrgGroup_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// Branch nodes in the tree are not CustomGroup, so focusing one clears the selection
			// while leaving the old name in the text box.
			selectedOrgGroup = this.lstOrgGroup.FocusedDataRecord as CustomGroup;

			if (this.SelectedOrgGroup == null)
				return;

			this.txtGroupName.Text = this.SelectedOrgGroup.Name;
		}

		/// <summary>
		/// Handles FocusedNodeChanged event of lstMapOrgGroups component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lstMapOrgGroups_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			selectedMapOrgGroup = lstMapOrgGroups.FocusedDataRecord as MapOrgGroup;
			// Focusing a non-link node such as the branch node leaves selectedMapOrgGroup null,
			// and the link controls stay as they were.
			if (selectedMapOrgGroup != null)
				UpdateLinkControl(true, true);
		}

		/// <summary>
		/// Handles ButtonClick event of pageButtonsClose component.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void pageButtonsClose_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.OK:
					// DialogResult is set before Close so the caller sees OK and can then read
					// IsChanged.
					this.ParentForm.DialogResult = DialogResult.OK;
					this.ParentForm.Close();
					break;
			}
		}

		/// <summary>
		/// Handle event list changed of MapOrgGroups.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void MapOrgGroups_ListChanged(object sender, ListChangedEventArgs e)
		{
			isChanged = true;
		}
		#endregion
	}
}
