using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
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
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager
{
	public partial class ScheduleTreePopupHandler
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleTreePopupHandler));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.bmiAddSchedule = new DevExpress.XtraBars.BarButtonItem();
			this.bmiAddAdvancedSchedule = new DevExpress.XtraBars.BarButtonItem();
			this.bmiAddTemplateSchedule = new DevExpress.XtraBars.BarButtonItem();
			this.bmiAddAdvancedTemplateSchedule = new DevExpress.XtraBars.BarButtonItem();
			this.bmiDeleteItem = new DevExpress.XtraBars.BarButtonItem();
			this.schedulePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schedulePopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bmiAddSchedule,
            this.bmiAddAdvancedSchedule,
            this.bmiAddTemplateSchedule,
            this.bmiAddAdvancedTemplateSchedule,
            this.bmiDeleteItem});
			this.barManager1.MaxItemId = 5;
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
			// bmiAddSchedule
			// 
			resources.ApplyResources(this.bmiAddSchedule, "bmiAddSchedule");
			this.bmiAddSchedule.Id = 0;
			this.bmiAddSchedule.Name = "bmiAddSchedule";
			this.bmiAddSchedule.Tag = "Add";
			this.bmiAddSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddSchedule_ItemClick);
			// 
			// bmiAddAdvancedSchedule
			// 
			resources.ApplyResources(this.bmiAddAdvancedSchedule, "bmiAddAdvancedSchedule");
			this.bmiAddAdvancedSchedule.Id = 1;
			this.bmiAddAdvancedSchedule.Name = "bmiAddAdvancedSchedule";
			this.bmiAddAdvancedSchedule.Tag = "Add";
			this.bmiAddAdvancedSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddAdvancedSchedule_ItemClick);
			// 
			// bmiAddTemplateSchedule
			// 
			resources.ApplyResources(this.bmiAddTemplateSchedule, "bmiAddTemplateSchedule");
			this.bmiAddTemplateSchedule.Id = 2;
			this.bmiAddTemplateSchedule.Name = "bmiAddTemplateSchedule";
			this.bmiAddTemplateSchedule.Tag = "Add";
			this.bmiAddTemplateSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddTemplateSchedule_ItemClick);
			// 
			// bmiAddAdvancedTemplateSchedule
			// 
			resources.ApplyResources(this.bmiAddAdvancedTemplateSchedule, "bmiAddAdvancedTemplateSchedule");
			this.bmiAddAdvancedTemplateSchedule.Id = 3;
			this.bmiAddAdvancedTemplateSchedule.Name = "bmiAddAdvancedTemplateSchedule";
			this.bmiAddAdvancedTemplateSchedule.Tag = "Add";
			this.bmiAddAdvancedTemplateSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddAdvancedTemplateSchedule_ItemClick);
			// 
			// bmiDeleteItem
			// 
			resources.ApplyResources(this.bmiDeleteItem, "bmiDeleteItem");
			this.bmiDeleteItem.Id = 4;
			this.bmiDeleteItem.Name = "bmiDeleteItem";
			this.bmiDeleteItem.Tag = "Delete";
			this.bmiDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDeleteItem_ItemClick);
			// 
			// schedulePopupMenu
			// 
			this.schedulePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddSchedule),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddAdvancedSchedule),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddTemplateSchedule, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddAdvancedTemplateSchedule),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
			this.schedulePopupMenu.Manager = this.barManager1;
			this.schedulePopupMenu.Name = "schedulePopupMenu";
			this.schedulePopupMenu.CloseUp += new System.EventHandler(this.schedulePopupMenu_CloseUp);
			this.schedulePopupMenu.Popup += new System.EventHandler(this.schedulePopupMenu_Popup);
			// 
			// ScheduleTreePopupHandler
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			resources.ApplyResources(this, "$this");
			this.Name = "ScheduleTreePopupHandler";
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schedulePopupMenu)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private PopupMenu schedulePopupMenu;
		private BarButtonItem bmiAddSchedule;
        private BarButtonItem bmiAddAdvancedSchedule;
        private BarButtonItem bmiAddTemplateSchedule;
        private BarButtonItem bmiAddAdvancedTemplateSchedule;
        private BarButtonItem bmiDeleteItem;
	}
}
