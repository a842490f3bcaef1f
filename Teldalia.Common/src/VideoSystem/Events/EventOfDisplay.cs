/*
 * Turns display-service notifications into typed event objects; each notification arrives as an
 * IVideoParameters bag of named values. EventIDs numbers the four kinds of event. Each kind is a
 * nested class that derives from BaseDisplayEvent, which reads DisplayID first; the class's own
 * constructor then pulls its keys into readonly fields. Each class also offers a static Convert
 * that only wraps the constructor, and an EventHandler delegate so that subscribers receive the
 * typed object.
 */
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Events
{
    public static class EventOfDisplay
    {
        /// <summary>
        /// Numeric ids of the display events; each name matches the nested class that decodes that
        /// event.
        /// </summary>
        public enum EventIDs
        {
            SelectChanged = 0,
            RenderDisplay = 1,
            ZoomRateChanged = 2,
            BeforeRenderDisplay = 3,
        }

        #region Definitions
        public class BaseDisplayEvent
        {
            /// <summary>
            /// Protected so derived classes could set it, but only the constructor here assigns it;
            /// it is exposed read-only through DisplayID.
            /// </summary>
            protected int _displayID;
            public int DisplayID { get { return _displayID; } }

            public BaseDisplayEvent(IVideoParameters parameters)
            {
                // DisplayID is read with GetAsInteger and no fallback value, unlike most derived
                // fields, so every display event is expected to carry this key.
                _displayID = parameters.GetAsInteger("DisplayID");
            }
        }
        #endregion

        #region Display
        public class SelectChanged : BaseDisplayEvent
        {
            public readonly int DisplayIndex;
            public readonly int TileIndex;

            public SelectChanged(IVideoParameters parameters) : base(parameters)
            {
                // Both indexes pass -1 as the SafeParameter fallback, which keeps a fallback value
                // apart from a real index 0.
                DisplayIndex = SafeParameter.AsInteger(parameters, "DisplayIndex", -1);
                TileIndex = SafeParameter.AsInteger(parameters, "TileIndex", -1);
            }

            public static SelectChanged Convert(IVideoParameters parameters)
            {
                return new SelectChanged(parameters);
            }
            public delegate void EventHandler(SelectChanged eventParam);
        }

        public class ZoomRateChanged : BaseDisplayEvent
        {
            public readonly int TileIndex;
            public readonly int PageIndex;
            public readonly int ZoomRate;
            public readonly System.Drawing.Size ImageSize;
            public readonly System.Drawing.Size DisplaySize;

            public ZoomRateChanged(IVideoParameters parameters) : base(parameters)
            {
                TileIndex = SafeParameter.AsInteger(parameters, "TileIndex", -1);
                PageIndex = SafeParameter.AsInteger(parameters, "PageIndex", -1);
                ZoomRate = SafeParameter.AsInteger(parameters, "ZoomRate", -1);
                // The two size pairs are read directly with GetAsInteger, with no fallback, while
                // the three scalars above use -1 fallbacks; width and height come from separate
                // dotted keys such as ImageSize.Width.
                ImageSize = new System.Drawing.Size(parameters.GetAsInteger("ImageSize.Width"), parameters.GetAsInteger("ImageSize.Height"));
                DisplaySize = new System.Drawing.Size(parameters.GetAsInteger("DisplaySize.Width"), parameters.GetAsInteger("DisplaySize.Height"));
            }

            public static ZoomRateChanged Convert(IVideoParameters parameters)
            {
                return new ZoomRateChanged(parameters);
            }
            public delegate void EventHandler(ZoomRateChanged eventParam);
        }

        public class BeforeRenderDisplay : BaseDisplayEvent
        {
            public readonly int ChannelNo;
            public readonly bool ReadrawAll;

            public BeforeRenderDisplay(IVideoParameters parameters) : base(parameters)
            {
                ChannelNo = SafeParameter.AsInteger(parameters, "ChannelNo", -1);
                // ReadrawAll is read under a key spelled exactly that way, with false as the
                // fallback.
                ReadrawAll = SafeParameter.AsBoolean(parameters, "ReadrawAll", false);
            }

            public static BeforeRenderDisplay Convert(IVideoParameters parameters)
            {
                return new BeforeRenderDisplay(parameters);
            }
            public delegate void EventHandler(BeforeRenderDisplay eventParam);
        }

        public class RenderDisplay : BaseDisplayEvent
        {
            public readonly int ChannelNo;
            /// <summary>
            /// DC arrives as a plain integer with -1 as fallback and is stored as given, not
            /// wrapped in any handle type.
            /// </summary>
            public readonly int DC;
            public readonly System.Drawing.Size ImageSize;
            public readonly System.Drawing.Size RenderSize;

            public RenderDisplay(IVideoParameters parameters) : base(parameters)
            {
                ChannelNo = SafeParameter.AsInteger(parameters, "ChannelNo", -1);
                DC = SafeParameter.AsInteger(parameters, "DC", -1);
                // Render and image sizes pass 0 per dimension as fallback rather than -1, so a
                // fallback width yields a zero-width Size, not a negative one.
                RenderSize = new System.Drawing.Size(
                    SafeParameter.AsInteger(parameters, "RenderSize.Width", 0),
                    SafeParameter.AsInteger(parameters, "RenderSize.Height", 0));
                ImageSize = new System.Drawing.Size(
                    SafeParameter.AsInteger(parameters, "ImageSize.Width", 0),
                    SafeParameter.AsInteger(parameters, "ImageSize.Height", 0));
            }

            public static RenderDisplay Convert(IVideoParameters parameters)
            {
                return new RenderDisplay(parameters);
            }
            public delegate void EventHandler(RenderDisplay eventParam);
        }
        #endregion
    }
}
