using System;
using System.Drawing;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// An entity that actions can be tied to.
    /// </summary>
    public interface IActionRelatedEntity
    {
        SortedBindingList<ActionItem> GetSpecificActions(ActionGroupEnum specificGroup);
    }

    /// <summary>
    /// An object that shows a tooltip: a title and its text.
    /// </summary>
    public interface IToolTipData
    {
        string ToolTipTitle { get; }

        string ToolTipContents { get; }

        Image ToolTipContentImage { get; }

        string ToolTipFooter { get; }

        bool ShowToolTipFooterSeparator { get; }
    }

    /// <summary>
    /// An object that keeps a preview image with the times it was requested and updated.
    /// </summary>
    public interface IHavePreviewImage
    {
        Image PreviewImage { get; set; }

        DateTime PreviewImageUpdatedTime { get; set; }

        DateTime PreviewImageRequestedTime { get; set; }
    }
}
