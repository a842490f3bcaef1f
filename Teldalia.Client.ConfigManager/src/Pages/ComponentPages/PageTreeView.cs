/*
 * Hosts a TeldaliaTreeList that fills a config page beneath a TreeListControllerEx docked at the
 * top, showing one column bound to DisplayText. The constructor builds the controls and then binds
 * the controller to the tree. Callers reach the tree through TreeList and can turn
 * UseDefaultSettings off to force a plain, read-only, single-selection look.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    #region

    using System.ComponentModel;
    using DevExpress.XtraTreeList.Columns;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

    #endregion

    public class PageTreeView : ConfigPageBase
    {
        #region Constructors and Destructors

        public PageTreeView()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, since treeList and the controller are only
            // created there and would still be null before it.
            this.treeListControllerEx1.SetTreeList(this.treeList);
        }

        #endregion

        #region Public Properties

        public TeldaliaTreeList TreeList
        {
            get
            {
                return this.treeList;
            }
        }

        public bool UseDefaultSettings
        {
            get
            {
                return this.treeList.UseDefaultSettings;
            }
            set
            {
                // Returning when nothing changes leaves any option a caller tuned by hand
                // untouched.
                if (this.treeList.UseDefaultSettings == value)
                {
                    return;
                }

                this.treeList.UseDefaultSettings = value;

                // Only the switch to false touches the options; setting true again does not
                // restore editing, multi-select, column headers, indicator or root lines.
                if (!value)
                {
                    this.treeList.OptionsBehavior.Editable = false;
                    this.treeList.OptionsBehavior.AutoNodeHeight = false;
                    this.treeList.OptionsMenu.EnableColumnMenu = false;
                    this.treeList.OptionsMenu.EnableFooterMenu = false;
                    this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
                    this.treeList.OptionsSelection.MultiSelect = false;
                    this.treeList.OptionsView.ShowColumns = false;
                    this.treeList.OptionsView.ShowIndicator = false;
                    this.treeList.OptionsView.ShowRoot = false;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeList = new TeldaliaTreeList();
            this.treeListControllerEx1 = new TreeListControllerEx();
            this.treeListColumn1 = new TreeListColumn();
            ((ISupportInitialize)(this.treeList)).BeginInit();
            base.SuspendLayout();

            // 
            // treeList
            // 
            this.treeList.AllowCopyByDragDrop = false;
            this.treeList.CheckboxColumn = null;
            this.treeList.Columns.AddRange(new[] { this.treeListColumn1 });
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 26);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.ResizeNodes = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.PopupHandler = null;
            this.treeList.ReadOnly = false;
            this.treeList.Size = new System.Drawing.Size(202, 350);
            this.treeList.TabIndex = 0;
            this.treeList.UseCustomCellDrawing = false;
            this.treeList.UseDefaultImage = true;
            this.treeList.UsePreFocus = false;

            // 
            // treeListControllerEx1
            // 
            this.treeListControllerEx1.AutoSize = true;
            this.treeListControllerEx1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.treeListControllerEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeListControllerEx1.Location = new System.Drawing.Point(0, 0);
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            this.treeListControllerEx1.Size = new System.Drawing.Size(202, 26);
            this.treeListControllerEx1.TabIndex = 1;

            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.MinWidth = 33;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 92;

            // 
            // PageTreeView
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.treeListControllerEx1);
            this.Name = "PageTreeView";
            this.Size = new System.Drawing.Size(202, 376);
            ((ISupportInitialize)(this.treeList)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion

        #region Fields

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        private TeldaliaTreeList treeList;
        private TreeListControllerEx treeListControllerEx1;
        private TreeListColumn treeListColumn1;
        #endregion
    }
}
