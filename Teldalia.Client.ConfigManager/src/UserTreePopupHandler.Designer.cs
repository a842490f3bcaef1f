namespace Teldalia.Client.ConfigManager {
    partial class UserTreePopupHandler {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTreePopupHandler));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bmiAddRole = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddUser = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.userRolePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userRolePopupMenu)).BeginInit();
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
            this.bmiAddRole,
            this.bmiAddUser,
            this.bmiDeleteItem});
            this.barManager1.MaxItemId = 3;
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
            // bmiAddRole
            // 
            resources.ApplyResources(this.bmiAddRole, "bmiAddRole");
            this.bmiAddRole.Id = 0;
            this.bmiAddRole.Name = "bmiAddRole";
            this.bmiAddRole.Tag = "Add";
            this.bmiAddRole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddRole_ItemClick);
            // 
            // bmiAddUser
            // 
            resources.ApplyResources(this.bmiAddUser, "bmiAddUser");
            this.bmiAddUser.Id = 1;
            this.bmiAddUser.Name = "bmiAddUser";
            this.bmiAddUser.Tag = "Add";
            this.bmiAddUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddUser_ItemClick);
            // 
            // bmiDeleteItem
            // 
            resources.ApplyResources(this.bmiDeleteItem, "bmiDeleteItem");
            this.bmiDeleteItem.Id = 2;
            this.bmiDeleteItem.Name = "bmiDeleteItem";
            this.bmiDeleteItem.Tag = "Delete";
            this.bmiDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDeleteItem_ItemClick);
            // 
            // userRolePopupMenu
            // 
            this.userRolePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddRole),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.userRolePopupMenu.Manager = this.barManager1;
            this.userRolePopupMenu.Name = "userRolePopupMenu";
            this.userRolePopupMenu.CloseUp += new System.EventHandler(this.userRolePopupMenu_CloseUp);
            this.userRolePopupMenu.Popup += new System.EventHandler(this.userRolePopupMenu_Popup);
            // 
            // UserTreePopupHandler
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            resources.ApplyResources(this, "$this");
            this.Name = "UserTreePopupHandler";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userRolePopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bmiAddRole;
        private DevExpress.XtraBars.BarButtonItem bmiAddUser;
        private DevExpress.XtraBars.BarButtonItem bmiDeleteItem;
        private DevExpress.XtraBars.PopupMenu userRolePopupMenu;
    }
}
