/*
 * A toolbar strip that lets the user pick a drawing tool or run a select-all or erase action, and
 * shows a small scrolling motion graph beside the buttons. Each button click raises one of four
 * public events for a subscriber to act on, then resets the pressed state of the tool buttons. A
 * host feeds readings through AddMotionGraph and restarts the graph through Clear. Both rely on
 * the "Motion" series that the constructor adds. Both end in a cross-thread Invoke, so they need
 * the control's handle to exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Client.Shared;
using Microsoft.Win32;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Search.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using Teldalia.Client.Search.Properties;

namespace Teldalia.Client.Search.Controls
{
	public class DrawingTools :TeldaliaPageBase
	{                
        /// <summary>
        /// Carries the chosen DrawToolType. The other three events carry this control as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event ChangedDrawTool ChangedDrawToolEvent;
        public event EventHandler ChangedDrawFullEvent;
        public event EventHandler ChangedDrawEraseEvent;
        public event EventHandler ChangedDrawEraseAllEvent;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barItemSelect;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barItemRectangle;
        private DevExpress.XtraBars.BarButtonItem barItemEllipse;
        private DevExpress.XtraBars.BarButtonItem barItemPolygon;
        private DevExpress.XtraBars.BarButtonItem barItemFull;
        private DevExpress.XtraBars.BarButtonItem barItemErase;
        private DevExpress.XtraBars.BarButtonItem barItemEraseAll;
        private Teldalia.Client.Shared.Controls.GraphControl.LineGraph lineGraph;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;

		public DrawingTools()
		{
			InitializeComponent();
            // This overrides the designer's LineInterval of 5. It runs after InitializeComponent,
            // so the value set here is the one that stays.
            lineGraph.LineInterval = 8;
            // "Motion" is the series key that AddMotionGraph pushes to and Clear looks up, so all
            // three places must use the same name.
            lineGraph.AddLine("Motion", Color.Yellow);
            // Brings the graph to the front of the z-order, so it is drawn over the bar dock
            // controls that share its strip.
            Controls.SetChildIndex(lineGraph, 0);
            // Replaces the designer's "Motion" caption with a resource string. MinLabel, by
            // contrast, is rewritten on every accepted reading.
            lineGraph.MaxLabel = Resources.Smart_MotionValueText;
            // Matches the graph background to this control's background in place of the designer's
            // black.
            lineGraph.BackColor = BackColor;
        }

        /// <summary>
        /// Raises the tool-changed event only when a handler is subscribed; with none, a click
        /// still updates the buttons.
        /// </summary>
        private void OnChangedDrawToolEvent( DrawToolType toolType )
        {
            if( ChangedDrawToolEvent != null )
                ChangedDrawToolEvent( toolType );
        }

        /// <summary>
        /// Worked example: AddMotionGraph(42, true) sets the minimum label to "42", pushes 47 and
        /// redraws, while AddMotionGraph(42, false) changes nothing.
        /// </summary>
        public void AddMotionGraph( int value, bool isUpdate )
        {
            // Calls with isUpdate false are dropped: nothing is pushed and the label keeps its
            // last value.
            if( !isUpdate )
                return;
            
            // The minimum label shows the raw reading, before the offset is added.
            lineGraph.MinLabel = "" + value;
            // The value is pushed 5 higher than the label shows, so a reading of 0 is drawn as 5
            // and not flat on the bottom edge. MaxPeekMagnitude is 105, so a reading of 100 plots
            // as 105, at the top.
            value += 5;
            // Push appends the reading to the series but does not redraw it; the redraw waits for
            // the UpdateGraph call below.
            lineGraph.Push( value, "Motion" );
            
            // Invoke runs the redraw on the thread that owns the control. It blocks until the
            // redraw finishes, and it throws if the control's handle has not been created yet.
            Invoke(new MethodInvoker(() => lineGraph.UpdateGraph()));
        }

        public void Clear()
        {
            // Empties the "Motion" series, then pushes a 0 reading so the graph and its label
            // restart at zero and do not stay blank.
            lineGraph.GetLineHandle( "Motion" ).Clear();
            // The flag must be true here, since false would return before anything is pushed. This
            // also makes Clear go through Invoke, so it has the same handle requirement as
            // AddMotionGraph.
            AddMotionGraph( 0, true );
        }

        /// <summary>
        /// The four shape buttons are check buttons, and each click handler releases the other
        /// three. Only one drawing tool appears pressed at a time; Select starts pressed.
        /// </summary>
        private void barItemSelect_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Only this handler reports Pointer. The three action buttons below release every tool
            // button without raising the tool event, so after using one of them no tool appears
            // pressed.
            OnChangedDrawToolEvent( DrawToolType.Pointer );
            barItemRectangle.Down = false;
            barItemEllipse.Down = false;
            barItemPolygon.Down = false;
        }

        private void barItemRectangle_ItemClick( object sender, ItemClickEventArgs e )
        {
            OnChangedDrawToolEvent( DrawToolType.Rectangle );
            barItemSelect.Down = false;
            barItemEllipse.Down = false;
            barItemPolygon.Down = false;
        }

        private void barItemEllipse_ItemClick( object sender, ItemClickEventArgs e )
        {
            OnChangedDrawToolEvent( DrawToolType.Ellipse );
            barItemRectangle.Down = false;
            barItemSelect.Down = false;
            barItemPolygon.Down = false;
        }

        private void barItemPolygon_ItemClick( object sender, ItemClickEventArgs e )
        {
            OnChangedDrawToolEvent( DrawToolType.Polygon );
            barItemSelect.Down = false;
            barItemRectangle.Down = false;
            barItemEllipse.Down = false;
        }

        /// <summary>
        /// Select All, Erase and Erase All are plain buttons, not check buttons. Each raises its
        /// own event and then releases all four tool buttons.
        /// </summary>
        private void barItemFull_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the same null check as OnChangedDrawToolEvent, written inline here for the
            // plain EventHandler events.
            if (ChangedDrawFullEvent != null)
                ChangedDrawFullEvent(this, EventArgs.Empty);
            barItemSelect.Down = false;
            barItemRectangle.Down = false;
            barItemEllipse.Down = false;
            barItemPolygon.Down = false;
        }

        private void barItemErase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ChangedDrawEraseEvent != null)
                ChangedDrawEraseEvent(this, EventArgs.Empty);
            barItemSelect.Down = false;
            barItemRectangle.Down = false;
            barItemEllipse.Down = false;
            barItemPolygon.Down = false;
        }

        private void barItemEraseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ChangedDrawEraseAllEvent != null)
                ChangedDrawEraseAllEvent(this, EventArgs.Empty);
            barItemSelect.Down = false;
            barItemRectangle.Down = false;
            barItemEllipse.Down = false;
            barItemPolygon.Down = false;
        }

        /// <summary>
        /// Disposes the designer-created components, including the bar manager, image collection
        /// and resource provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// The LinkPersistInfo entries built with true start a new group, so Select All and Erase
		/// each begin with a separator. Item Ids run from 0 to 6, which is why MaxItemId is 7. The
		/// ImageIndex values follow the order of the ResourceImages items added near the end,
		/// counting from zero: Select uses 1, the second item, and Rectangle uses 7, the eighth.
		/// The graph sits at x 187 with width 166 inside the 354-wide control, on the 26-pixel top
		/// strip.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingTools));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemSelect = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.barItemEllipse = new DevExpress.XtraBars.BarButtonItem();
            this.barItemPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.barItemFull = new DevExpress.XtraBars.BarButtonItem();
            this.barItemErase = new DevExpress.XtraBars.BarButtonItem();
            this.barItemEraseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lineGraph = new Teldalia.Client.Shared.Controls.GraphControl.LineGraph();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemSelect,
            this.barItemRectangle,
            this.barItemEllipse,
            this.barItemPolygon,
            this.barItemFull,
            this.barItemErase,
            this.barItemEraseAll});
            this.barManager1.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(506, 136);
            this.bar1.FloatSize = new System.Drawing.Size(46, 24);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemPolygon),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemFull, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemErase, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemEraseAll)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.Text = "Tools";
            // 
            // barItemSelect
            // 
            this.barItemSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barItemSelect.Caption = "Select";
            this.barItemSelect.Down = true;
            this.barItemSelect.Id = 0;
            this.barItemSelect.ImageIndex = 1;
            this.barItemSelect.Name = "barItemSelect";
            this.barItemSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSelect_ItemClick);
            // 
            // barItemRectangle
            // 
            this.barItemRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barItemRectangle.Caption = "Rectangle";
            this.barItemRectangle.Id = 1;
            this.barItemRectangle.ImageIndex = 7;
            this.barItemRectangle.Name = "barItemRectangle";
            this.barItemRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRectangle_ItemClick);
            // 
            // barItemEllipse
            // 
            this.barItemEllipse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barItemEllipse.Caption = "Ellipse";
            this.barItemEllipse.Id = 2;
            this.barItemEllipse.ImageIndex = 3;
            this.barItemEllipse.Name = "barItemEllipse";
            this.barItemEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEllipse_ItemClick);
            // 
            // barItemPolygon
            // 
            this.barItemPolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barItemPolygon.Caption = "Polygon";
            this.barItemPolygon.Id = 3;
            this.barItemPolygon.ImageIndex = 6;
            this.barItemPolygon.Name = "barItemPolygon";
            this.barItemPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPolygon_ItemClick);
            // 
            // barItemFull
            // 
            this.barItemFull.Caption = "Select All";
            this.barItemFull.Id = 4;
            this.barItemFull.ImageIndex = 2;
            this.barItemFull.Name = "barItemFull";
            this.barItemFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFull_ItemClick);
            // 
            // barItemErase
            // 
            this.barItemErase.Caption = "Erase";
            this.barItemErase.Id = 5;
            this.barItemErase.ImageIndex = 4;
            this.barItemErase.Name = "barItemErase";
            this.barItemErase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemErase_ItemClick);
            // 
            // barItemEraseAll
            // 
            this.barItemEraseAll.Caption = "Erase All";
            this.barItemEraseAll.Id = 6;
            this.barItemEraseAll.ImageIndex = 5;
            this.barItemEraseAll.Name = "barItemEraseAll";
            this.barItemEraseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEraseAll_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.barDockControlTop.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.barDockControlTop.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.barDockControlTop.Appearance.Options.UseBackColor = true;
            this.barDockControlTop.Appearance.Options.UseBorderColor = true;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(354, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 30);
            this.barDockControlBottom.Size = new System.Drawing.Size(354, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 4);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(354, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 4);
            // 
            // lineGraph
            // 
            this.lineGraph.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lineGraph.AutoAdjustPeek = false;
            this.lineGraph.BackColor = System.Drawing.Color.Black;
            this.lineGraph.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lineGraph.GridColor = System.Drawing.Color.Gray;
            this.lineGraph.GridSize = ((ushort)(5));
            this.lineGraph.HighQuality = true;
            this.lineGraph.LineInterval = ((ushort)(5));
            this.lineGraph.Location = new System.Drawing.Point(187, 0);
            this.lineGraph.MaxLabel = "Motion";
            this.lineGraph.MaxPeekMagnitude = ((long)(105));
            this.lineGraph.MinLabel = "0";
            this.lineGraph.MinPeekMagnitude = ((long)(0));
            this.lineGraph.Name = "lineGraph";
            this.lineGraph.ShowGrid = false;
            this.lineGraph.ShowLabels = true;
            this.lineGraph.Size = new System.Drawing.Size(166, 26);
            this.lineGraph.TabIndex = 4;
            this.lineGraph.Text = "cpuGraph1";
            this.lineGraph.TextColor = System.Drawing.Color.Yellow;
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Select1;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.DrawTool_AllSelect;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Ellipse;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Erase;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = Teldalia.SharedResources.SharedResources.DrawTool_EraseAll;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Polygon;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Rectangle;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            // 
            // DrawingTools
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.lineGraph);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DrawingTools";
            this.Size = new System.Drawing.Size(354, 30);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
