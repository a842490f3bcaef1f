/*
 * Shows the maps from the configuration manager's data model in a list and lets the user pick one
 * inside a popup form. The host must call InitConfigPage first, which stores the manager and binds
 * the list box to DataModel.Maps. Clicking an item copies its name into the text box. OK then
 * closes the parent form with an OK result, and the caller reads SelectedMap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using System.ComponentModel;
using Teldalia.Client.PresentationModel.ConfigManager;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    public class PageMapPopup : ConfigPageBase , IConfigPage 
    {
        /// <summary>
        /// Assigned only in InitConfigPage; both ConfigManager and DataModel read through it.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        private IContainer components = null;
        private ListBoxControl listBoxMapGroup;
        private XtraTabPage tabMap;
        
        private PictureEdit pictureEdit1;
        private GroupControl grpMapGroupInfo;
        private XtraTabControl tabControlMap;
        private SimpleButton butOK;
        private LabelControl labelControl2;
        private TextEdit txtMapName;

       

        public PageMapPopup()
        {
            InitializeComponent();

            // Hides the header because the control holds a single tab page.
            tabControlMap.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False ;
        }

        public Map SelectedMap
        {
            get
            {
                // A direct cast, so a selected item that is not a Map throws; with nothing
                // selected it returns null.
                return (Map)listBoxMapGroup.SelectedItem;
            }
        }

       

        protected PmodConfigManager ConfigManager
        {
            get
            {
                return this.pmodConfigManager;
            }
        }

        protected DataModel DataModel
        {
            get
            {
                // Valid only after InitConfigPage has set the manager; before that this throws
                // NullReferenceException.
                return this.pmodConfigManager.DataModel;
            }
        }

        #region Data Binding Method

        private void InitDataBindingSource()
        {
            // The list shows each item's MapName and uses MapID as its value, per DisplayMember
            // and ValueMember set in InitializeComponent. Calling this again replaces the previous
            // source.
            this.listBoxMapGroup.DataSource = this.DataModel.Maps;
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Stores the flag in the inherited controlDisposing field.
            this.controlDisposing = disposing;
        }
        #endregion

        #region IConfigPage members
        /// <summary>
        /// Must run before the page is shown, because the list box gets its data source here.
        /// </summary>
        public void InitConfigPage( PmodConfigManager pmodConfMng)
        {
            this.pmodConfigManager = pmodConfMng;
           
            this.InitDataBindingSource();
        }

       
        #endregion

      
        private void listBoxMapGroup_Click(object sender, EventArgs e)
        {
            // Click fires only on mouse clicks, so moving the selection with the keyboard leaves
            // the name box unchanged.
            Map m = listBoxMapGroup.SelectedItem as Map;
            // The soft cast skips an empty selection or a non-Map item, where SelectedMap would
            // throw on the latter.
            if (m != null)
            {
                // Copies the name for display only; nothing here writes edits in the text box back
                // to the Map.
                this.txtMapName.Text = m.MapName;
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Needs the page to be hosted in a form, since ParentForm is null otherwise. The
            // caller reads SelectedMap after an OK result.
            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
        }
        protected override void Dispose(bool disposing)
        {
            // Records the disposing flag before the components and the base are released.
            this.BeforeDisposeComponents(disposing);
            
            // Container components are released only on explicit disposal, not on the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generic Code
        /// <summary>
        /// Designer-built layout: each BeginInit and SuspendLayout is paired with an EndInit or
        /// ResumeLayout at the end, so property changes do not trigger repeated layout. The name
        /// box caps input at 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxMapGroup = new DevExpress.XtraEditors.ListBoxControl();
            this.tabMap = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMapName = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.grpMapGroupInfo = new DevExpress.XtraEditors.GroupControl();
            this.tabControlMap = new DevExpress.XtraTab.XtraTabControl();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMapGroup)).BeginInit();
            this.tabMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMapGroupInfo)).BeginInit();
            this.grpMapGroupInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMap)).BeginInit();
            this.tabControlMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxMapGroup
            // 
            this.listBoxMapGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listBoxMapGroup.Appearance.Options.UseFont = true;
            this.listBoxMapGroup.DisplayMember = "MapName";
            this.listBoxMapGroup.Location = new System.Drawing.Point(4, 6);
            this.listBoxMapGroup.Name = "listBoxMapGroup";
            this.listBoxMapGroup.Size = new System.Drawing.Size(149, 323);
            this.listBoxMapGroup.TabIndex = 31;
            this.listBoxMapGroup.ValueMember = "MapID";
            this.listBoxMapGroup.Click += new System.EventHandler(this.listBoxMapGroup_Click);
            // 
            // tabMap
            // 
            this.tabMap.Controls.Add(this.labelControl2);
            this.tabMap.Controls.Add(this.txtMapName);
            this.tabMap.Name = "tabMap";
            this.tabMap.Size = new System.Drawing.Size(429, 272);
            this.tabMap.Text = "Map";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(-5, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(117, 15);
            this.labelControl2.TabIndex = 163;
            this.labelControl2.Text = "Map Name : ";
            // 
            // txtMapName
            // 
            this.txtMapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMapName.Location = new System.Drawing.Point(118, 28);
            this.txtMapName.Name = "txtMapName";
            this.txtMapName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.Appearance.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMapName.Properties.MaxLength = 50;
            this.txtMapName.Size = new System.Drawing.Size(249, 21);
            this.txtMapName.TabIndex = 162;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(3, 336);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(602, 2);
            this.pictureEdit1.TabIndex = 36;
            // 
            // grpMapGroupInfo
            // 
            this.grpMapGroupInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grpMapGroupInfo.Appearance.Options.UseFont = true;
            this.grpMapGroupInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grpMapGroupInfo.AppearanceCaption.Options.UseFont = true;
            this.grpMapGroupInfo.Controls.Add(this.tabControlMap);
            this.grpMapGroupInfo.Location = new System.Drawing.Point(159, 6);
            this.grpMapGroupInfo.Name = "grpMapGroupInfo";
            this.grpMapGroupInfo.Size = new System.Drawing.Size(440, 323);
            this.grpMapGroupInfo.TabIndex = 32;
            this.grpMapGroupInfo.Text = "Selected Map Group";
            // 
            // tabControlMap
            // 
            this.tabControlMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlMap.Location = new System.Drawing.Point(6, 24);
            this.tabControlMap.Name = "tabControlMap";
            this.tabControlMap.PaintStyleName = "Flat";
            this.tabControlMap.SelectedTabPage = this.tabMap;
            this.tabControlMap.Size = new System.Drawing.Size(429, 294);
            this.tabControlMap.TabIndex = 0;
            this.tabControlMap.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMap});
            this.tabControlMap.Text = "xtraTabControl1";
            // 
            // butOK
            // 
            this.butOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.butOK.Appearance.Options.UseFont = true;
            this.butOK.Location = new System.Drawing.Point(526, 345);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 35;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // PageMapPopup
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxMapGroup);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.grpMapGroupInfo);
            this.Controls.Add(this.butOK);
            this.Name = "PageMapPopup";
            this.Size = new System.Drawing.Size(603, 368);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMapGroup)).EndInit();
            this.tabMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMapName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMapGroupInfo)).EndInit();
            this.grpMapGroupInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMap)).EndInit();
            this.tabControlMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
