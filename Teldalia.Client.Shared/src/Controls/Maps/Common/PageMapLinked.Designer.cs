using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    partial class PageMapLinked
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMapLinked));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.treeMaps = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.MapName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MapTypeEnum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MapDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeMaps)).BeginInit();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // treeMaps
            // 
            this.treeMaps.AllowCopyByDragDrop = false;
            this.treeMaps.CheckboxColumn = null;
            this.treeMaps.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.MapName,
            this.MapTypeEnum,
            this.MapDescription});
            resources.ApplyResources(this.treeMaps, "treeMaps");
            this.treeMaps.Name = "treeMaps";
            this.treeMaps.OptionsBehavior.AutoMoveRowFocus = true;
            this.treeMaps.OptionsBehavior.Editable = false;
            this.treeMaps.OptionsBehavior.PopulateServiceColumns = true;
            this.treeMaps.OptionsBehavior.ResizeNodes = false;
            this.treeMaps.OptionsMenu.EnableColumnMenu = false;
            this.treeMaps.OptionsMenu.EnableFooterMenu = false;
            this.treeMaps.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeMaps.OptionsView.EnableAppearanceEvenRow = true;
            this.treeMaps.OptionsView.EnableAppearanceOddRow = true;
            this.treeMaps.OptionsView.ShowFocusedFrame = false;
            this.treeMaps.OptionsView.ShowHorzLines = false;
            this.treeMaps.OptionsView.ShowIndicator = false;
            this.treeMaps.OptionsView.ShowRoot = false;
            this.treeMaps.OptionsView.ShowVertLines = false;
            this.treeMaps.PopupHandler = null;
            this.treeMaps.PopupMenu = null;
            this.treeMaps.ReadOnly = false;
            this.treeMaps.UseCustomCellDrawing = false;
            this.treeMaps.UseDefaultImage = false;
            this.treeMaps.UsePreFocus = false;
            this.treeMaps.UseToolTipData = true;
            this.treeMaps.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // MapName
            // 
            this.MapName.AppearanceCell.Options.UseFont = true;
            this.MapName.AppearanceCell.Options.UseTextOptions = true;
            this.MapName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MapName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceHeader.Font")));
            this.MapName.AppearanceHeader.Options.UseFont = true;
            this.MapName.AppearanceHeader.Options.UseTextOptions = true;
            this.MapName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.MapName, "MapName");
            this.MapName.FieldName = "MapName";
            this.MapName.Name = "MapName";
            this.MapName.OptionsColumn.AllowMove = false;
            this.MapName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MapName.OptionsColumn.AllowSort = false;
            // 
            // MapTypeEnum
            // 
            this.MapTypeEnum.AppearanceCell.Options.UseFont = true;
            this.MapTypeEnum.AppearanceCell.Options.UseTextOptions = true;
            this.MapTypeEnum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MapTypeEnum.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("MapTypeEnum.AppearanceHeader.Font")));
            this.MapTypeEnum.AppearanceHeader.Options.UseFont = true;
            this.MapTypeEnum.AppearanceHeader.Options.UseTextOptions = true;
            this.MapTypeEnum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.MapTypeEnum, "MapTypeEnum");
            this.MapTypeEnum.FieldName = "MapTypeEnum";
            this.MapTypeEnum.Name = "MapTypeEnum";
            this.MapTypeEnum.OptionsColumn.AllowMove = false;
            this.MapTypeEnum.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MapTypeEnum.OptionsColumn.AllowSort = false;
            // 
            // MapDescription
            // 
            this.MapDescription.AppearanceCell.Options.UseFont = true;
            this.MapDescription.AppearanceCell.Options.UseTextOptions = true;
            this.MapDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MapDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("MapDescription.AppearanceHeader.Font")));
            this.MapDescription.AppearanceHeader.Options.UseFont = true;
            this.MapDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.MapDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.MapDescription, "MapDescription");
            this.MapDescription.FieldName = "MapDescription";
            this.MapDescription.Name = "MapDescription";
            this.MapDescription.OptionsColumn.AllowMove = false;
            this.MapDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MapDescription.OptionsColumn.AllowSort = false;
            // 
            // PageMapLinked
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeMaps);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageMapLinked";
            ((System.ComponentModel.ISupportInitialize)(this.treeMaps)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PageButtons pageButtons1;
        private TeldaliaTreeList.TeldaliaTreeList treeMaps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MapName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MapTypeEnum;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MapDescription;
    }
}
