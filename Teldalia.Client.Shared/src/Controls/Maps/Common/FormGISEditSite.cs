/*
 * A form for editing sites, site groups and the boundary points of a site, with the map shown in
 * an embedded browser. LoadData must run first: it stores the connection and map configuration,
 * fills the site tree, and loads the map page with the form as its ObjectForScripting. Focusing a
 * site in lstSites loads its points into lstAdministrativeDistrict and draws them as a polygon.
 * Right-clicking the map appends a point, and the save button writes the list back to the database
 * in one transaction. Focusing a group, or clicking the add links, switches the hidden-header tab
 * control to the group or site editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class FormGISEditSite : CustomXtraForm
    {
        /// <summary>
        /// Null until LoadData runs; the popup, the saves, the deletes and the tree refreshes all
        /// read it.
        /// </summary>
        private BRANELORConnection _connection;
        /// <summary>
        /// Set when a site is focused in lstSites and cleared when a non-group record is focused;
        /// the district save, load and export handlers do nothing while it is null.
        /// </summary>
        private Site _selectedSite;
        private GISClientConfiguration _gisConfiguration;
        /// <summary>
        /// URL of the map page loaded into the browser, also used as the base for marker image
        /// URLs.
        /// </summary>
        private string _basicURL = string.Empty;

        /// <summary>
        /// Builds only the designer controls; LoadData must be called before the form is used.
        /// </summary>
        public FormGISEditSite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up both site trees and the map browser; called only through LoadData.
        /// </summary>
        private void Initialize(BRANELORConnection connection, GISClientConfiguration gisConfiguration)
        {
            _connection = connection;
            _gisConfiguration = gisConfiguration;

            // lstSites shows both groups and sites, so both kinds of record can be focused and
            // handled in lstSites_FocusedNodeChanged.
            lstSites.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Site });
            lstSites.FilterSettings.PreserveTreeStructure = false;
            lstSites.FilterSettings.ShowMatchChildren = false;
            lstSites.ForceInitialize();
            lstSites.TreeData = _connection.Data.GetView(TeldaliaViewType.SystemSiteView);
            lstSites.RefreshDataSource();
            lstSites.ExpandAll();

            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            // The page's script calls back into the public ScriptCallback_ methods through
            // window.external, which requires ObjectForScripting to be this ComVisible form.
            _basicURL = GISCommonUtility.GetMapURL(_gisConfiguration.CurrentMap2DType, true);
            webBrowser1.Navigate(_basicURL);
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            webBrowser1.ObjectForScripting = this;

            // The tab headers are hidden, so the page shown is chosen only in code: by focus
            // changes and by the add links.
            tabControlSite.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabControlSite.SelectedTabPage = xtraTabPageAdministrativeDistricts;

            // The popup tree lists groups only; its data is loaded each time the popup opens, in
            // popupEditSiteGroup_QueryPopUp.
            lstSiteGroup.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup });
            lstSiteGroup.FilterSettings.PreserveTreeStructure = false;
            lstSiteGroup.FilterSettings.ShowMatchChildren = false;
            lstSiteGroup.ForceInitialize();
            lstSiteGroup.ExpandAll();
            treeListControllerSite.SetTreeList(lstSiteGroup);
        }

        /// <summary>
        /// Replaces the point list with the site's stored points, then redraws the polygon from
        /// that list.
        /// </summary>
        private void AdministrativeDistricts(Site site)
        {
            lstAdministrativeDistrict.Nodes.Clear();
            // The polygon is redrawn even when the site has no districts, so the old one is cleared.
            if (site.AdministrativeDistricts != null && site.AdministrativeDistricts.Count > 0)
            {
                foreach (AdministrativeDistrict district in site.AdministrativeDistricts)
                {
                    // Each node holds the latitude and longitude in the colLatitude and
                    // colLogitude columns, in that order.
                    lstAdministrativeDistrict.AppendNode(new object[] { district.DistrictLatitude, district.DistrictLongitude }, null);
                }
            }
            DrawTreePolygon();
        }

        /// <summary>
        /// Builds the polygon text from the list rather than from the site, so points added or
        /// deleted but not yet saved appear on the map. For two nodes showing 10.5, 20.25 and 11,
        /// 21 the text is "10.5,20.25;11,21;". With no nodes an empty string is sent.
        /// </summary>
        private void DrawTreePolygon()
        {
            string points = string.Empty;
            foreach (TreeListNode node in lstAdministrativeDistrict.Nodes)
            {
                points += string.Format("{0},{1};", node.GetDisplayText(colLatitude), node.GetDisplayText(colLogitude));
            }
            SetPolygon(GISCommonUtility.String_DistanceMode, points, "red", 2, 0.5, "solid", "red", 0.1);
        }

        /// <summary>
        /// Errors from the script call are swallowed, so a map page that has not finished loading
        /// leaves the polygon undrawn without an exception.
        /// </summary>
        private void SetPolygon(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle, string fillColor, double fillOpacity)
        {
            try
            {
                webBrowser1.Document.InvokeScript("setPolygon", new object[] { sKey, sMapLines, strokeColor, strokeWidth, strokeOpacity, strokeStyle, fillColor, fillOpacity });
            }
            catch
            {
            }
        }

        private void RefreshMap()
        {
            DrawTreePolygon();
        }

        /// <summary>
        /// Builds a marker image URL from the map page URL.
        /// </summary>
        private string GetImageURL(GISCommonUtility.ImageKind image)
        {
            return GISCommonUtility.GetImageURL(_basicURL, image);
        }

        /// <summary>
        /// Places the click marker at the given point, using the same key for marker id and label
        /// so each call replaces the previous marker. Unlike SetPolygon this call is not wrapped in
        /// a try block.
        /// </summary>
        private void SetClickMarker(double lat, double lon)
        {
            string imageUrl = GetImageURL(GISCommonUtility.ImageKind.SelectedMiddlePoint);
            string markerKey = GISCommonUtility.String_mapClick;
            webBrowser1.Document.InvokeScript("setGISMarker", new object[] { markerKey, lat, lon, markerKey, imageUrl, 36, 36 });
        }

        /// <summary>
        /// Adds a new site named from txtName at 0, 0 and refreshes the tree after the commit. If
        /// the popup tree has no focused group, CustomGroupID is not set. Any error is logged, and
        /// the tree is then not refreshed.
        /// </summary>
        private void SaveSite()
        {
            try
            {
                using (TransactionTask task = new TransactionTask(_connection.Data))
                {
                    Site site = new Site();
                    site.Name = txtName.Text;
                    site.Latitude = 0d;
                    site.Longitude = 0d;
                    site.DateTimeAdded = DateTime.Now;
                    // The group comes from the popup tree's focus, not from lstSites.
                    if (lstSiteGroup.FocusedNode != null && lstSiteGroup.FocusedDataRecord is CustomGroup)
                    {
                        site.CustomGroupID = (lstSiteGroup.FocusedDataRecord as CustomGroup).CustomGroupID;
                    }
                    task.AddEntity<Site>(site);
                    task.Commit();
                    RefreshSite();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Runs in one of two modes picked by checkBoxAddGroup: add a new group, or rename the
        /// group focused in lstSites. With the box cleared and no group focused, an empty
        /// transaction is committed.
        /// </summary>
        private void SaveGroup()
        {
            CustomGroup selectedGroup = null;
            if (lstSites.FocusedDataRecord is CustomGroup)
            {
                selectedGroup = lstSites.FocusedDataRecord as CustomGroup;
            }
            try
            {
                using (TransactionTask task = new TransactionTask(_connection.Data))
                {
                    if (checkBoxAddGroup.Checked)
                    {
                        CustomGroup newGroup = new CustomGroup();
                        newGroup.GroupType = CustomGroupType.SiteGroup;
                        newGroup.Name = txtGroupName.Text;
                        // The new group becomes a child of the focused group unless top-level
                        // creation is checked; with no group focused it is added without a parent
                        // either way.
                        if (!checkBoxCreateTopGroup.Checked && selectedGroup != null)
                        {
                            newGroup.ParentCustomGroupID = selectedGroup.CustomGroupID;
                        }
                        task.AddEntity<CustomGroup>(newGroup);
                    }
                    else if (selectedGroup != null)
                    {
                        // The rename is applied to a clone and sent as an update.
                        CustomGroup changedGroup = selectedGroup.Clone();
                        changedGroup.Name = txtGroupName.Text;
                        task.UpdateEntity<CustomGroup>(changedGroup);
                    }
                    task.Commit();
                    RefreshSite();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Reloads the site view from the connection and expands it, so adds and deletes appear in
        /// the tree.
        /// </summary>
        private void RefreshSite()
        {
            lstSites.TreeData = _connection.Data.GetView(TeldaliaViewType.SystemSiteView);
            lstSites.RefreshDataSource();
            lstSites.ExpandAll();
        }

        public void LoadData(BRANELORConnection connection, GISClientConfiguration gisConfiguration)
        {
            Initialize(connection, gisConfiguration);
        }

        /// <summary>
        /// A site shows its points, a group opens the rename editor, and anything else clears
        /// _selectedSite. The group branch returns early, so _selectedSite keeps the last focused
        /// site while a group is focused.
        /// </summary>
        private void lstSites_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (lstSites.FocusedDataRecord is Site)
            {
                _selectedSite = lstSites.FocusedDataRecord as Site;
                grpSiteInfo.Text = _selectedSite.FullPath;
                AdministrativeDistricts(_selectedSite);
                tabControlSite.SelectedTabPage = xtraTabPageAdministrativeDistricts;
                return;
            }
            if (lstSites.FocusedDataRecord is CustomGroup)
            {
                tabControlSite.SelectedTabPage = tabPageSiteGroup;
                // Rename mode: the add box is cleared and the top-level option hidden, since it
                // only applies when adding.
                checkBoxAddGroup.Checked = false;
                txtGroupName.Text = (lstSites.FocusedDataRecord as CustomGroup).Name;
                checkBoxCreateTopGroup.Visible = false;
                return;
            }
            _selectedSite = null;
        }

        private void lstAdministrativeDistrict_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (lstAdministrativeDistrict.FocusedNode == null)
            {
                return;
            }
            SetClickMarker(Convert.ToDouble(lstAdministrativeDistrict.FocusedNode.GetDisplayText(colLatitude)),
                Convert.ToDouble(lstAdministrativeDistrict.FocusedNode.GetDisplayText(colLogitude)));
        }

        /// <summary>
        /// Removes the point from the list and the map only; the database changes when the data is
        /// saved.
        /// </summary>
        private void btnDeleteNode_Click(object sender, EventArgs e)
        {
            if (lstAdministrativeDistrict.FocusedNode == null)
            {
                return;
            }
            lstAdministrativeDistrict.DeleteNode(lstAdministrativeDistrict.FocusedNode);
            RefreshMap();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshMap();
        }

        /// <summary>
        /// Copies a node's displayed coordinates into the entity and ties it to the selected site;
        /// callers check that _selectedSite is not null.
        /// </summary>
        private void FillDistrict(AdministrativeDistrict district, TreeListNode node)
        {
            district.DistrictLatitude = Convert.ToDouble(node.GetDisplayText(colLatitude));
            district.DistrictLongitude = Convert.ToDouble(node.GetDisplayText(colLogitude));
            district.SiteID = _selectedSite.SiteID;
        }

        /// <summary>
        /// Matches list nodes to the site's stored points by position and commits all changes in
        /// one transaction. Position i updates stored point i; extra nodes are added, and extra
        /// stored points are deleted. With 5 nodes and 3 stored points, 3 are updated and 2 added.
        /// With 2 nodes and 4 stored points, 2 are updated and points 2 and 3 are deleted.
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            if (_selectedSite == null)
            {
                return;
            }
            try
            {
                using (TransactionTask task = new TransactionTask(_connection.Data))
                {
                    // The stored list is the one loaded with the site; this handler does not
                    // reload it after the commit.
                    SortedBindingList<AdministrativeDistrict> districts = _selectedSite.AdministrativeDistricts;
                    int nodeCount = lstAdministrativeDistrict.Nodes.Count;

                    if (districts == null || districts.Count == 0)
                    {
                        foreach (TreeListNode node in lstAdministrativeDistrict.Nodes)
                        {
                            AdministrativeDistrict district = new AdministrativeDistrict();
                            FillDistrict(district, node);
                            task.AddEntity<AdministrativeDistrict>(district);
                        }
                    }
                    else if (nodeCount > districts.Count)
                    {
                        int index = 0;
                        foreach (TreeListNode node in lstAdministrativeDistrict.Nodes)
                        {
                            if (index < districts.Count)
                            {
                                AdministrativeDistrict district = districts[index].Clone();
                                FillDistrict(district, node);
                                task.UpdateEntity<AdministrativeDistrict>(district);
                            }
                            else
                            {
                                AdministrativeDistrict district = new AdministrativeDistrict();
                                FillDistrict(district, node);
                                task.AddEntity<AdministrativeDistrict>(district);
                            }
                            index++;
                        }
                    }
                    else if (nodeCount < districts.Count)
                    {
                        int index = 0;
                        foreach (TreeListNode node in lstAdministrativeDistrict.Nodes)
                        {
                            AdministrativeDistrict district = districts[index].Clone();
                            FillDistrict(district, node);
                            task.UpdateEntity<AdministrativeDistrict>(district);
                            index++;
                        }
                        // index equals nodeCount here, so the loop deletes the stored points that
                        // no node matched.
                        for (int i = index; i < districts.Count; i++)
                        {
                            task.DeleteEntity<AdministrativeDistrict>(districts[i].AdministrativeDistrictID);
                        }
                    }
                    else if (nodeCount == districts.Count)
                    {
                        int index = 0;
                        foreach (TreeListNode node in lstAdministrativeDistrict.Nodes)
                        {
                            AdministrativeDistrict district = districts[index].Clone();
                            FillDistrict(district, node);
                            task.UpdateEntity<AdministrativeDistrict>(district);
                            index++;
                        }
                    }
                    task.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Resize handling is hooked only once the page has loaded, because the script's Resize
        /// function exists only then; the first call fits the map to the browser's current size.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.Resize += FormGISEditSite_Resize;
            webBrowser1.Document.InvokeScript("Resize", new object[] { webBrowser1.Width, webBrowser1.Height });
        }

        /// <summary>
        /// Passes the browser's size to the map script; errors are ignored.
        /// </summary>
        private void FormGISEditSite_Resize(object sender, EventArgs e)
        {
            try
            {
                webBrowser1.Document.InvokeScript("Resize", new object[] { webBrowser1.Width, webBrowser1.Height });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the list with points read from an XML file. The map is not redrawn here; the
        /// refresh button or the next edit redraws it.
        /// </summary>
        private void btnLoadXml_Click(object sender, EventArgs e)
        {
            if (_selectedSite == null)
            {
                return;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lstAdministrativeDistrict.ImportFromXml(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Writes the list to "&lt;folder&gt;\&lt;site name&gt;.xml" in the chosen folder.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if (_selectedSite == null)
            {
                return;
            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = string.Format("{0}\\{1}.xml", folderBrowserDialog1.SelectedPath, _selectedSite.Name);
                lstAdministrativeDistrict.ExportToXml(fileName);
            }
        }

        /// <summary>
        /// Add mode for SaveGroup; the new group goes under the group focused in lstSites unless
        /// top level is checked.
        /// </summary>
        private void lnkAddSiteGroup_Click(object sender, EventArgs e)
        {
            txtGroupName.Text = string.Empty;
            checkBoxCreateTopGroup.Checked = false;
            checkBoxCreateTopGroup.Visible = true;
            checkBoxAddGroup.Checked = true;
            tabControlSite.SelectedTabPage = tabPageSiteGroup;
        }

        private void lnkAddNewSite_Click(object sender, EventArgs e)
        {
            txtName.Text = string.Empty;
            tabControlSite.SelectedTabPage = tabSite;
        }

        /// <summary>
        /// Deletes the focused site or group directly through the connection, outside a
        /// TransactionTask, then reloads the tree; with nothing deletable focused, it only reloads.
        /// </summary>
        private void lnkDeleteItem_Click(object sender, EventArgs e)
        {
            if (lstSites.FocusedDataRecord is Site)
            {
                _connection.Data.DeleteEntity<Site>((lstSites.FocusedDataRecord as Site).ID);
            }
            else if (lstSites.FocusedDataRecord is CustomGroup)
            {
                _connection.Data.DeleteEntity<CustomGroup>((lstSites.FocusedDataRecord as CustomGroup).ID);
            }
            RefreshSite();
        }

        /// <summary>
        /// The click handler is removed before the reload and added after it, so repeated popups
        /// keep exactly one subscription. The popup matches the editor's width and is 400 pixels
        /// high.
        /// </summary>
        private void popupEditSiteGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            lstSiteGroup.TreeNodeClicked -= TreeList_TreeNodeClicked;
            lstSiteGroup.TreeData = _connection.Data.GetView(TeldaliaViewType.SystemSiteView);
            lstSiteGroup.RefreshDataSource();
            lstSiteGroup.ExpandAll();
            lstSiteGroup.TreeNodeClicked += TreeList_TreeNodeClicked;
            popupControlSiteGroup.Size = new System.Drawing.Size(popupEditSiteGroup.Size.Width, 400);
        }

        /// <summary>
        /// The editor text becomes the focused group's name, or empty if the focused node is not a
        /// group. With no focused node the value is left as it was.
        /// </summary>
        private void popupEditSiteGroup_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (lstSiteGroup.FocusedNode == null)
            {
                return;
            }
            if (lstSiteGroup.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.CustomGroup)
            {
                CustomGroup group = (CustomGroup)lstSiteGroup.FocusedTeldaliaTreeNode;
                e.Value = group.Name;
                return;
            }
            e.Value = "";
        }

        /// <summary>
        /// A click on any node in the popup tree closes it, which makes the editor take its value
        /// from QueryResultValue.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            popupEditSiteGroup.ClosePopup();
        }

        /// <summary>
        /// OK and Apply both save a new site; other buttons do nothing.
        /// </summary>
        private void pageButtonsSite_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                case PageButton.Apply:
                    SaveSite();
                    return;
            }
        }

        /// <summary>
        /// OK and Apply both run SaveGroup in its current add or rename mode.
        /// </summary>
        private void pageButtonsGroup_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                case PageButton.Apply:
                    SaveGroup();
                    return;
            }
        }

        /// <summary>
        /// Called by the map page's script on a left click; only the marker moves and no point is
        /// added.
        /// </summary>
        public void ScriptCallback_MapClick(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            SetClickMarker(latitude, longitude);
        }

        public void ScriptCallback_MapDblclick(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
        }

        public void ScriptCallback_MapMousemove(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
        }

        /// <summary>
        /// A right click both marks the point and appends it to the list, then redraws the polygon
        /// including it; it is saved only through btnSaveData.
        /// </summary>
        public void ScriptCallback_MapContextmenu(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            SetClickMarker(latitude, longitude);
            lstAdministrativeDistrict.AppendNode(new object[] { latitude, longitude }, null);
            RefreshMap();
        }

        public void ScriptCallback_MapMousewheel(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
        }

        public void ScriptCallback_MapMousedown(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
        }

        public void ScriptCallback_MapMouseup(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
        }
    }
}
