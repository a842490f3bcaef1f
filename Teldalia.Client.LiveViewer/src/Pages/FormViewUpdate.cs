/*
 * Provides the dialog for creating or editing a saved live-video view: its name, tile layout,
 * shared or personal type, the cameras placed in its tiles, and, for administrators, which users
 * receive it. The constructor builds the designer controls and then calls Initialize, which fills
 * the layout combo from the presentation model, sets up the camera tree, and in Update mode
 * restores the saved name, layout, type and tile cameras. After that, the combo's change handler
 * keeps the live view's tile grid in step with the chosen layout. Save checks the name, finds the
 * chosen layout by its description, and passes the name, layout, personal flag, tile bindings and
 * checked users to the model. Closing the form stops the live view before the base close logic
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.LiveViewer.Pages
{
    /// <summary>
    /// Every handler reads the layouts, data model, mode and connection from the model field, which
    /// Initialize sets once.
    /// </summary>
    public class FormViewUpdate : CustomXtraForm
    {
        // Presentation Model
        private PresentationModel.LiveViewer.PmodViewUpdate model;

        #region Window UI
        #region ControlsDeclare

        /// <summary>
        /// Holds the view name. The designer caps it at 100 characters, and Save trims it before
        /// any check.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit viewLayoutNameTx;
        private DevExpress.XtraEditors.LabelControl lbName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Holds two radio items. Initialize writes index 1 for a personal view, and Save reads
        /// index 1 back as the personal flag.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup viewLayoutType;
        /// <summary>
        /// Tile grid that plays the cameras. Its TileBindings are what Save stores as the view's
        /// camera placement.
        /// </summary>
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        /// <summary>
        /// Camera tree. Nodes can be dragged from it into the live view's tiles.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.SystemViewer systemViewer1;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraEditors.PanelControl panel4;
        /// <summary>
        /// Each item's value is an index into model.Layouts, but every lookup in this form uses the
        /// item's Description instead.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private DevExpress.Utils.ImageCollection LargeImageCollection;
        private DevExpress.Utils.ImageCollection SmallImageCollection;
        /// <summary>
        /// Both resource providers register the same fourteen layout icons, one set for
        /// LargeImageCollection and one for SmallImageCollection, which the layout combo uses.
        /// </summary>
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider LargeResourceProvider;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider SmallResourceProvider;
        /// <summary>
        /// Drop-down panel that hosts the user tree. It opens from popupContainerUser.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlUser;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeListUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;

        /// <summary>
        /// Shown only to administrators. Initialize hides it for any other user.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelPermission;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Its text is the comma-joined names of the checked User nodes. It is rebuilt by
        /// UpdateUserTreeDataSet and by the CheckedChanged handler.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerUser;


        /// <summary>
        /// Owns the image collections and resource providers created with it, and Dispose releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #endregion

        #region Window Constructor, Initialize, Dispose

        public FormViewUpdate(PresentationModel.LiveViewer.PmodViewUpdate model)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills controls the designer creates.
            // The window settings below then override the designer's FixedDialog border and
            // disabled maximize box.
            Initialize(model);

            // Set the window state
            this.WindowState = FormWindowState.Maximized;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Fills the combo and selects its first item before the change handler is attached, so
        /// that first selection does not rebuild the grid. The live view gets the connection before
        /// any layout or camera call that follows.
        /// </summary>
        private void Initialize(PresentationModel.LiveViewer.PmodViewUpdate model)
        {
            this.model = model;

            liveView1.InitDisplayControl(model.Connection);

            // Display All The Layouts
            int maxCount = model.GetMaxDisplayTileCount();
            for (int i = 0; i < model.Layouts.Count; i++)
            {
                // The test is <=, so a layout whose tile count equals the maximum is still listed.
                // For example, with a maximum of 16, a 16-tile layout stays and a 25-tile layout
                // is dropped.
                if (model.Layouts[i].ActualTileCount <= maxCount)
                {
                    // Layouts with more tiles than GetMaxDisplayTileCount allows are skipped. The
                    // item's value is therefore the index into model.Layouts, which can differ
                    // from its position in the combo. For example, if Layouts[1] is skipped, combo
                    // item 1 carries value 2.
                    imageComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(model.Layouts[i].Description, imageComboBoxEdit1.Properties.Items.Count, i));
                }
            }

            // Select the first
            imageComboBoxEdit1.SelectedIndex = 0;
            // From here on, every change of selection rebuilds the tile grid, including the
            // selection made in Update mode below.
            imageComboBoxEdit1.EditValueChanged += new EventHandler(imageComboBoxEdit1_EditValueChanged);

            // Setup the system viewer
            systemViewer1.SetAllowedNodeTypes(SystemViewer.AllowedType.Display, new List<TeldaliaNodeType>() { TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.CustomGroup });
            // Unlike the display list above, this list also includes Site, so sites can be dragged
            // even though they are not listed for display.
            systemViewer1.AddAllowedDragDropTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.CustomGroup, TeldaliaNodeType.IPCamera, TeldaliaNodeType.Site });
            // Loads the tree from the shared data model. RefreshDataSource then shows it, and
            // ExpandByLevel opens its first level.
            systemViewer1.Initialize(model.DataModel);
            systemViewer1.RefreshDataSource();
            systemViewer1.ExpandByLevel(1);

            // In Update mode the form is filled from the existing view. In Create mode it starts
            // on the first layout as a shared view.
            if (model.Mode == PresentationModel.LiveViewer.PmodViewUpdate.ViewsMode.Update)
            {
                // Show the info
                this.viewLayoutNameTx.Text = model.ViewerLayout.Description;
                // If no item matches, for example because the saved layout exceeds the tile limit,
                // the combo stays on its first item while the grid below still uses the saved
                // layout.
                foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in imageComboBoxEdit1.Properties.Items)
                {
                    // Layouts are matched by Description, so descriptions are expected to be
                    // unique within the list.
                    if (item.Description == model.ViewerLayout.Layout.Description)
                    {
                        // The change handler is already attached, so choosing an item other than
                        // the current one also rebuilds the grid through
                        // imageComboBoxEdit1_EditValueChanged before the explicit call below.
                        imageComboBoxEdit1.SelectedItem = item;
                        break;
                    }
                }

                // The layout must be applied before cameras are started, because
                // StartVideoInSpecifiedTile addresses tiles by position in this layout.
                liveView1.UpdateDisplayLayout(model.ViewerLayout.Layout, false);

                if (model.ViewerLayout.IsUserViewLayout)
                {
                    // Radio index 1 marks a personal view and index 0 a shared one. This follows
                    // the item order set in InitializeComponent.
                    viewLayoutType.SelectedIndex = 1;
                }
                else
                {
                    viewLayoutType.SelectedIndex = 0;
                }

                // play the existing cameras
                foreach (TileAssignment ta in model.ViewerLayout.TileAssignments)
                {
                    // Tiles saved without a camera stay empty rather than failing.
                    if (ta.Camera != null)
                    {
                        // ta.Position must be a valid tile of the layout applied above.
                        liveView1.StartVideoInSpecifiedTile(ta.Camera, ta.Position, false);
                    }
                }
            }
            else
            {
                // Both indexes are already 0 here, so no change event fires, and the explicit call
                // builds the grid. If Layouts[0] was dropped by the tile limit, the grid and combo
                // item 0 show different layouts.
                viewLayoutType.SelectedIndex = 0;
                imageComboBoxEdit1.SelectedIndex = 0;
                liveView1.UpdateDisplayLayout(model.Layouts[0], false);
            }

            // Only admin user show Permission
            if (model.Connection.User.IsAdministrator)
            {
                this.teldaliaTreeListUser.ShowCheckBoxes = true;
                this.teldaliaTreeListUser.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() { TeldaliaNodeType.UserGroup, TeldaliaNodeType.User, TeldaliaNodeType.HostGroup, TeldaliaNodeType.Host });
                // The Users property builds a new list of non-administrators on each read.
                this.teldaliaTreeListUser.TreeData = Users;
                this.teldaliaTreeListUser.CheckedChanged += new EventHandler(teldaliaTreeListUser_CheckedChanged);
                // Runs after the handler is attached, and it detaches and reattaches that same
                // handler around its own changes.
                this.UpdateUserTreeDataSet();
            }
            else
            {
                panelPermission.Visible = false;
            }
        }

        /// <summary>
        /// Checks the users who already have this view and shows their names as a comma-separated
        /// list, for example "ann, bob".
        /// </summary>
        private void UpdateUserTreeDataSet()
        {
            // The handler is detached while CheckedItems is set in code, so it does not rebuild
            // the text a second time. It is reattached at the end.
            teldaliaTreeListUser.CheckedChanged -= new EventHandler(teldaliaTreeListUser_CheckedChanged);

            List<ITeldaliaTreeNode> checkedUsers = new List<ITeldaliaTreeNode>();

            string strUsers = string.Empty;

            // Rows are matched to the edited view by ViewLayoutID, so one view can own several
            // rows, one for each user.
            foreach (ViewLayout layout in this.model.DataModel.ViewLayouts)
            {
                // Only rows of this view that have a user and no ServicesCode count as per-user
                // permissions.
                if (layout.ViewLayoutID == this.model.ViewerLayout.ID && layout.ServicesCode == null && layout.User != null)
                {
                    checkedUsers.Add(layout.User);

                    // The first name is taken alone, so the joined text has no leading separator.
                    if (strUsers == string.Empty)
                    {
                        strUsers = layout.User.UserName;
                    }
                    else
                    {
                        strUsers = strUsers + ", " + layout.User.UserName;
                    }
                }
            }

            // The list holds only User objects, so only users start out checked, never groups or
            // hosts.
            teldaliaTreeListUser.CheckedItems = checkedUsers;
            popupContainerUser.Text = strUsers;

            teldaliaTreeListUser.CheckedChanged += new EventHandler(teldaliaTreeListUser_CheckedChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, and the null check covers a form whose
            // designer code never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every close, including the one triggered by Save.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Live video is stopped before the base close logic runs, so decoding does not
            // continue after the form is gone.
            liveView1.UninitDisplayControl();
            base.OnFormClosed(e);
        }
        #endregion

        /// <summary>
        /// Builds a new list on every access. Administrators are left out, since they are not
        /// offered for per-view permission.
        /// </summary>
        private SortedBindingList<User> Users
        {
            get
            {
                SortedBindingList<User> users = new SortedBindingList<User>();
                foreach (User user in model.DataModel.Users)
                {
                    // For example, with users "ann" (administrator) and "bob", only "bob" is
                    // returned.
                    if (!user.IsAdministrator)
                    {
                        users.Add(user);
                    }
                }

                return users;
            }
        }

        #region Window Event
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also fires when Initialize selects the saved layout in Update mode, because the handler
        /// is attached by then.
        /// </summary>
        private void imageComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // The selection can be -1 while items change, and there is no layout to apply then.
            if (imageComboBoxEdit1.SelectedIndex < 0)
            {
                return;
            }

            // The layout is looked up by the item's Description rather than its index, so items
            // skipped by the tile limit do not shift the result.
            Layout layout = model.Layouts.Find(EntityField.Layout_Description, ((DevExpress.XtraEditors.Controls.ImageComboBoxItem)imageComboBoxEdit1.SelectedItem).Description);
            liveView1.UpdateDisplayLayout(layout, true);
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // For any other sender type, the as-cast yields null, and the check below then does
            // nothing.
            LookUpEdit lookupEdit = sender as LookUpEdit;
            if (lookupEdit != null && lookupEdit.ItemIndex > -1)
            {
                // ItemIndex is used directly as an index into model.Layouts, so this relies on the
                // lookup listing every layout in the same order.
                liveView1.UpdateDisplayLayout(this.model.Layouts[lookupEdit.ItemIndex], true);
            }
        }

        /// <summary>
        /// Each failed check returns before anything is saved and leaves the form open for
        /// correction.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Trim makes a whitespace-only name count as empty and keeps leading or trailing
            // spaces out of the saved name.
            string name = viewLayoutNameTx.Text.Trim();

            if (string.IsNullOrEmpty(name))
            {
                CustomMessageBox.Show(Properties.Resources.NoName, Properties.Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Duplicate names are checked only when creating a view. The comparison is exact and
            // case-sensitive, so "Lobby" and "lobby" are treated as different names.
            if (this.model.Mode == PresentationModel.LiveViewer.PmodViewUpdate.ViewsMode.Create)
            {
                // Every row of the data model's ViewLayouts is compared, so a name held by any
                // existing row is refused.
                foreach (ViewLayout item in model.DataModel.ViewLayouts)
                {
                    if (name == item.Description)
                    {
                        CustomMessageBox.Show(Properties.Resources.DuplicateNameExists, Properties.Resources.CaptionNotification, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // The saved layout is the one chosen in the combo. The cameras come from the live
            // tiles through TileBindings.
            Layout layout = model.Layouts.Find(EntityField.Layout_Description, ((DevExpress.XtraEditors.Controls.ImageComboBoxItem)imageComboBoxEdit1.SelectedItem).Description);

            // Index 1 becomes the personal flag, the same mapping Initialize uses when it reads
            // IsUserViewLayout.
            this.model.SaveViewLayout(name, layout, viewLayoutType.SelectedIndex == 1, this.liveView1.TileBindings);

            // Save Permission
            model.SaveViewLayoutPermission(model.ViewerLayout, teldaliaTreeListUser.CheckedItems);

            // Closing triggers OnFormClosed, which stops the live video.
            this.Close();
        }

        /// <summary>
        /// Rebuilds the whole text from the current CheckedItems on each change, not just the
        /// changed node. For example, checking a user group and the user "bob" shows "bob".
        /// </summary>
        private void teldaliaTreeListUser_CheckedChanged(object sender, EventArgs e)
        {
            string strUsers = string.Empty;

            foreach (ITeldaliaTreeNode itemNode in teldaliaTreeListUser.CheckedItems)
            {
                // Only User nodes appear in the text. Checked groups and workstations are not
                // listed.
                if (itemNode as User != null)
                {
                    // As in UpdateUserTreeDataSet, the first name is taken alone so the text never
                    // starts with a separator.
                    if (strUsers == string.Empty)
                    {
                        strUsers = (itemNode as User).UserName;
                    }
                    else
                    {
                        strUsers = strUsers + ", " + (itemNode as User).UserName;
                    }
                }
            }

            // An empty string is shown when no User node is checked.
            popupContainerUser.Text = strUsers;
        }
        #endregion

        #region Windows generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewUpdate));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem9 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem10 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem11 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem12 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem13 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem14 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem15 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem16 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem17 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem18 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem19 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem20 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem21 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem22 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem23 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem24 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem25 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem26 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem27 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem28 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.systemViewer1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.SystemViewer();
            this.popupContainerControlUser = new DevExpress.XtraEditors.PopupContainerControl();
            this.teldaliaTreeListUser = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.viewLayoutNameTx = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.viewLayoutType = new DevExpress.XtraEditors.RadioGroup();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.panelPermission = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerUser = new DevExpress.XtraEditors.PopupContainerEdit();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.LargeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.SmallImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.LargeResourceProvider = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.SmallResourceProvider = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlUser)).BeginInit();
            this.popupContainerControlUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeListUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayoutNameTx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayoutType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPermission)).BeginInit();
            this.panelPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LargeResourceProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallResourceProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.systemViewer1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.popupContainerControlUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.liveView1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 260;
            // 
            // systemViewer1
            // 
            this.systemViewer1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.systemViewer1, "systemViewer1");
            this.systemViewer1.Name = "systemViewer1";
            this.systemViewer1.ReadOnly = false;
            // 
            // popupContainerControlUser
            // 
            this.popupContainerControlUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.popupContainerControlUser.Controls.Add(this.teldaliaTreeListUser);
            resources.ApplyResources(this.popupContainerControlUser, "popupContainerControlUser");
            this.popupContainerControlUser.Name = "popupContainerControlUser";
            // 
            // teldaliaTreeListUser
            // 
            this.teldaliaTreeListUser.AllowCopyByDragDrop = false;
            this.teldaliaTreeListUser.CheckboxColumn = null;
            this.teldaliaTreeListUser.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.teldaliaTreeListUser, "teldaliaTreeListUser");
            this.teldaliaTreeListUser.Name = "teldaliaTreeListUser";
            this.teldaliaTreeListUser.OptionsBehavior.DragNodes = true;
            this.teldaliaTreeListUser.OptionsBehavior.Editable = false;
            this.teldaliaTreeListUser.OptionsBehavior.ShowToolTips = false;
            this.teldaliaTreeListUser.OptionsMenu.EnableColumnMenu = false;
            this.teldaliaTreeListUser.OptionsMenu.EnableFooterMenu = false;
            this.teldaliaTreeListUser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeListUser.OptionsView.ShowColumns = false;
            this.teldaliaTreeListUser.OptionsView.ShowHorzLines = false;
            this.teldaliaTreeListUser.OptionsView.ShowIndicator = false;
            this.teldaliaTreeListUser.OptionsView.ShowVertLines = false;
            this.teldaliaTreeListUser.PopupHandler = null;
            this.teldaliaTreeListUser.ReadOnly = false;
            this.teldaliaTreeListUser.ShowConnectionStatus = true;
            this.teldaliaTreeListUser.UseCustomCellDrawing = false;
            this.teldaliaTreeListUser.UseDefaultImage = true;
            this.teldaliaTreeListUser.UsePreFocus = false;
            // 
            // colDisplayText
            // 
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.AllowDrop = true;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.AutoCenter;
            this.liveView1.LayoutString = "3;";
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.AutoCenter;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.AutoCenter;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(138)))), ((int)(((byte)(9)))));
            this.liveView1.TileKeyMapEnabled = true;
            // 
            // viewLayoutNameTx
            // 
            resources.ApplyResources(this.viewLayoutNameTx, "viewLayoutNameTx");
            this.viewLayoutNameTx.Name = "viewLayoutNameTx";
            this.viewLayoutNameTx.Properties.MaxLength = 100;
            // 
            // lbName
            // 
            this.lbName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbName.Appearance.Font")));
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // viewLayoutType
            // 
            resources.ApplyResources(this.viewLayoutType, "viewLayoutType");
            this.viewLayoutType.Name = "viewLayoutType";
            this.viewLayoutType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("viewLayoutType.Properties.Appearance.BackColor")));
            this.viewLayoutType.Properties.Appearance.Options.UseBackColor = true;
            this.viewLayoutType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewLayoutType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("viewLayoutType.Properties.Items"))), resources.GetString("viewLayoutType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("viewLayoutType.Properties.Items2"))), resources.GetString("viewLayoutType.Properties.Items3"))});
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel1.Controls.Add(this.panelPermission);
            this.panel1.Controls.Add(this.imageComboBoxEdit1);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.viewLayoutNameTx);
            this.panel1.Controls.Add(this.lbName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelPermission
            // 
            this.panelPermission.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPermission.Controls.Add(this.labelControl3);
            this.panelPermission.Controls.Add(this.popupContainerUser);
            resources.ApplyResources(this.panelPermission, "panelPermission");
            this.panelPermission.Name = "panelPermission";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // popupContainerUser
            // 
            resources.ApplyResources(this.popupContainerUser, "popupContainerUser");
            this.popupContainerUser.Name = "popupContainerUser";
            this.popupContainerUser.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerUser.Properties.Appearance.Font")));
            this.popupContainerUser.Properties.Appearance.Options.UseFont = true;
            this.popupContainerUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerUser.Properties.Buttons"))))});
            this.popupContainerUser.Properties.PopupControl = this.popupContainerControlUser;
            // 
            // imageComboBoxEdit1
            // 
            resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
            this.imageComboBoxEdit1.Properties.DropDownRows = 10;
            this.imageComboBoxEdit1.Properties.LargeImages = this.LargeImageCollection;
            this.imageComboBoxEdit1.Properties.SmallImages = this.SmallImageCollection;
            // 
            // LargeImageCollection
            // 
            this.LargeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LargeImageCollection.ImageStream")));
            // 
            // SmallImageCollection
            // 
            this.SmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("SmallImageCollection.ImageStream")));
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
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelControl2);
            this.panel4.Controls.Add(this.viewLayoutType);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel3.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // LargeResourceProvider
            // 
            this.LargeResourceProvider.ImageCollection = this.LargeImageCollection;
            this.LargeResourceProvider.ImageList = null;
            resourceImageItem1.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv1;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv4;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv9;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv16;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv25;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv36;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv49;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv64;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv6;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem10.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv13;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv7;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem12.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv8;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem13.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv10;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem14.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv12;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem1);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem2);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem3);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem4);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem5);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem6);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem7);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem8);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem9);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem10);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem11);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem12);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem13);
            this.LargeResourceProvider.ResourceImages.Add(resourceImageItem14);
            // 
            // SmallResourceProvider
            // 
            this.SmallResourceProvider.ImageCollection = this.SmallImageCollection;
            this.SmallResourceProvider.ImageList = null;
            resourceImageItem15.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv1;
            resourceImageItem15.Image = null;
            resourceImageItem15.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem16.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv4;
            resourceImageItem16.Image = null;
            resourceImageItem16.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem17.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv9;
            resourceImageItem17.Image = null;
            resourceImageItem17.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem18.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv16;
            resourceImageItem18.Image = null;
            resourceImageItem18.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem19.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv25;
            resourceImageItem19.Image = null;
            resourceImageItem19.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem20.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv36;
            resourceImageItem20.Image = null;
            resourceImageItem20.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem21.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv49;
            resourceImageItem21.Image = null;
            resourceImageItem21.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem22.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv64;
            resourceImageItem22.Image = null;
            resourceImageItem22.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem23.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv6;
            resourceImageItem23.Image = null;
            resourceImageItem23.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem24.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv13;
            resourceImageItem24.Image = null;
            resourceImageItem24.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem25.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv7;
            resourceImageItem25.Image = null;
            resourceImageItem25.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem26.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv8;
            resourceImageItem26.Image = null;
            resourceImageItem26.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem27.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv10;
            resourceImageItem27.Image = null;
            resourceImageItem27.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem28.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv12;
            resourceImageItem28.Image = null;
            resourceImageItem28.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem15);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem16);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem17);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem18);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem19);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem20);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem21);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem22);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem23);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem24);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem25);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem26);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem27);
            this.SmallResourceProvider.ResourceImages.Add(resourceImageItem28);
            // 
            // FormViewUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormViewUpdate";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlUser)).EndInit();
            this.popupContainerControlUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeListUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayoutNameTx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayoutType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPermission)).EndInit();
            this.panelPermission.ResumeLayout(false);
            this.panelPermission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LargeResourceProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallResourceProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
