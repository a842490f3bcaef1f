/*
 * Shows a configuration page that lists, in a read-only two-column tree, each server capability
 * the connected database reports as unsupported, and lets the user export the server's data
 * dictionary to a .dat file. LoadData passes the manager's connection to MakeCompatibilityList.
 * That method stores the connection, rewrites the tip label with the DB version and builds a new
 * list of NodeFeatures rows. Each row pairs a localized caption from GetCategoryCaption with a
 * detail text, and the tree columns bind to those two properties by field name. The backup button
 * handler reads the stored connection, so it relies on LoadData having run at least once; until
 * then _connection is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using DevExpress.XtraEditors;
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{/// <summary>
    /// 영상검색모듈 호환성 요약 Page
    /// </summary>
    public class PageBRANELORCompatibility : ConfigPageBase, IConfigPage
    {
        #region Private Members
        /// <summary>
        /// Connection of the latest load, set at the start of MakeCompatibilityList and read only
        /// by the backup handler.
        /// </summary>
        private BRANELORConnection _connection = null;
        /// <summary>
        /// An empty value means the designer text of the tip label has not been captured yet.
        /// </summary>
        private string tipTable = string.Empty;

        /// <summary>
        /// Component container, released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tree of unsupported capabilities; its TreeData is replaced with a new list on every
        /// load.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstBRANELORFeatures;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar1;
        /// <summary>
        /// Both columns find their values by field name, "FeatureCategory" and "FeatureDetail", so
        /// renaming those NodeFeatures properties would leave the cells blank.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFeatureCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFeatureDetail;
        /// <summary>
        /// Its Click event is wired to btnDBBackup_Click in InitializeComponent.
        /// </summary>
        private SimpleButton btnDBBackup;
        /// <summary>
        /// Holds the tip label, backup button, subtitle bar and tree, and is capped at 800 by 800
        /// inside a page whose minimum size is 810 by 686.
        /// </summary>
        private ConfigPagePanel configPagePanel1;
        #endregion
        /// <summary>
        /// One tree row: a category caption and a detail text, fixed at construction, exposed as
        /// read-only properties for column binding and as an ITeldaliaTreeNode so the tree can take
        /// it as node data.
        /// </summary>
        public class NodeFeatures : ITeldaliaTreeNode
        {
            private string _featureCategory;
            public string FeatureCategory
            {
                get
                {
                    return _featureCategory;
                }

            }
            private string _featureDetail;
            public string FeatureDetail
            {
                get
                {
                    return _featureDetail;
                }
            }

            #region ITeldaliaTreeNode Members
            private Guid _Guid = System.Guid.Empty;
            /// <summary>
            /// Stores both strings as given; no value is checked, so a null caption or detail
            /// reaches the tree unchanged.
            /// </summary>
            public NodeFeatures(string category, string detail)
            {
                _featureCategory = category;
                _featureDetail = detail;
            }
            /// <summary>
            /// Every row reports the same Root type, both as node type and image type.
            /// </summary>
            public TeldaliaNodeType GetNodeType()
            {
               return TeldaliaNodeType.Undefined;
            }

            public TeldaliaNodeType GetImageType()
            {
                return TeldaliaNodeType.Undefined;
            }

            public Guid Guid
            {
                get
                {
                    // The Guid is created lazily on first read and then kept, so a node reports
                    // the same value for its lifetime and never returns Guid.Empty.
                    if (_Guid==System.Guid.Empty)
                    {
                        _Guid = System.Guid.NewGuid();
                    }
                    return _Guid;
                }
            }

            public int ID
            {
                // Every node reports ID 0, so ID cannot tell rows apart; Guid can.
                get { return 0; }
            }

            /// <summary>
            /// The displayed text is the category, not the detail.
            /// </summary>
            public string DisplayText
            {
                get { return _featureCategory; }
            }
            /// <summary>
            /// Starts empty and nothing in this class adds to it, so every row built here is a
            /// leaf.
            /// </summary>
            private SortedBindingList<ITeldaliaTreeNode> childNodes = new SortedBindingList<ITeldaliaTreeNode>();

            /// <summary>
            /// The setter lets the caller swap the whole child list rather than edit it.
            /// </summary>
            public SortedBindingList<ITeldaliaTreeNode> ChildNodes
            {
                get { return childNodes; }
                set { childNodes = value; }
            }
            #endregion
        }

        /// <summary>
        /// Bound to the tree at the end of each load; an earlier list is dropped, not cleared.
        /// </summary>
        private SortedBindingList<NodeFeatures> _featureList;

        private List<Category> categories = new List<Category>();
        /// <summary>
        /// Only builds the controls; the tree stays empty until LoadData is called.
        /// </summary>
        public PageBRANELORCompatibility()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the whole page from the manager's current connection on each call.
        /// </summary>
        public void LoadData(PmodConfigManager pmodConfigManager, Server curServer)
        {
            MakeCompatibilityList(pmodConfigManager.Connection);
        }
        /// <summary>
        /// Row groups; a value only picks the caption text shown in the category column.
        /// </summary>
        private enum Category
        {
            Undefined = 0,
            SSFailover = 1,
            GIS = 2,
            Tracking = 3,
            RecordingSchedule = 4,
            Miscellaneous = 5,
        }
        /// <summary>
        /// Maps a category to its localized caption; Undefined and any value not listed fall back
        /// to the undefined caption.
        /// </summary>
        private string GetCategoryCaption(Category category)
        {
            // For example, Category.Tracking yields the object-tracking caption, and
            // Category.Undefined, which has no case, reaches default.
            switch (category)
            {
                case Category.SSFailover:
                    return Properties.Resources.DbCaps_CategorySSFailover;

                case Category.GIS:
                    return Properties.Resources.DbCaps_CategoryGIS;

                case Category.Tracking:
                    return Properties.Resources.DbCaps_CategoryObjectTracking;

                case Category.RecordingSchedule:
                    return Properties.Resources.DbCaps_CategoryRecordingSchedule;

                case Category.Miscellaneous:
                    return Properties.Resources.DbCaps_CategoryMiscellaneous;

                default:
                    return Properties.Resources.DbCaps_CategoryUndefine;
            }

        }
        /// <summary>
        /// Reads connection.SystemSettings and connection.Capabilty without null checks, so both
        /// must be present. The label and the tree are both rebuilt from this single connection.
        /// </summary>
        private void MakeCompatibilityList(BRANELORConnection connection)
        {
            // Kept for the backup button, which always uses the connection of the most recent
            // load.
            _connection = connection;
            categories.Clear();
            // tipTable keeps the label's designer text, captured on the first load only, so later
            // loads rebuild the label from it and replace the DB version line instead of appending
            // another one.
            if (tipTable == string.Empty)
                tipTable = tipLabelControl1.LabelText;
            // With designer text "Tip" and DBVersion 7 the label reads "Tip\r\nDB Version :  7".
            tipLabelControl1.LabelText = tipTable + "\r\nDB Version :  " + connection.SystemSettings.DBVersion;
            // A new list on every load, so rows from an earlier connection never remain.
            this._featureList = new SortedBindingList<NodeFeatures>();
            // Each capability that reports false adds one row; when every capability is supported
            // the tree is empty.
            if (!connection.Capabilty.IsSupportFailover)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailover));
            }
            // Rows whose condition also tests IsDevelopVersion appear only on development builds,
            // while the others appear whenever the capability is false.
            if (!connection.Capabilty.IsSupportFailoverMaxRecordingCount&&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailoverMaxRecordingCount));
            }
            if (!connection.Capabilty.IsSupportFailoverMaxStreamingCount &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailoverMaxRecordingCount));
            }
            if (!connection.Capabilty.IsSupportFailoverRecordingOption &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailoverRecordingOption));
            }
            if (!connection.Capabilty.IsSupportFailoverRecordStreamNo &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailoverRecordStreamNo));
            }
            if (!connection.Capabilty.IsSupportFailoverRecordLowFrameRate &&
            connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.SSFailover), Properties.Resources.DbCaps_IsSupportFailoverRecordLowFrameRate));
            }
            // For example, on a release build where IsSupportGIS is false and every other
            // capability is true, the list holds exactly one row: the GIS caption with the GIS
            // detail.
            if (!connection.Capabilty.IsSupportGIS)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.GIS), Properties.Resources.DbCaps_IsSupportGIS));
            }
            if (!connection.Capabilty.IsSupportGISBookmark)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.GIS), Properties.Resources.DbCaps_IsSupportGISBookmark));
            }
            if (!connection.Capabilty.IsSupportGISFacilityMarker)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.GIS), Properties.Resources.DbCaps_IsSupportGISFacilityMaeker));
            }
            if (!connection.Capabilty.IsSupportMultipleTrackingCamera &&
            connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Tracking), Properties.Resources.DbCaps_IsSupportMultipleTrackingCamera));
            }
            if (!connection.Capabilty.IsSupportAudioRecordingSchedule &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.RecordingSchedule), Properties.Resources.DbCaps_IsSupportAudioRecordingSchedule));
            }
            if (!connection.Capabilty.IsSupportVCAMetaRecordingSchedule &&
            connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.RecordingSchedule), Properties.Resources.DbCaps_IsSupportVCAMetaRecordingSchedule));
            }
            if (!connection.Capabilty.IsSupportVariableChildDevice &&
              connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Miscellaneous), Properties.Resources.DbCaps_IsSupportVariableChildDevice));
            }
            if (!connection.Capabilty.IsSupportDeviceCode &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Miscellaneous), Properties.Resources.DbCaps_IsSupportDeviceCode));
            }
            if (!connection.Capabilty.IsSupportOneClickMove &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Miscellaneous), Properties.Resources.DbCaps_IsSupportOneClickMove));
            }

            if (!connection.Capabilty.IsSupportVES &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Miscellaneous), Properties.Resources.DbCaps_IsSupportVES));
            }
            // These two GIS rows are added after the Miscellaneous ones, so rows of one category
            // are not necessarily added next to each other.
            if (!connection.Capabilty.IsSupportAdministrativeDistrict &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.GIS), Properties.Resources.DbCaps_IsSupportAdministrativeDistrict));
            }
            if (!connection.Capabilty.IsSupportCoordinateType&&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.GIS), Properties.Resources.DbCaps_IsSupportCoordinateType));
            }
            if (!connection.Capabilty.IsSupportVAStreamNo &&
              connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Miscellaneous), Properties.Resources.DbCaps_IsSupportVAStreamNo));
            }
            // This row and the three after it use Category.Undefined, so their category cell shows
            // the fallback caption from GetCategoryCaption.
            if (!connection.Capabilty.IsSupportSmartPolice &&
            connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Undefined), Properties.Resources.DbCaps_IsSupportSmartPolice));
            }
            if (!connection.Capabilty.IsSupportRecognitionServerLog &&
            connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Undefined), Properties.Resources.DbCaps_IsSupportRecognitionServerLog));
            }
            if (!connection.Capabilty.IsSupportFaceRegistration &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Undefined), Properties.Resources.DbCaps_IsSupportFaceRegistration));
            }
            if (!connection.Capabilty.IsSupportRecognitionIgnoreLine &&
                connection.Capabilty.IsDevelopVersion)
            {
                _featureList.Add(new NodeFeatures(GetCategoryCaption(Category.Undefined), Properties.Resources.DbCaps_IsSupportRecognitionIgnoreLine));
            }
            // Assigned last so the tree is bound to the finished list in one step.
            lstBRANELORFeatures.TreeData = _featureList;
        }

        /// <summary>
        /// Asks for a .dat path, fetches the data dictionary through the connection of the most
        /// recent load, and writes it to that file with BinaryFormatter. Errors during file
        /// creation or writing are reported in a message box.
        /// </summary>
        private void btnDBBackup_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            SaveFileDialog dlg = new SaveFileDialog();
                         // The filter offers only .dat files, and DefaultExt makes the dialog add
                         // ".dat" when the user types a name with no extension.
                         dlg.Filter = "dat files|*.dat";
            dlg.DefaultExt = "dat";
            // Cancelling the dialog leaves fileName empty, and the method returns before
            // contacting the server.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                fileName = dlg.FileName;
            if (string.IsNullOrEmpty(fileName))
                return;

            Teldalia.Common.Data.CacheDataset dict=null;

            // This call and the next line run before the try block. The catch below covers only
            // folder creation, opening the file and serializing.
            dict = _connection.Data.DataService.GetDataDictionary(true);
            // Set before serializing so log data is left out of the exported file.
            dict.IncludeLogData = false;


            System.IO.FileStream stream = null;
            try
            {
                // Makes sure the target folder exists before the file is opened.
                Utilities.CreateDirectory(fileName);

                // FileMode.Create overwrites an existing file of the same name.
                stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                // BinaryFormatter writes the whole object graph of dict in the .NET binary
                // serialization format, so reading the file back needs the same types.
                System.Runtime.Serialization.Formatters.Binary.
                    BinaryFormatter writer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
               
                writer.Serialize(stream, dict);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user; a partly written file may
                // remain.
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
                XtraMessageBox.Show(this, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // stream stays null when creating the folder or opening the file failed, so it is
                // closed only if it was opened.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                stream = null;
            }
        }

        /// <summary>
        /// When disposing, the component container is released first, then the base class releases
        /// the page and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in designer style. Texts, sizes and positions come from this class's
        /// resource file through ApplyResources, not from code. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup, so the tree and panel apply their settings
        /// together and layout runs once at the end. The backup button's Click handler is attached
        /// here, and the four controls go into configPagePanel1, which is the page's only direct
        /// child.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBRANELORCompatibility));
            this.lstBRANELORFeatures = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colFeatureCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFeatureDetail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.btnDBBackup = new SimpleButton();
            this.configPagePanel1 = new ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)(this.lstBRANELORFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstBRANELORFeatures
            // 
            this.lstBRANELORFeatures.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstBRANELORFeatures, "lstBRANELORFeatures");
            this.lstBRANELORFeatures.CheckboxColumn = null;
            this.lstBRANELORFeatures.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFeatureCategory,
            this.colFeatureDetail});
            this.lstBRANELORFeatures.CustomizationFormBounds = new System.Drawing.Rectangle(1552, 617, 208, 177);
            this.lstBRANELORFeatures.Name = "lstBRANELORFeatures";
            this.lstBRANELORFeatures.OptionsBehavior.PopulateServiceColumns = true;
            this.lstBRANELORFeatures.OptionsMenu.EnableColumnMenu = false;
            this.lstBRANELORFeatures.OptionsMenu.EnableFooterMenu = false;
            this.lstBRANELORFeatures.OptionsSelection.MultiSelect = true;
            this.lstBRANELORFeatures.OptionsView.ShowIndicator = false;
            this.lstBRANELORFeatures.OptionsView.ShowRoot = false;
            this.lstBRANELORFeatures.PopupHandler = null;
            this.lstBRANELORFeatures.ReadOnly = true;
            this.lstBRANELORFeatures.UseCustomCellDrawing = false;
            this.lstBRANELORFeatures.UseDefaultImage = false;
            this.lstBRANELORFeatures.UsePreFocus = false;
            // 
            // colFeatureCategory
            // 
            resources.ApplyResources(this.colFeatureCategory, "colFeatureCategory");
            this.colFeatureCategory.FieldName = "FeatureCategory";
            this.colFeatureCategory.Name = "colFeatureCategory";
            this.colFeatureCategory.OptionsColumn.AllowEdit = false;
            this.colFeatureCategory.OptionsColumn.AllowFocus = false;
            this.colFeatureCategory.OptionsColumn.AllowMove = false;
            this.colFeatureCategory.OptionsColumn.AllowSort = false;
            this.colFeatureCategory.OptionsColumn.ReadOnly = true;
            // 
            // colFeatureDetail
            // 
            resources.ApplyResources(this.colFeatureDetail, "colFeatureDetail");
            this.colFeatureDetail.FieldName = "FeatureDetail";
            this.colFeatureDetail.Name = "colFeatureDetail";
            this.colFeatureDetail.OptionsColumn.AllowEdit = false;
            this.colFeatureDetail.OptionsColumn.AllowFocus = false;
            this.colFeatureDetail.OptionsColumn.AllowMove = false;
            this.colFeatureDetail.OptionsColumn.AllowSort = false;
            this.colFeatureDetail.OptionsColumn.ReadOnly = true;
            // 
            // tipLabelControl1
            // 
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.Appearance.Options.UseTextOptions = true;
            this.tipLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // subTitleBar1
            // 
            resources.ApplyResources(this.subTitleBar1, "subTitleBar1");
            this.subTitleBar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar1.Appearance.Font")));
            this.subTitleBar1.Appearance.Options.UseFont = true;
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.TabStop = false;
            // 
            // btnDBBackup
            // 
            resources.ApplyResources(this.btnDBBackup, "btnDBBackup");
            this.btnDBBackup.Name = "btnDBBackup";
            this.btnDBBackup.Click += new System.EventHandler(this.btnDBBackup_Click);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.tipLabelControl1);
            this.configPagePanel1.Controls.Add(this.btnDBBackup);
            this.configPagePanel1.Controls.Add(this.subTitleBar1);
            this.configPagePanel1.Controls.Add(this.lstBRANELORFeatures);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // PageBRANELORCompatibility
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(810, 686);
            this.Name = "PageBRANELORCompatibility";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.lstBRANELORFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
