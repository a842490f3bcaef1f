using System;
using System.Windows.Forms;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls.DisplayControl;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// None is zero, so an unset SearchPageType reads as None.
    /// </summary>
    public enum SearchPageType
    {
        None = 0x00,
        Status = 0x01,
        Preview = 0x02,
        Smart = 0x03,
    }

    /// <summary>
    /// Declares a disposable search view that reports its search time, camera, display control and
    /// page type. It also mirrors control members such as Dock, BringToFront and Focus.
    /// </summary>
    public interface ISearchModule : IDisposable
    {
        DateTime SearchTime { get; }
        Camera SelectedCamera { get; }
        IDisplayControl DisplayControl { get; }
        SearchPageType SearchPageType { get; }
        DockStyle Dock { get; set; }

        void BringToFront();
        bool Focus();
        void SetFailoverSearchTime(DateTime dateTime);
    }
}
