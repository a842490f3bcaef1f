/*
 * Sends display, overlay, on-screen display (OSD), layout, zoom and property commands to a video
 * core held in the public teldaliaCore field. Each public command follows the same path: it asks
 * the core for a parameter bag, fills it with named keys, and passes it through ControlService.
 * ControlService tags the call with ServiceID and the numeric CommandIDs code, and the returned
 * CommandResult carries the call context and a result bag. The request bag is then disposed, and
 * getters copy values out of the result bag only when Context.IsSucceed() is true. Every member
 * except IsInitialized dereferences teldaliaCore, so that field must be assigned before anything
 * else is called.
 */
using System;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using System.Drawing;

namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// CoreServiceDisplay class provides service to control the display. 
    /// It sends display commands to the video core without callers handling command type and parameters. 
    /// </summary>
    public class CoreServiceDisplay
    {
        /// <summary>
        /// The numeric values are the command codes cast to int and sent to the core by
        /// ControlService, so changing a value changes which command the core receives. Codes are
        /// grouped by hundreds, for example 1xx for display and overlay, 2xx for channels and 4xx
        /// for zoom and layout.
        /// </summary>
        public enum CommandIDs
        {
            // Display & Channel Control Commands
            OpenDisplay = 101,
            CloseDisplay = 102,
            CloseAllDisplay = 103,
            SetWindow = 104,

            CreateOverlay = 110,
            DeleteOverlay = 111,
            ShowOverlay = 112,
            ClearOverlay = 113,

            AssignChannel = 201,
            UnassignChannel = 202,
            DeleteChannel = 203,
            AssignSnapshot = 204,
            ClearChannels = 205,

            // Visual Display Controls
            AddPicture = 301,
            DeletePicture = 302,
            SetPicture = 303,

            EnableOSD = 311,
            SetupOSD = 312,
            SetupOSDProperties = 313,
            SetCustomOSD = 314,
            ResetCustomOSD = 315,

            EnableMetaRender = 321,
            GetMetaRenderOptions = 322,

            // Zoom Control Commands
            ZoomToPercent = 401,
            ZoomToRealSize = 402,
            ResetZoom = 403,
            SetDigitalZoom = 404,
            ResetDigitalZoom = 405,
            GetDigitalZoom = 406,

            // Layout Control Commands
            ChangeLayout = 411,
            SelectChannel = 412,
            SetTileCount = 413,
            SetTileRect  = 414,

            // Execution Control
            PauseVideo = 421,
            RestartVideo = 422,

            //Display Information Commands
            GetChannelInfo = 451,
            GetDisplayInfo = 452,

            //Rendering Sync Control Commands
            EnableRenderEvent = 501,
            SuspendLayout = 502,
            ResumeLayout = 503,

            // Display Properties Command
            SetProperty = 1001,
            GetProperty = 1002
        }

        /// <summary>
        /// SetProperty, SetPropertyForAllDisplay and SetUseDirectDraw use ToString() on these
        /// members as parameter keys, so renaming a member changes the key string sent to the core.
        /// </summary>
        public enum PropertySetIDs
        {
            UseDirectDraw,
            HideGDIState,
            EnableDisplayPerformanceTest,        // bool
            VideoStretchingMode,
        }

        /// <summary>
        /// GetProperty sends the member name as the "PropertyID" string value, so member names
        /// matter here just as they do for PropertySetIDs.
        /// </summary>
        public enum PropertyGetIDs
        {
            SelectedChannelNo, // value : int
            ChannelFromPosition,
        }

        /// <summary>
        /// Passed as the service identifier to the core's StartService, StopService and every
        /// ControlService call made here.
        /// </summary>
        public const int ServiceID = 5;

        /// <summary>
        /// Only checks whether teldaliaCore has been assigned; it does not show whether
        /// StartService has run.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return ( teldaliaCore != null );
            }
        }

        public int DefaultLifeTime = 0;

        #region Private Method

        /// <summary>
        /// Every command currently maps to execute mode 0 through the default branch. Per-command
        /// modes would be added as cases here and would reach the core through both ControlService
        /// overloads.
        /// </summary>
        private int GetExecuteMode(CommandIDs commandID)
        {
            switch (commandID)
            {
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Supplies the final argument of the three-argument ControlService. It always returns 0,
        /// which matches the literal 0 that the ref overload passes.
        /// </summary>
        private int GetLifeTime()
        {
            return 0;
        }
		#endregion
		/// <summary>
		/// The adapter that every command goes through. It is public so the owner can inject it,
		/// and IsInitialized reports whether it is set.
		/// </summary>
		public IVideoAdapter teldaliaCore = null;
		/// <summary>
		/// Starts the service in the core with no parameters by passing null instead of a parameter
		/// bag.
		/// </summary>
		public void StartService()
		{
			teldaliaCore.StartService(ServiceID, null);
		}

		/// <summary>
		/// Sends a single "ThreadDisplay" flag with the start request.
		/// </summary>
		public void StartService(bool threadDisplay)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue( "ThreadDisplay", threadDisplay );
			teldaliaCore.StartService(ServiceID, parameter);
			// The bag is disposed only after StartService returns, so the core receives it while
			// it is still alive.
			parameter.Dispose();
		}

        /// <summary>
        /// Stops the service in the core, identified by the same ServiceID used at start.
        /// </summary>
        public void StopService()
        {
            teldaliaCore.StopService(ServiceID);
        }


		#region Commands with Base class
		/// <summary>
		/// Low-level overload in which the caller supplies and owns the output bag. The ref
		/// parameter lets the core fill the bag or replace it. GetProperty relies on this overload.
		/// The core receives 0 in its first slot, and the final argument is a literal 0.
		/// </summary>
		public CommandContext ControlService(int ProxyID,
			 CommandIDs Command,
				IVideoParameters inputParam,
				ref IVideoParameters outputParam)
		{
			CommandContext cc;

            // The CommandIDs value is cast to its int code here, and the execute mode is looked up
            // per command.
            cc = teldaliaCore.ControlService(
                0,
                ServiceID,
				(int)Command, 
                inputParam,
                ref outputParam,
                GetExecuteMode(Command), 
                0);

			return cc;
		}

		/// <summary>
		/// Overload used by every command wrapper in this class. It allocates the result bag itself
		/// and returns it inside CommandResult together with the context.
		/// </summary>
		public CommandResult ControlService(int ProxyID,
			 CommandIDs Command,
				IVideoParameters inputParam)
		{
			CommandResult result = new CommandResult();

			// The result bag is created before the call so that a usable bag is handed to the core
			// by ref. The wrappers dispose only their request bag; ResultParameters stays with the
			// returned CommandResult.
			result.ResultParameters = teldaliaCore.CreateParameter();

			// Passing result.ResultParameters by ref lets the core write into or swap the bag that
			// the caller will later read, for example in GetChannelInfo.
			result.Context = teldaliaCore.ControlService(
                0,
                ServiceID,
				(int)Command, 
				inputParam,
                ref result.ResultParameters,
                GetExecuteMode(Command), 
                GetLifeTime());

			return result;
		}
		#endregion


		#region Commands

		/// <summary>
		/// Sends only "DisplayID". The overload below adds "UseDirectDraw" to the same OpenDisplay
		/// command.
		/// </summary>
		public CommandResult OpenDisplay(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue( "DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.OpenDisplay, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// Same command as the one-argument overload, with the DirectDraw choice sent as an extra
		/// key.
		/// </summary>
		public CommandResult OpenDisplay(int DisplayID, bool UseDirectDraw)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue( "DisplayID", DisplayID);
			parameter.SetValue( "UseDirectDraw", UseDirectDraw);

			CommandResult returnResult = ControlService(0, CommandIDs.OpenDisplay, parameter);

			parameter.Dispose();

			return returnResult;
		}

		public CommandResult CloseDisplay(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.CloseDisplay, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// Sends an empty request bag. The ProxyID argument is not placed in the bag.
		/// </summary>
		public CommandResult CloseAllDisplay(int ProxyID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();

			CommandResult returnResult = ControlService(0, CommandIDs.CloseAllDisplay, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// The window handle is narrowed to int before being stored under "WindowHandle".
		/// </summary>
		public CommandResult SetWindow(int DisplayID, IntPtr WindowHandle)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue( "DisplayID", DisplayID);
			parameter.SetValue( "WindowHandle", (int)WindowHandle);

			CommandResult returnResult = ControlService(0, CommandIDs.SetWindow, parameter);

			parameter.Dispose();

			return returnResult;
		}

        /// <summary>
        /// The flag set is sent as its int value under the key "RenderMask".
        /// </summary>
        public CommandResult EnableMetaRender(int DisplayID, int ChannelNo, bool Enable, MetaRenderFlags RenderFlags)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);
            parameter.SetValue("Enable", Enable);
            parameter.SetValue("RenderMask", (int)RenderFlags);

            CommandResult returnResult = ControlService(0, CommandIDs.EnableMetaRender, parameter);
            parameter.Dispose();

            return returnResult;
        }

        /// <summary>
        /// Sends only "DisplayID" and "ChannelNo" in the request. RenderFlags is passed by ref and
        /// is filled only when the call succeeds, so on failure the caller's values stay unchanged.
        /// </summary>
        public CommandResult GetMetaRenderOptions(int DisplayID, int ChannelNo, bool Enable, ref MetaRenderOptions RenderFlags)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);

            CommandResult returnResult = ControlService(0, CommandIDs.GetMetaRenderOptions, parameter);
            // Reading is gated on success, so result keys are only read after the core reports
            // success.
            if (returnResult.Context.IsSucceed())
            {
                RenderFlags.AvaliableRenderFlags = (MetaRenderFlags)returnResult.ResultParameters.GetAsInteger("AvaliableRenderFlags");
                RenderFlags.EnabledRenderFlags = (MetaRenderFlags)returnResult.ResultParameters.GetAsInteger("EnabledRenderFlags");
                RenderFlags.Enabled = returnResult.ResultParameters.GetAsBoolean("Enabled");
            }
            parameter.Dispose();

            return returnResult;
        }
        /// <summary>
        /// Convenience overload that forwards with Enable set to true.
        /// </summary>
        public CommandResult GetMetaRenderOptions(int DisplayID, int ChannelNo, ref MetaRenderOptions RenderFlags)
        {
            return GetMetaRenderOptions(DisplayID, ChannelNo, true, ref RenderFlags);
        }

        public CommandResult CreateOverlay(int DisplayID, int ChannelNo)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);

            CommandResult returnResult = ControlService(0, CommandIDs.CreateOverlay, parameter);

            parameter.Dispose();

            return returnResult;
        }

        public CommandResult DeleteOverlay(int DisplayID, int ChannelNo)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);

            CommandResult returnResult = ControlService(0, CommandIDs.DeleteOverlay, parameter);

            parameter.Dispose();

            return returnResult;
        }

        /// <summary>
        /// The visibility flag travels under the key "IsShow", not "Show".
        /// </summary>
        public CommandResult ShowOverlay(int DisplayID, int ChannelNo, bool Show)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);
            parameter.SetValue("IsShow", Show);

            CommandResult returnResult = ControlService(0, CommandIDs.ShowOverlay, parameter);

            parameter.Dispose();

            return returnResult;
        }


        public CommandResult ClearOverlay(int DisplayID, int ChannelNo)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("DisplayID", DisplayID);
            parameter.SetValue("ChannelNo", ChannelNo);

            CommandResult returnResult = ControlService(0, CommandIDs.ClearOverlay, parameter);

            parameter.Dispose();

            return returnResult;
        }


        /// <summary>
        /// Registers an image file under a caller-chosen ImageID. DeletePicture and SetPicture
        /// later refer to the image by that same ID.
        /// </summary>
        public CommandResult AddPicture(int ImageID, string Filename)
        {
            IVideoParameters parameter = teldaliaCore.CreateParameter();
            parameter.SetValue("ImageID", ImageID);
            parameter.SetValue("Filename", Filename);

            CommandResult returnResult = ControlService(0, CommandIDs.AddPicture, parameter);

            parameter.Dispose();

            return returnResult;
        }

		public CommandResult DeletePicture(int ImageID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("ImageID", ImageID);

			CommandResult returnResult = ControlService(0, CommandIDs.DeletePicture, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// The background image type is sent as its int value under "PictureType", together with
		/// the ImageID previously registered by AddPicture.
		/// </summary>
		public CommandResult SetPicture(int DisplayID, DisplayBackgroundImageType PictureType, int ImageID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("PictureType", (int)PictureType);
			parameter.SetValue("ImageID", ImageID);

			CommandResult returnResult = ControlService(0, CommandIDs.SetPicture, parameter);

			parameter.Dispose();

			return returnResult;
		}

		public CommandResult EnableOSD(int DisplayID, bool IsEnable)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("Enable", IsEnable);

			CommandResult returnResult = ControlService(0, CommandIDs.EnableOSD, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// String-style overload that the other SetOSDFont overloads end in. The font goes out
		/// through the SetupOSD command using the dotted keys "Font.Name", "Font.Size" and
		/// "Font.Style".
		/// </summary>
		public CommandResult SetOSDFont(int DisplayID,
									string FontName,
									int    FontSize,
									string FontStyle)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			// FontStyle here is already a comma-separated text such as "Bold,Italic", as produced
			// by FontStyleToString.
			parameter.SetValue("Font.Name", FontName);
			parameter.SetValue("Font.Size", FontSize);
			parameter.SetValue("Font.Style", FontStyle);
			
			CommandResult returnResult = ControlService(0, CommandIDs.SetupOSD, parameter);

			parameter.Dispose();

			return returnResult;
		}       

		/// <summary>
		/// Converts the System.Drawing.FontStyle flags to text and forwards the call to the string
		/// overload.
		/// </summary>
		public CommandResult SetOSDFont( int DisplayID, string FontName, int FontSize, System.Drawing.FontStyle FontStyle )
		{
			return SetOSDFont( DisplayID, FontName, FontSize, FontStyleToString(FontStyle));
		}

		/// <summary>
		/// Builds a comma-separated list in the fixed order Bold, Italic, Underline, Strikeout. For
		/// example, Bold|Underline gives "Bold,Underline," and then "Bold,Underline" after the
		/// trim. Regular (no flags set) gives "".
		/// </summary>
		string FontStyleToString( System.Drawing.FontStyle fontStyle )
		{
			string txtFontStyle = "";

			if( (fontStyle & FontStyle.Bold) != 0)
			{
				txtFontStyle = "Bold,";
			}
			if( (fontStyle & FontStyle.Italic) != 0)
			{
				txtFontStyle += "Italic,";
			}
			if( (fontStyle & FontStyle.Underline) != 0)
			{
				txtFontStyle += "Underline,";
			}
			if( (fontStyle & FontStyle.Strikeout) != 0)
			{
				txtFontStyle += "Strikeout";
			}

			// Removes the single trailing comma left by the last matched flag. Strikeout is
			// appended without a comma, so Bold|Strikeout becomes "Bold,Strikeout" and needs no
			// trim.
			if(txtFontStyle.EndsWith(","))
			{
				txtFontStyle = txtFontStyle.Substring(0, txtFontStyle.Length-1);
			}
			return txtFontStyle;
		}

		/// <summary>
		/// SizeInPoints is a float, and Convert.ToInt32 rounds it to the nearest integer with ties
		/// going to even. For example, 10.5 pt is sent as 10 and 11.5 pt as 12.
		/// </summary>
		public CommandResult SetOSDFont( int DisplayID, System.Drawing.Font font )
		{
			return SetOSDFont( DisplayID, font.Name, Convert.ToInt32( font.SizeInPoints ), FontStyleToString( font.Style ) );
		}


		/// <summary>
		/// Writes only the fields flagged as changed under the keys "&lt;OSDName&gt;.Visible" and
		/// "&lt;OSDName&gt;.Color". A null property adds nothing, so the core receives no key for
		/// that OSD item.
		/// </summary>
		private void SetOSDProperty(IVideoParameters Params, string OSDName, OSDProperty Property)
		{
			if (Property != null)
			{
				if (Property.VisibleChanged)
				{
					Params.SetValue(OSDName + ".Visible", Property.Visible);
				}

				// Color is sent as decimal "R,G,B" text, for example "255,128,0", and alpha is
				// dropped. GetOSDProperty parses the same format back.
				if (Property.ColorChanged)
				{
					Params.SetValue(OSDName + ".Color",
						Property.Color.R.ToString() + "," +
						Property.Color.G.ToString() + "," +
						Property.Color.B.ToString() );
				}
			}
		}

		/// <summary>
		/// Inverse of SetOSDProperty. Each key is applied to OSDProperties only if the result bag
		/// contains it, so settings the core did not return stay as they were.
		/// </summary>
		private void GetOSDProperty(
			IVideoParameters Params, 
			string OSDName,
            OSDKind OSDKind, 
			OSDSettings OSDProperties)
		{
			if (Params.IsContainValue(OSDName + ".Visible"))
			{
				bool bVisible = Params.GetAsBoolean(OSDName + ".Visible");
				OSDProperties.SetOSDVisible(OSDKind, bVisible);
			}

			if (Params.IsContainValue(OSDName + ".Color"))
			{
				string colorString = Params.GetAsString(OSDName + ".Color");
				string[] datas;
				const char COLOR_DELIMITER = ',';

				datas = colorString.Split(COLOR_DELIMITER);

				// A color string with fewer than three comma-separated parts is ignored. Any parts
				// beyond the third are not read.
				if (datas.Length > 2)
				{
					Color color = Color.Empty;
					// Convert.ToByte throws on a part that is not a number or is outside 0 to 255,
					// for example "300". Such an exception would propagate out of
					// SetupOSDProperties.
					color = Color.FromArgb(Convert.ToByte(datas[0]),
								Convert.ToByte(datas[1]),
								Convert.ToByte(datas[2]));

					OSDProperties.SetOSDColor(OSDKind, color);
				}
			}
		}

		/// <summary>
		/// Turns on the OSD kinds in the mask and turns off the rest, then applies the settings
		/// through SetupOSDProperties in set mode.
		/// </summary>
		public CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask )
		{
			OSDSettings osdProperty = new OSDSettings();			

			osdProperty.SetOSDVisible(visibleOSDMask, true);
			
			// Subtracting the mask from 65535 gives its 16-bit complement. For example, a mask of
			// 5 (0x0005) gives 65530 (0xFFFA), so every kind outside the mask is marked hidden.
			osdProperty.SetOSDVisible((OSDKind)(((int)UInt16.MaxValue) - (UInt16)visibleOSDMask), false);

			return SetupOSDProperties(displayType, osdProperty , true);
		}

		/// <summary>
		/// Same as the two-argument overload, but also gives the shown kinds the supplied color.
		/// Hidden kinds receive no color.
		/// </summary>
		public CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask, Color color  )
		{
			OSDSettings osdProperty = new OSDSettings();			

			osdProperty.SetOSDVisible(visibleOSDMask, true);
			osdProperty.SetOSDColor( visibleOSDMask, color );
			
			osdProperty.SetOSDVisible((OSDKind)(((int)UInt16.MaxValue) - (UInt16)visibleOSDMask), false);

			return SetupOSDProperties(displayType, osdProperty , true);
		}

		/// <summary>
		/// Request keys are prefixed with osdKind.ToString(), for example "Date.Color". This
		/// differs from SetupOSDProperties, which uses fixed names such as "CameraName".
		/// osdProperty is dereferenced directly, so it must not be null. Only the changed color,
		/// visibility and message are sent.
		/// </summary>
		public CommandResult SetCustomOSD( 
			int DisplayID, int ChannelNo, 
			OSDKind osdKind, 
			CustomOSDProperty osdProperty)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();

			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			// Color uses the same "R,G,B" text as SetOSDProperty, with alpha dropped.
			if (osdProperty.ColorChanged)
			{
				parameter.SetValue(osdKind.ToString() + ".Color",
									osdProperty.Color.R.ToString() + "," +
									osdProperty.Color.G.ToString() + "," +
									osdProperty.Color.B.ToString() );
			}

			if (osdProperty.VisibleChanged)
			{
				parameter.SetValue(osdKind.ToString() + ".Visible", osdProperty.Visible);
			}

			if (osdProperty.MessageChanged)
			{
				parameter.SetValue(osdKind.ToString() + ".Message", osdProperty.Message);
			}
			// This request parameter is disposed once the command returns, as in the other commands.
			CommandResult returnResult = ControlService(0, CommandIDs.SetCustomOSD, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// Sends only the display and channel identifiers, with no OSD kind, under the
		/// ResetCustomOSD command.
		/// </summary>
		public CommandResult ResetCustomOSD(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();

			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.ResetCustomOSD, parameter);
			parameter.Dispose();
			return returnResult;
		}

		#region SetOSDColor
		/// <summary>
		/// Only the color is set on a fresh OSDSettings. Visibility is left at whatever OSDSettings
		/// starts with, so SetOSDProperty writes a visibility key only if that object reports it as
		/// changed.
		/// </summary>
		public CommandResult SetOSDColor(OSDDisplayKind displayType, OSDKind visibleOSDMask, Color color)
		{
			OSDSettings osdProperty = new OSDSettings();

			osdProperty.SetOSDColor(visibleOSDMask, color);

			return SetupOSDProperties(displayType, osdProperty , true);
		}
		#endregion

		/// <summary>
		/// Works in two modes. When IsSet is true, the changed properties of eight OSD items plus
		/// TimeDisplayMode are written and sent. When IsSet is false, only "DisplayType" is sent,
		/// and on success the values returned by the core are copied back into OSDProperties.
		/// </summary>
		public CommandResult SetupOSDProperties(
			OSDDisplayKind displayType,
			OSDSettings OSDProperties,
			bool IsSet
			)
		{
			CommandResult result;

			IVideoParameters parameter = teldaliaCore.CreateParameter();

			// The key is "DisplayType", holding the OSDDisplayKind int, rather than a DisplayID.
			parameter.SetValue("DisplayType", (int)displayType);

			// OSDKind.DeviceName travels under the key "CameraName". The other items use their
			// kind's name, and the read path below uses the same mapping.
			if (IsSet)
			{
				SetOSDProperty(parameter, "CameraName", OSDProperties.GetOSDProperty(OSDKind.DeviceName));
				SetOSDProperty(parameter, "Date", OSDProperties.GetOSDProperty(OSDKind.Date));
				SetOSDProperty(parameter, "Time", OSDProperties.GetOSDProperty(OSDKind.Time));
				SetOSDProperty(parameter, "FrameRate", OSDProperties.GetOSDProperty(OSDKind.FrameRate));
				SetOSDProperty(parameter, "BitRate", OSDProperties.GetOSDProperty(OSDKind.BitRate));
                SetOSDProperty(parameter, "RecordingMode", OSDProperties.GetOSDProperty(OSDKind.RecordingMode));
				SetOSDProperty(parameter, "Resolution", OSDProperties.GetOSDProperty(OSDKind.Resolution));
				SetOSDProperty(parameter, "PTZState", OSDProperties.GetOSDProperty(OSDKind.PTZState));

				parameter.SetValue("TimeDisplayMode", (int)OSDProperties.TimeDisplayMode);
			}

			result = ControlService(0, CommandIDs.SetupOSDProperties, parameter);

			// Reading back happens only in get mode and only on success. In set mode the result
			// bag is left unread.
			if (!IsSet && result.Context.IsSucceed())
			{
				GetOSDProperty(result.ResultParameters, "CameraName", OSDKind.DeviceName, OSDProperties);
				GetOSDProperty(result.ResultParameters, "Date", OSDKind.Date, OSDProperties);
				GetOSDProperty(result.ResultParameters, "Time", OSDKind.Time, OSDProperties);
				GetOSDProperty(result.ResultParameters, "FrameRate", OSDKind.FrameRate, OSDProperties);
                GetOSDProperty(result.ResultParameters, "BitRate", OSDKind.BitRate, OSDProperties);
                GetOSDProperty(result.ResultParameters, "RecordingMode", OSDKind.RecordingMode, OSDProperties);
				GetOSDProperty(result.ResultParameters, "Resolution", OSDKind.Resolution, OSDProperties);
				GetOSDProperty(result.ResultParameters, "PTZState", OSDKind.PTZState, OSDProperties);

				// TimeDisplayMode is read without checking whether the key exists, unlike the OSD
				// items, which are guarded by IsContainValue.
				int nInt = result.ResultParameters.GetAsInteger("TimeDisplayMode");
				OSDProperties.TimeDisplayMode = (OSDTimeDisplayMode)nInt;
			}

			parameter.Dispose();

			return result;
		}

		public CommandResult SuspendLayout(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.SuspendLayout, parameter);

			parameter.Dispose();

			return returnResult;
		}


		public CommandResult ResumeLayout(int DisplayID )
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.ResumeLayout, parameter);

			parameter.Dispose();

			return returnResult;
		}

		#region ChangeLayout

		/// <summary>
		/// Grid form of ChangeLayout, which sends "ColCount" and "RowCount". The overload below
		/// sends a "LayoutIndex" through the same command instead.
		/// </summary>
		public CommandResult ChangeLayout(int DisplayID, int ColCount, int RowCount)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ColCount", ColCount);
			parameter.SetValue("RowCount", RowCount);

			CommandResult returnResult = ControlService(0, CommandIDs.ChangeLayout, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// Index form of ChangeLayout. GetChannelCountForLayoutIndex gives the channel count this
		/// class associates with each index.
		/// </summary>
		public CommandResult ChangeLayout( int DisplayID, int LayoutIndex )
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("LayoutIndex", LayoutIndex);

			CommandResult returnResult = ControlService(0, CommandIDs.ChangeLayout, parameter);

			parameter.Dispose();

			return returnResult;
		}

		#endregion ChangeLayout

		#region Setting Display's tile and channel count
		#region SetCustomTileLayout
		/// <summary>
		/// Sends every tile at once through the SetTileRect command, using indexed keys. For
		/// example, two rectangles produce "TileCount" = 2 and the keys "Tile[0].Left" through
		/// "Tile[1].Bottom". An empty array sends "TileCount" = 0 with no tile keys, and tileRects
		/// must not be null.
		/// </summary>
		public CommandResult SetCustomTileLayout(int DisplayID, System.Drawing.Rectangle[] tileRects)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			// The count is sent first so that the core can know how many "Tile[i]" groups to
			// expect. Indexes run from 0 to Length-1.
			parameter.SetValue("TileCount", tileRects.Length);
			for (int i = 0; i < tileRects.Length; i++)
			{
				parameter.SetValue(String.Format("Tile[{0}].Left", i), tileRects[i].Left);
				parameter.SetValue(String.Format("Tile[{0}].Top", i), tileRects[i].Top);
				parameter.SetValue(String.Format("Tile[{0}].Right", i), tileRects[i].Right);
				parameter.SetValue(String.Format("Tile[{0}].Bottom", i), tileRects[i].Bottom);
			}

			// The whole-layout form shares the SetTileRect command code with the single-tile
			// method. The two forms differ only in their keys: indexed "Tile[i].*" with
			// "TileCount" here, and "TileIndex" with "Tile.*" there.
			CommandResult returnResult = ControlService(0, CommandIDs.SetTileRect, parameter);

			parameter.Dispose();

			return returnResult;
		}
		#endregion
		#region SetTileCount
		public CommandResult SetTileCount(int DisplayID, int TileCount)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("TileCount", TileCount);

			CommandResult returnResult = ControlService(0, CommandIDs.SetTileCount, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion

		#region SetTileRect
		/// <summary>
		/// Sets one tile, chosen by "TileIndex", using the same command as SetCustomTileLayout but
		/// with the un-indexed "Tile.*" keys.
		/// </summary>
		public CommandResult SetTileRect(int DisplayID
									, int TileIndex
									, System.Drawing.Rectangle TileRect
									)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("TileIndex", TileIndex);

			// Right and Bottom come from Rectangle as X+Width and Y+Height. For example,
			// Rectangle(10, 20, 100, 50) is sent as Left 10, Top 20, Right 110 and Bottom 70.
			parameter.SetValue("Tile.Left", TileRect.Left);
			parameter.SetValue("Tile.Top", TileRect.Top);
			parameter.SetValue("Tile.Right", TileRect.Right);
			parameter.SetValue("Tile.Bottom", TileRect.Bottom);

			CommandResult returnResult = ControlService(0, CommandIDs.SetTileRect, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion

		/// <summary>
		/// Local lookup table that makes no call to the core. Indexes 0 to 5 map to 6, 7, 8, 10, 13
		/// and 17, and any other index returns 0.
		/// </summary>
		public int GetChannelCountForLayoutIndex(int layoutIndex)
		{
			switch ( layoutIndex )
			{
				case 0:
					return 6;
				case 1:
					return 7;
				case 2:
					return 8;
				case 3:
					return 10;
				case 4:
					return 13;
				case 5:
					return 17;
				default:
					return 0;
			}
		}
		#endregion Setting Display's tile and channel count
		#region Setting Display's tile and channel count

		/// <summary>
		/// Binds a session and device to a channel slot on the display, sending all four
		/// identifiers.
		/// </summary>
		public CommandResult AssignChannel(int DisplayID, int ChannelNo, int SessionID, int DeviceID)
			{
				IVideoParameters parameter = teldaliaCore.CreateParameter();
				parameter.SetValue("DisplayID", DisplayID);
				parameter.SetValue("ChannelNo", ChannelNo);
				parameter.SetValue("SessionID", SessionID);
				parameter.SetValue("DeviceID", DeviceID);

				CommandResult returnResult = ControlService(0, CommandIDs.AssignChannel, parameter);
				parameter.Dispose();
				return returnResult;
			}

		public CommandResult AssignSnapshot(int DisplayID, int ChannelNo, int SessionID, int DeviceID, int SnapshotID)
			{
				IVideoParameters parameter = teldaliaCore.CreateParameter();
				parameter.SetValue("DisplayID", DisplayID);
				parameter.SetValue("ChannelNo", ChannelNo);
				parameter.SetValue("SessionID", SessionID);
				parameter.SetValue("DeviceID", DeviceID);

				CommandResult returnResult = ControlService(0, CommandIDs.AssignChannel, parameter);
				parameter.Dispose();
				return returnResult;
			}

		/// <summary>
		/// Sends display and channel identifiers. UnassignSelectedChannel reuses this method with
		/// ChannelNo set to -1.
		/// </summary>
		public CommandResult UnassignChannel(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.UnassignChannel, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// ChannelNo -1 is the value this wrapper sends for the selected channel.
		/// GetSelectedChannelNo also returns -1 when the core returns no value.
		/// </summary>
		public CommandResult UnassignSelectedChannel(int DisplayID)
		{
			return UnassignChannel(DisplayID, -1);
		}

		public CommandResult DeleteChannel(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.DeleteChannel, parameter);
			parameter.Dispose();
			return returnResult;
		}

		public CommandResult ClearChannels(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.ClearChannels, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// Sends the SelectChannel command. GetSelectedChannelNo reads the selected channel back
		/// through GetProperty.
		/// </summary>
		public CommandResult SelectChanne(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.SelectChannel, parameter);

			parameter.Dispose();

			return returnResult;
		}

		public CommandResult PauseVideo(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.PauseVideo, parameter);
			parameter.Dispose();
			return returnResult;
		}

		public CommandResult RestartVideo(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.RestartVideo, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion Setting Display's tile and channel count

		/// <summary>
		/// ChannelInfo is filled in place and only when the call succeeds. On failure the caller's
		/// values are left untouched, and the CommandResult still reports the context.
		/// </summary>
		public CommandResult GetChannelInfo(
				int DisplayID,
				int ChannelNo,
				ref ChannelInfo ChannelInfo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.GetChannelInfo, parameter);

			// Most fields are read directly with GetAsInteger and GetAsBoolean, which assumes the
			// core always returns those keys.
			if(returnResult.Context.IsSucceed() )
			{
				ChannelInfo.TileIndex = returnResult.ResultParameters.GetAsInteger("TileIndex");
				ChannelInfo.PageIndex = returnResult.ResultParameters.GetAsInteger("PageIndex");

				ChannelInfo.ImageSize.Width = returnResult.ResultParameters.GetAsInteger("ImageSize.Width");
				ChannelInfo.ImageSize.Height = returnResult.ResultParameters.GetAsInteger("ImageSize.Height");

				ChannelInfo.DisplaySize.Width = returnResult.ResultParameters.GetAsInteger("DisplaySize.Width");
				ChannelInfo.DisplaySize.Height = returnResult.ResultParameters.GetAsInteger("DisplaySize.Height");

				// RenderSize and IsPaused are read through SafeParameter with fallback values of 0
				// and false, unlike the directly read fields above.
				ChannelInfo.RenderSize.Width = SafeParameter.AsInteger(returnResult.ResultParameters,"RenderSize.Width",0);
				ChannelInfo.RenderSize.Height = SafeParameter.AsInteger(returnResult.ResultParameters,"RenderSize.Height",0);
				ChannelInfo.IsZoom = returnResult.ResultParameters.GetAsBoolean("IsZoom");
				ChannelInfo.ZoomRate = returnResult.ResultParameters.GetAsInteger("ZoomRate");
				ChannelInfo.IsActualSize = returnResult.ResultParameters.GetAsBoolean("IsActualSize");

				ChannelInfo.DeviceID = returnResult.ResultParameters.GetAsInteger("DeviceID");

				ChannelInfo.IsPaused = SafeParameter.AsBoolean(returnResult.ResultParameters,"IsPaused", false);
			}

			parameter.Dispose();
			return returnResult;
		}

		#region Zoom methods
		#region ZoomToPercent
		/// <summary>
		/// The per-channel zoom form sends "ChannelNo". The two-argument overload further down
		/// sends the same command without it.
		/// </summary>
		public CommandResult ZoomToPercent(int DisplayID, int ChannelNo, int ZoomPercent)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);
			parameter.SetValue("ZoomPercent", ZoomPercent);

			CommandResult returnResult = ControlService(0, CommandIDs.ZoomToPercent, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// Uses the ZoomToRealSize command code, the same one that ZoomToRealSize(DisplayID) sends
		/// without a channel.
		/// </summary>
		public CommandResult ZoomToActualSize(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);
			CommandResult returnResult = ControlService(0, CommandIDs.ZoomToRealSize, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// Display-level form with no "ChannelNo" key in the request.
		/// </summary>
		public CommandResult ZoomToPercent(int DisplayID, int ZoomPercent)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ZoomPercent", ZoomPercent);

			CommandResult returnResult = ControlService(0, CommandIDs.ZoomToPercent, parameter);
			parameter.Dispose();
			return returnResult;
		}

		public CommandResult ZoomToRealSize(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.ZoomToRealSize, parameter);
			parameter.Dispose();
			return returnResult;
		}

		public CommandResult ResetZoom(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.ResetZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion

		#region SetDigitalZoom

		#region DisplayID, ChannelNo, ZoomPercent
		public CommandResult SetDigitalZoom(int DisplayID, int ChannelNo, int ZoomPercent)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);
			parameter.SetValue("ZoomPercent", ZoomPercent);

			CommandResult returnResult = ControlService(0, CommandIDs.SetDigitalZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}

		/// <summary>
		/// Adds a zoom center under "CenterX" and "CenterY" to the same SetDigitalZoom command that
		/// the plain overloads use.
		/// </summary>
		public CommandResult SetDigitalZoomEx(int DisplayID, int ChannelNo, int ZoomPercent,int CenterX, int CenterY )
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);
			parameter.SetValue("ZoomPercent", ZoomPercent);

			parameter.SetValue("CenterX", CenterX);
			parameter.SetValue("CenterY", CenterY);
			
			CommandResult returnResult = ControlService(0, CommandIDs.SetDigitalZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion DisplayID, ChannelNo, ZoomPercent

		#region DisplayID, ZoomPercent
		/// <summary>
		/// Display-level digital zoom with no "ChannelNo" key.
		/// </summary>
		public CommandResult SetDigitalZoom(int DisplayID, int ZoomPercent)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ZoomPercent", ZoomPercent);

			CommandResult returnResult = ControlService(0, CommandIDs.SetDigitalZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion DisplayID, ZoomPercent
		#endregion SetDigitalZoom

		#region ResetDigitalZoom

		#region DisplayID, ChannelNo
		public CommandResult ResetDigitalZoom(int DisplayID, int ChannelNo)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("ChannelNo", ChannelNo);

			CommandResult returnResult = ControlService(0, CommandIDs.ResetDigitalZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion DisplayID, ChannelNo
		
		#region DisplayID
		public CommandResult ResetDigitalZoom(int DisplayID)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			CommandResult returnResult = ControlService(0, CommandIDs.ResetDigitalZoom, parameter);
			parameter.Dispose();
			return returnResult;
		}
		#endregion DisplayID
		#endregion ResetDigitalZoom
		#endregion Zoom methods

		/// <summary>
		/// Returns nothing, so the CommandResult from the core is discarded and the caller cannot
		/// see whether the call failed.
		/// </summary>
		public void EnableRenderEvent(int DisplayID, bool Enable)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);
			parameter.SetValue("Enable", Enable);

			CommandResult returnResult = ControlService(0, CommandIDs.EnableRenderEvent, parameter);
			parameter.Dispose();
		}

		/// <summary>
		/// Applies the flag to all displays through SetPropertyForAllDisplay, whose request carries
		/// no DisplayID.
		/// </summary>
		public void EnableDisplayPerformanceTest(bool Enable)
		{
			SetPropertyForAllDisplay(PropertySetIDs.EnableDisplayPerformanceTest, Enable);
		}

		#region VideoDisplayProperties

		/// <summary>
		/// Sends both "UseDirectDraw" and "HideGDIState" in one SetProperty command. The keys come
		/// from the PropertySetIDs member names.
		/// </summary>
		public CommandResult SetUseDirectDraw(int DisplayID, bool Enable, bool HideGDIState)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			parameter.SetValue(PropertySetIDs.UseDirectDraw.ToString(), Enable);
			parameter.SetValue(PropertySetIDs.HideGDIState.ToString(),  HideGDIState );

			CommandResult returnResult = ControlService(0, CommandIDs.SetProperty, parameter);

			parameter.Dispose();

			return returnResult;
		}

		public CommandResult SetUseDirectDraw(int DisplayID, bool Enable)
		{
			return SetUseDirectDraw(DisplayID, Enable, false);
		}

		/// <summary>
		/// Same two keys as SetUseDirectDraw but without "DisplayID". The absence of that key is
		/// the only difference between this request and the per-display one.
		/// </summary>
		public CommandResult SetUseDirectDrawForAllDisplay(bool Enable, bool HideGDIState)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();

			parameter.SetValue(PropertySetIDs.UseDirectDraw.ToString(), Enable);
			parameter.SetValue(PropertySetIDs.HideGDIState.ToString(),  HideGDIState );

			CommandResult returnResult = ControlService(0, 
				CommandIDs.SetProperty, 
				parameter);

			parameter.Dispose();

			return returnResult;
		}

		public CommandResult SetUseDirectDrawForAllDisplay(bool Enable)
		{
			return SetUseDirectDrawForAllDisplay(Enable, false);
		}

		#region SetProperty, GetProperty

		/// <summary>
		/// The key is the enum member name, so PropertySetIDs.VideoStretchingMode is sent as
		/// "VideoStretchingMode". PropertyValue is passed through as an object without any
		/// conversion here.
		/// </summary>
		public CommandResult SetProperty(int DisplayID, PropertySetIDs PropertyID, object PropertyValue)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();
			parameter.SetValue("DisplayID", DisplayID);

			// The key is built with ToString(), so renaming a PropertySetIDs member silently
			// changes the key sent to the core.
			parameter.SetValue(PropertyID.ToString(), PropertyValue);

			CommandResult returnResult = ControlService(0, CommandIDs.SetProperty, parameter);

			parameter.Dispose();

			return returnResult;
		}

		/// <summary>
		/// Same as SetProperty but with no "DisplayID" key in the request.
		/// </summary>
		public CommandResult SetPropertyForAllDisplay(PropertySetIDs PropertyID, object PropertyValue)
		{
			IVideoParameters parameter = teldaliaCore.CreateParameter();

			parameter.SetValue(PropertyID.ToString(), PropertyValue);

			CommandResult returnResult 
				= ControlService( 0, CommandIDs.SetProperty, parameter);

			parameter.Dispose();

			return returnResult;
		}

        /// <summary>
        /// Returns the object stored under "value" in the core's reply, or null when that key is
        /// absent. The CommandResult context is not examined; the presence of the key alone decides
        /// the result.
        /// </summary>
        public object GetProperty(int DisplayID, PropertyGetIDs PropertyID, IVideoParameters inputParam)
		{
			IVideoParameters outputParam= teldaliaCore.CreateParameter();

            // A null input is replaced with a new bag, so callers may pass null when the property
            // needs no extra arguments.
            if (inputParam == null)
                inputParam = teldaliaCore.CreateParameter();

			inputParam.SetValue("DisplayID", DisplayID);

			inputParam.SetValue("PropertyID", PropertyID.ToString());

			// The ref overload is used so that this method owns outputParam and can dispose it on
			// both return paths below.
			ControlService(0, CommandIDs.GetProperty, inputParam, ref outputParam);

            // The input bag is disposed here, including one supplied by the caller, as
            // GetChannelFromPosition does. Callers should not use their bag again after this call.
            inputParam.Dispose();

			// The reply value is taken out before the output bag is disposed, so the returned
			// object is obtained while the bag is still live.
			if (outputParam.IsContainValue("value"))
			{
				object returnValue = outputParam.GetValue("value");
				outputParam.Dispose();
				return returnValue;
			}

			outputParam.Dispose();
			return null;
		}

		#endregion SetProperty, GetProperty

		/// <summary>
		/// Returns -1 when the core returns no value; otherwise the boxed reply is converted with
		/// Convert.ToInt32.
		/// </summary>
		public int GetSelectedChannelNo(int DisplayID)
		{
			object returnValue = this.GetProperty( DisplayID, PropertyGetIDs.SelectedChannelNo, null);

			if( returnValue == null)
			{
				return -1; // No value returned.
			}
			return Convert.ToInt32( returnValue );
		}

        /// <summary>
        /// Sends the point as "X" and "Y" inside the input bag. GetProperty disposes that bag, so
        /// it is not disposed here. Returns -1 when no value comes back.
        /// </summary>
        public int GetChannelFromPosition(int DisplayID, Point pt)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("X", pt.X);
            param.SetValue("Y", pt.Y);
            // The input bag carries the coordinates, and GetProperty adds "DisplayID" and
            // "PropertyID" to it before sending.
            object returnValue = this.GetProperty(DisplayID, PropertyGetIDs.ChannelFromPosition, param );

            if (returnValue == null)
            {
                return -1; // No value returned.
            }
            return Convert.ToInt32(returnValue);
        }

		#endregion VideoDisplayProperties
		#endregion
	}
}
