namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
	partial class PageSystemGroup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSystemGroup));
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
            this.smallImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarSMTP = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarExport = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarAlarmResources = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarOSDProperties = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarEventType = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarSystemSettings = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarLicense = new DevExpress.XtraNavBar.NavBarItem();
            this.largeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // smallImageCollection
            // 
            this.smallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImageCollection.ImageStream")));
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.AllowSelectedLink = true;
            this.navBarControl1.Appearance.Background.Options.UseFont = true;
            this.navBarControl1.Appearance.Button.Options.UseFont = true;
            this.navBarControl1.Appearance.ButtonDisabled.Options.UseFont = true;
            this.navBarControl1.Appearance.ButtonHotTracked.Options.UseFont = true;
            this.navBarControl1.Appearance.ButtonPressed.Options.UseFont = true;
            this.navBarControl1.Appearance.GroupBackground.Options.UseFont = true;
            this.navBarControl1.Appearance.GroupHeader.Options.UseFont = true;
            this.navBarControl1.Appearance.GroupHeaderActive.Options.UseFont = true;
            this.navBarControl1.Appearance.GroupHeaderHotTracked.Options.UseFont = true;
            this.navBarControl1.Appearance.GroupHeaderPressed.Options.UseFont = true;
            this.navBarControl1.Appearance.Hint.Options.UseFont = true;
            this.navBarControl1.Appearance.Item.Options.UseFont = true;
            this.navBarControl1.Appearance.ItemActive.Options.UseFont = true;
            this.navBarControl1.Appearance.ItemDisabled.Options.UseFont = true;
            this.navBarControl1.Appearance.ItemHotTracked.Options.UseFont = true;
            this.navBarControl1.Appearance.ItemPressed.Font = ((System.Drawing.Font)(resources.GetObject("navBarControl1.Appearance.ItemPressed.Font")));
            this.navBarControl1.Appearance.ItemPressed.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.ItemPressed.ForeColor")));
            this.navBarControl1.Appearance.ItemPressed.Options.UseFont = true;
            this.navBarControl1.Appearance.ItemPressed.Options.UseForeColor = true;
            this.navBarControl1.Appearance.LinkDropTarget.Options.UseFont = true;
            this.navBarControl1.Appearance.NavigationPaneHeader.Options.UseFont = true;
            this.navBarControl1.Appearance.NavPaneContentButton.Options.UseFont = true;
            this.navBarControl1.Appearance.NavPaneContentButtonHotTracked.Options.UseFont = true;
            this.navBarControl1.Appearance.NavPaneContentButtonPressed.Options.UseFont = true;
            this.navBarControl1.Appearance.NavPaneContentButtonReleased.Options.UseFont = true;
            this.navBarControl1.ContentButtonHint = null;
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.EachGroupHasSelectedLink = true;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarSMTP,
            this.navBarExport,
            this.navBarAlarmResources,
            this.navBarOSDProperties,
            this.navBarEventType,
            this.navBarLicense,
            this.navBarSystemSettings});
            this.navBarControl1.LargeImages = this.largeImageCollection;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.OptionsNavPane.ShowExpandButton = false;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.SmallImages = this.smallImageCollection;
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarControl1.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.navBarControl1_SelectedLinkChanged);
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarSMTP),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarExport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarAlarmResources),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarOSDProperties),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarEventType),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarSystemSettings),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarLicense)});
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            this.navBarGroup1.SelectedLinkIndex = 0;
            // 
            // navBarSMTP
            // 
            this.navBarSMTP.Appearance.Options.UseFont = true;
            this.navBarSMTP.AppearanceDisabled.Options.UseFont = true;
            this.navBarSMTP.AppearanceHotTracked.Options.UseFont = true;
            this.navBarSMTP.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarSMTP, "navBarSMTP");
            this.navBarSMTP.Name = "navBarSMTP";
            // 
            // navBarExport
            // 
            this.navBarExport.Appearance.Options.UseFont = true;
            this.navBarExport.AppearanceDisabled.Options.UseFont = true;
            this.navBarExport.AppearanceHotTracked.Options.UseFont = true;
            this.navBarExport.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarExport, "navBarExport");
            this.navBarExport.Name = "navBarExport";
            // 
            // navBarAlarmResources
            // 
            this.navBarAlarmResources.Appearance.Options.UseFont = true;
            this.navBarAlarmResources.AppearanceDisabled.Options.UseFont = true;
            this.navBarAlarmResources.AppearanceHotTracked.Options.UseFont = true;
            this.navBarAlarmResources.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarAlarmResources, "navBarAlarmResources");
            this.navBarAlarmResources.Name = "navBarAlarmResources";
            // 
            // navBarOSDProperties
            // 
            this.navBarOSDProperties.Appearance.Options.UseFont = true;
            this.navBarOSDProperties.AppearanceDisabled.Options.UseFont = true;
            this.navBarOSDProperties.AppearanceHotTracked.Options.UseFont = true;
            this.navBarOSDProperties.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarOSDProperties, "navBarOSDProperties");
            this.navBarOSDProperties.Name = "navBarOSDProperties";
            // 
            // navBarEventType
            // 
            this.navBarEventType.Appearance.Options.UseFont = true;
            this.navBarEventType.AppearanceDisabled.Options.UseFont = true;
            this.navBarEventType.AppearanceHotTracked.Options.UseFont = true;
            this.navBarEventType.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarEventType, "navBarEventType");
            this.navBarEventType.Name = "navBarEventType";
            // 
            // navBarSystemSettings
            // 
            this.navBarSystemSettings.Appearance.Options.UseFont = true;
            this.navBarSystemSettings.AppearanceDisabled.Options.UseFont = true;
            this.navBarSystemSettings.AppearanceHotTracked.Options.UseFont = true;
            this.navBarSystemSettings.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarSystemSettings, "navBarSystemSettings");
            this.navBarSystemSettings.Name = "navBarSystemSettings";
            // 
            // navBarLicense
            // 
            this.navBarLicense.Appearance.Options.UseFont = true;
            this.navBarLicense.AppearanceDisabled.Options.UseFont = true;
            this.navBarLicense.AppearanceHotTracked.Options.UseFont = true;
            this.navBarLicense.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarLicense, "navBarLicense");
            this.navBarLicense.Name = "navBarLicense";
            // 
            // largeImageCollection
            // 
            resources.ApplyResources(this.largeImageCollection, "largeImageCollection");
            this.largeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImageCollection.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.smallImageCollection;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = global::Teldalia.SharedResources.SharedResources.MailSetting;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = global::Teldalia.SharedResources.SharedResources.ExportSetting;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = global::Teldalia.SharedResources.SharedResources.AlarmResourceSetting;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = global::Teldalia.SharedResources.SharedResources.DisplaySetting;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = global::Teldalia.SharedResources.SharedResources.EventSetting;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = global::Teldalia.SharedResources.SharedResources.License;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = global::Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = this.largeImageCollection;
            this.resourceProvider2.ImageList = null;
            resourceImageItem8.Icon = global::Teldalia.SharedResources.SharedResources.Mail;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = global::Teldalia.SharedResources.SharedResources.ExportVideo;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem10.Icon = global::Teldalia.SharedResources.SharedResources.AlarmResourceSetting;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = global::Teldalia.SharedResources.SharedResources.DisplaySetting;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem12.Icon = global::Teldalia.SharedResources.SharedResources.EventSetting;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem13.Icon = global::Teldalia.SharedResources.SharedResources.License;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem14.Icon = global::Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem9);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem13);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem14);
            // 
            // PageSystemGroup
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageSystemGroup.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.navBarControl1);
            this.Name = "PageSystemGroup";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private DevExpress.Utils.ImageCollection smallImageCollection;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarSMTP;
        private DevExpress.Utils.ImageCollection largeImageCollection;
        private DevExpress.XtraNavBar.NavBarItem navBarExport;
        private DevExpress.XtraNavBar.NavBarItem navBarAlarmResources;
        private DevExpress.XtraNavBar.NavBarItem navBarOSDProperties;
        private DevExpress.XtraNavBar.NavBarItem navBarEventType;
        private DevExpress.XtraNavBar.NavBarItem navBarLicense;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarSystemSettings;

    }
}
