/*
 * Node page that shows only a fixed title; its IConfigNodePage methods do nothing, so it keeps no
 * model, subscribes to no events and loads no data.
 */
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Pages
{
    public partial class PageCustomGroupNode : ConfigPageBase, IConfigNodePage
    {
        public PageCustomGroupNode()
        {
            InitializeComponent();
        }

        #region IConfigNodePage interface

        /// <summary>
        /// Both arguments are ignored and nothing is subscribed, so there is nothing to detach on
        /// dispose.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {

        }
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            
        }
        #endregion


        bool IConfigNodePage.Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
    }
}
