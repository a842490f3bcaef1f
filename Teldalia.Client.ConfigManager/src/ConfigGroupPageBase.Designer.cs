using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using System.Collections.Generic;

namespace Teldalia.Client.ConfigManager
{
    public class ConfigGroupPageBase : TeldaliaPageBase
    {
        protected Control nodePageContainer;
        private System.ComponentModel.IContainer components;
        protected Dictionary<TeldaliaNodeType, IConfigNodePage> dicConfigNodePages = new Dictionary<TeldaliaNodeType, IConfigNodePage>();

        public ConfigGroupPageBase()
        {
            InitializeComponent();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            foreach (IConfigNodePage nodePage in this.dicConfigNodePages.Values)
            {
                nodePage.Dispose();
            }
            this.dicConfigNodePages.Clear();
        }

        protected virtual void LoadConfigNodePage(TeldaliaNodeType nodeType, IConfigNodePage page, Control container) 
        {
            if (this.dicConfigNodePages.ContainsKey(nodeType) == false)
            {
                this.dicConfigNodePages.Add(nodeType, page);
            }

            LoadConfigPage(page, container);
        }

        protected virtual void LoadConfigPage(IConfigPage page, Control container)
        {
            container.Controls.Add((Control)page);

            page.Dock = DockStyle.Fill;
            page.BringToFront();
        }

        protected virtual IConfigNodePage GetConfigNodePage<T>(PmodConfigManager pmodConfigManager, TeldaliaNodeType nodeType, IConfigGroupPage groupPage)
         where T : IConfigNodePage, new()
        {
            if (dicConfigNodePages.ContainsKey(nodeType))
            {
                return dicConfigNodePages[nodeType];
            }

            IConfigNodePage nodePage = null;

            nodePage = new T();
            nodePage.InitConfigNodePage(pmodConfigManager, groupPage);
            LoadConfigNodePage(nodeType, nodePage, this.nodePageContainer);

            return nodePage;
        }

        protected virtual void ShowNodePages(bool show)
        {
            ShowNodePages(show, null);
        }

        protected virtual void ShowNodePages(bool show, IConfigNodePage exceptPage)
        {
            foreach (IConfigNodePage configNodePage in this.dicConfigNodePages.Values)
            {
                if (exceptPage != null && configNodePage == exceptPage)
                {
                    configNodePage.Visible = !show;
                }
                else
                {
                    configNodePage.Visible = show;
                }
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigGroupPageBase
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ConfigGroupPageBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
