/*
 * Drives the right-click menu of the schedule tree. The designer part wires the menu's Popup and
 * CloseUp events to the base open and close notifications and links each item's click to a handler
 * here. Before display, the base asks ArrangeAddMenuItems and ArrangeDeleteMenuItems whether to
 * offer items for the clicked node. Each click becomes an add or delete command sent through
 * ExecuteCommand: the four add items differ only in the schedule node type, and delete targets the
 * selected node.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager
{
    /// <summary>
    /// Implements context menu popup handler at Schedule tree
    /// </summary>
    public partial class ScheduleTreePopupHandler : TreePopupHandlerBase
    {
        #region constructor

        /// <summary>
        /// A null model is tolerated here: null command and data models are passed to the base
        /// instead of dereferencing the model.
        /// </summary>
        public ScheduleTreePopupHandler(ContainerControl container, PmodConfigManager model)
            : base(container, model, (model != null) ? model.CommandModel : null, (model != null) ? model.DataModel : null)
        {
            InitializeComponent();
        }

        #endregion

        #region protected properties

        /// <summary>
        /// Returns null when the base data service is not a DataModel, because the cast uses as.
        /// </summary>
        protected DataModel DataModel
        {
            get { return DataService as DataModel; }
        }

        protected PmodConfigManager ConfigManager
        {
            get { return PresentationModel as PmodConfigManager; }
        }

        protected VideoManager VideoManager
        {
            get { return ConfigManager.VideoManager; }
        }

        #endregion

        #region protected overrides

        /// <summary>
        /// All four add variants are shown for any node; the base result still decides whether the
        /// add part of the menu applies.
        /// </summary>
        protected override bool ArrangeAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
        {
            bmiAddSchedule.Visibility = BarItemVisibility.Always;
            bmiAddAdvancedSchedule.Visibility = BarItemVisibility.Always;
            bmiAddTemplateSchedule.Visibility = BarItemVisibility.Always;
            bmiAddAdvancedTemplateSchedule.Visibility = BarItemVisibility.Always;
            return base.ArrangeAddMenuItems(treeNode, parentNode, query);
        }

        protected override bool ArrangeDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
        {
            // No delete item is arranged for a missing node, a group node or the default schedule,
            // so those cannot be removed from this menu.
            if (treeNode == null)
                return false;

            if (treeNode is IGroupNode)
                return false;

            Schedule schedule = treeNode as Schedule;
            if (schedule != null && schedule.IsDefault)
                return false;

            bmiDeleteItem.Visibility = BarItemVisibility.Always;
            // The caption names the target, for example the RemoveItem text followed by 'Weekdays'
            // for a node whose DisplayText is Weekdays.
            bmiDeleteItem.Caption = string.Format("{0} '{1}'", Resources.RemoveItem, treeNode.DisplayText);
            return base.ArrangeDeleteMenuItems(treeNode, parentNode, query);
        }

        protected override PopupMenu GetPopupMenu()
        {
            return schedulePopupMenu;
        }

        #endregion

        #region event handlers

        private void schedulePopupMenu_Popup(object sender, System.EventArgs e)
        {
            OnPopupMenuOpened();
        }

        private void schedulePopupMenu_CloseUp(object sender, System.EventArgs e)
        {
            OnPopupMenuClosed();
        }

        #region add records: schedule

        /// <summary>
        /// Every add item sends AddEntity for the Schedule type; only the node type argument
        /// selects plain, advanced, template or advanced template.
        /// </summary>
        private void bmiAddSchedule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Schedule), TeldaliaNodeType.Schedule));
        }

        private void bmiAddAdvancedSchedule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Schedule), TeldaliaNodeType.AdvancedSchedule));
        }

        private void bmiAddTemplateSchedule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Schedule), TeldaliaNodeType.TemplateSchedule));
        }

        private void bmiAddAdvancedTemplateSchedule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Schedule), TeldaliaNodeType.AdvancedTemplateSchedule));
        }
        #endregion

        private void bmiDeleteItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses the node held in the inherited selectedTreeNode field at click time, which is
            // the same node whose name appears in the caption.
            ExecuteCommand(CommandEnum.DeleteEntity, new DeleteEntityCommandArgs(selectedTreeNode));
        }

        #endregion
    }
}
