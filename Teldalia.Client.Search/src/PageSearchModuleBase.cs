/*
 * Provides a search-module page base on top of BindingPageBase that owns a designer component
 * container and disposes it with the page. The virtual DockPanels property hands back a newly
 * constructed ReadOnlyPanelCollection on every read, so derived pages override it to expose their
 * own panels.
 */
namespace Teldalia.Client.Search
{
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraTreeList;
    using System.ComponentModel;
    using DevExpress.Utils;

    using Teldalia.Common.Generic;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Client.Shared.Commands;

    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

    /// <summary>
    /// Summary description for PageSearchModuleBase.
    /// </summary>
    public class PageSearchModuleBase : BindingPageBase
    {
        private System.ComponentModel.IContainer components;

        public PageSearchModuleBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each read builds a separate collection, so callers comparing results by reference never
        /// see the same instance twice.
        /// </summary>
        public virtual ReadOnlyPanelCollection DockPanels
        {
            get
            {
                return new ReadOnlyPanelCollection();
            }
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose, never from a finalizer pass, and
        /// before the base class releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
