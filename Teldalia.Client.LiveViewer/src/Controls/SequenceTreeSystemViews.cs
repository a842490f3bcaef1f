using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Teldalia.Common.Client;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Common.Generic;
using DevExpress.XtraTreeList.Columns;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.LiveViewer.TreeViewHandlers;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;

namespace Teldalia.Client.LiveViewer.Controls
{
    public partial class SequenceTreeSystemViews : Client.Shared.Pages.TeldaliaPageBase
    {

    }
}
