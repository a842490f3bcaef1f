using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Tree list of the client trees, whose records are ITeldaliaTreeNode.
    /// </summary>
    public class TeldaliaTreeList : TreeList
    {
    }
}
