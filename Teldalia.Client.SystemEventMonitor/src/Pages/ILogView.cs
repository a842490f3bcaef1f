/*
 * Contract for a log page view: it loads a list and exposes docking and its TeldaliaTreeList.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    public interface ILogView
    {
        void LoadData(IList list);
        DockStyle Dock { get; set; }
        TeldaliaTreeList TreeList { get; }
    }
}
