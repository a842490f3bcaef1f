/*
 * Hosts the web-map general settings for a map group node. InitConfigNodePage stores the config
 * manager and group page. LoadData records the node and passes the manager and node type to the
 * embedded general page, so InitConfigNodePage has to run first or that page receives a null
 * manager.
 */
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageMapGroupNode : ConfigPageBase, IConfigNodePage
    {
        private PmodConfigManager pmodConfigManager;

        private object curEntity;

        private TeldaliaNodeType curNodeType;

        private IConfigGroupPage configGroupPage;

        #region Constructor
        public PageMapGroupNode()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Public methods
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            pmodConfigManager = pmodConfMng;

            configGroupPage = groupPage;
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            curNodeType = nodeType;
            curEntity = dataObject;

            // Only the manager and node type reach the child page; dataObject stays in curEntity
            // and is not forwarded.
            pageWebMapGeneral1.LoadData(pmodConfigManager, curNodeType);
        }
        #endregion

        #region IConfigNodePage Members

        bool IConfigNodePage.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
