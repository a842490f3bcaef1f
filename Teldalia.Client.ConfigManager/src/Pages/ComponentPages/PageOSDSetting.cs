/*
 * Edits the on-screen display (OSD) settings of one selected item: which overlay items show in
 * live video and in search, the OSD font name, size, style and colour, and whether the device code
 * or the camera code is shown. LoadData builds a presentation model on its first call, loads it,
 * binds settingsBindingSource to the model's selected setting, and copies the font into the popup
 * editors. The overlay check boxes write to the model through data binding. The font popup is not
 * bound: UpdateFont copies model values into the editors, and popupContainerFont_QueryResultValue
 * copies them back. Model events drive the page: any property change enables Apply and Cancel,
 * while finished saves and cancels refresh the bindings, push the overlay to the video manager and
 * disable both buttons again. Dispose(bool) detaches the model events before the controls are
 * disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Config page for OSD's setting
    /// </summary>
    public class PageOSDSetting : ConfigPageBase, IConfigPage, IDisposable
    {
        #region Fields

        /// <summary>
        /// Null until the first LoadData call creates it in Initialize. Most handlers use it
        /// without a null check, so they depend on LoadData having run first.
        /// </summary>
        private PmodOSDSetting pmodOSDSetting;

        /// <summary>
        /// Holds the font currently shown in the popup caption. It starts as Tahoma 9 Regular, is
        /// replaced from the model by UpdateFont and from the editors by
        /// popupContainerFont_QueryResultValue, and is read by CurrentFontCaption.
        /// </summary>
        private Font OSDFont = new Font("Tahoma", 9f, FontStyle.Regular);

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets presentation model
        /// </summary>
        protected PmodOSDSetting PresentationModel
        {
            get { return pmodOSDSetting; }
            set { pmodOSDSetting = value; }
        }

        /// <summary>
        /// Gets the caption of current font
        /// </summary>
        private string CurrentFontCaption
        {
            get
            {
                // Joins four values with ", ". Style flags add commas of their own, so Tahoma, 12,
                // Bold|Italic with the colour text White gives "Tahoma, 12, Bold, Italic, White",
                // which has five parts. Size is a float, so 9f prints as "9".
                return String.Format("{0}, {1}, {2}, {3}",
                    OSDFont.Name,
                    OSDFont.Size,
                    OSDFont.Style, ceOSDColor.Text);
            }
        }

        /// <summary>
        /// Format OSD kind
        /// </summary>
        private OSDKind GetOSDKind
        {
            get
            {
                // Starts with no flags set. Each enabled option below ORs in its flag, so the
                // result is a combination of flags rather than one value.
                OSDKind openOSDKind = 0;

                // Camera name and device code both map to the single DeviceName flag, so either
                // one turns it on and only clearing both turns it off.
                if (PresentationModel.SelectedOSDSetting.ShowCameraNameOption
                    || PresentationModel.SelectedOSDSetting.ShowDeviceCodeOption)
                {
                    openOSDKind |= OSDKind.DeviceName;
                }

                // Reads the date check box itself rather than the model, and turns on Date and
                // Time together. Only the live options feed this method; the search options are
                // not read here.
                if (m_checkDate.Checked)
                {
                    openOSDKind |= OSDKind.Date;
                    openOSDKind |= OSDKind.Time;
                }

                if (PresentationModel.SelectedOSDSetting.ShowFPSOption)
                {
                    openOSDKind |= OSDKind.FrameRate;
                }

                if (PresentationModel.SelectedOSDSetting.ShowBPSOption)
                {
                    openOSDKind |= OSDKind.BitRate;
                }

                if (PresentationModel.SelectedOSDSetting.ShowResolutionOption)
                {
                    openOSDKind |= OSDKind.Resolution;
                }

                if (PresentationModel.SelectedOSDSetting.ShowRecordingModeOption)
                {
                    openOSDKind |= OSDKind.RecordingMode;
                }

                // AnalogFormat is added whatever the settings are. Example: camera name and FPS
                // on, everything else off, gives DeviceName | FrameRate | AnalogFormat.
                openOSDKind |= OSDKind.AnalogFormat;

                return openOSDKind;
            }
        }
        #endregion

        #region Constructor
        public PageOSDSetting()
        {
            // Only builds the controls. The presentation model, the font list and the bindings
            // come later, in LoadData.
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the wait cursor only; SetFontImage restores the default cursor in its finally
        /// block, so the two must stay paired.
        /// </summary>
        private void InitFont()
        {
            // Initialize calls this on the UI thread, and the font list is filled synchronously,
            // so the wait cursor stays up for the whole enumeration.
            Cursor = Cursors.WaitCursor;

            SetFontImage();
        }
        /// <summary>
        /// Fills the font list with one entry per installed family that has a Regular style, each
        /// with a 20x16 preview image of "abc" drawn in that font at size 8.
        /// </summary>
        private void SetFontImage()
        {
            int imageWidth = 20;
            int imageHeight = 16;
            // Used both as the border inset and as the x and y origin of the sample text, so the
            // text starts just inside the border.
            int penWidth = 1;

            // A new image list is made on each call and handed to ilbFont below. Item image
            // indexes refer to positions in this list.
            ImageList fontImageList = new ImageList();

            // Matches the bitmap size drawn below, so the images are stored at the size they were
            // drawn.
            fontImageList.ImageSize = new Size(imageWidth, imageHeight);
            // The 1-pixel inset keeps the border inside the bitmap, e.g. 20x16 gives a rectangle
            // at (1,1) sized 18x14.
            Rectangle imageRect = new Rectangle(penWidth, penWidth, imageWidth - penWidth * 2, imageHeight - penWidth * 2);

            // Suspends repainting while hundreds of items may be added. The outer finally calls
            // EndUpdate, so the two stay paired even when enumeration throws.
            ilbFont.BeginUpdate();
            // Declared outside the loop so that the inner finally can reach and dispose the font
            // created in the current iteration.
            Font itemFont = null;

            try
            {
                // Clears existed items
                ilbFont.Items.Clear();

                // Adds ImageList to ImageListBoxControl
                ilbFont.ImageList = fontImageList;

                // Increments only after an image has been added, so each item's image index always
                // matches its image's position in the ImageList, even when families are skipped.
                int fontIndex = 0;
                // Loops each system font
                foreach (FontFamily fontFmly in FontFamily.Families)
                {
                    // The try is inside the loop, so a family that fails to render drops only
                    // itself and the loop continues with the next family.
                    try
                    {
                        // Only uses system fonts which can be used in regular style, or images might be invalid
                        if (!fontFmly.IsStyleAvailable(FontStyle.Regular))
                            continue;

                        // A temporary size-8 font used only for the preview image. The finally
                        // below disposes it on every path.
                        itemFont = new Font(fontFmly.Name, 8);
                        string fontName = fontFmly.Name;

                        // A failure while drawing skips both the Images.Add and the item add, so
                        // fontIndex stays aligned with the images that were really added.
                        Image fontImage = new Bitmap(imageWidth, imageHeight);
                        // Graphics of current image
                        using (Graphics grap = Graphics.FromImage(fontImage))
                        {
                            // Background

                            grap.FillRectangle(Brushes.White, imageRect);

                            // TextRenderingHint, smoother text
                            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                            // Draws a sample text
                            grap.DrawString("abc", itemFont, Brushes.Black, penWidth, penWidth);

                            // Draws border for sample text
                            grap.DrawRectangle(Pens.Black, imageRect);
                        }
                        // Adds ImageList image
                        fontImageList.Images.Add(fontImage);

                        // Adds Item to ImageListBoxControl
                        ilbFont.Items.Add(fontName, fontIndex++);
                    }
                    catch
                    {
                        // Skips fonts which can't be rendered
                    }
                    finally
                    {
                        // Runs for skipped and failing families too, so each preview font is
                        // released before the next one is created.
                        if (itemFont != null)
                        {
                            // Releases the preview font of this iteration whether it rendered,
                            // threw, or was skipped after creation.
                            itemFont.Dispose();
                            // Resetting to null matters: when the next family is skipped by the
                            // continue before a new font is created, the finally must not dispose
                            // the previous font a second time.
                            itemFont = null;
                        }
                    }
                }
            }
            finally
            {
                // Always ends the list update and restores the cursor, even if enumerating the
                // font families throws.
                ilbFont.EndUpdate();
                // Pairs with the wait cursor set in InitFont.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates the presentation model and subscribes its events once. LoadData calls this only
        /// while the model is still null.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // The new model wraps the config manager model passed to LoadData. Initialize runs
            // only once, so this page keeps one model for its lifetime.
            PresentationModel = new Teldalia.Client.PresentationModel.ConfigManager.PmodOSDSetting(model);

            // Every subscription here has a matching removal in Uninitialize. Add or remove
            // handlers in both places together, or a model event can reach a disposed page.
            PresentationModel.SelectedObjectChanged += new Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
            PresentationModel.MessageRaised += new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
            // Because Initialize runs once, the font list is built only on the first LoadData. It
            // must exist before UpdateFont selects the model's font name in it.
            InitFont();
        }

        /// <summary>
        /// Detaches every handler subscribed in Initialize before disposing the model, so no model
        /// event reaches a disposed page.
        /// </summary>
        private void Uninitialize()
        {
            // Null when LoadData never ran, so disposing a page that was never loaded detaches
            // nothing and disposes no model.
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
                // Removing with a new delegate instance still works, because delegates compare
                // equal when their target and method match.
                PresentationModel.MessageRaised -= new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// Changes button's status of page
        /// </summary>
        /// <param name="enableApply">Apply status</param>
        /// <param name="enableCancel">Cancel status</param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread; this marshals the call to the thread that
            // owns the buttons.
            if (InvokeRequired)
            {
                // The page's own method is wrapped, so the marshalled call re-enters here on the
                // UI thread and takes the branch below.
                ChangeButtonCallback cb = new ChangeButtonCallback(ChangeButtonStatus);
                // Invoke blocks the calling thread until the UI thread has run the call.
                Invoke(cb, new object[] { enableApply, enableCancel });
                // Returning prevents a second, cross-thread touch of the buttons from the original
                // thread.
                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        private void ClosePopup()
        {
            // Acts only when the sample popup has an owning editor. Otherwise the call does
            // nothing.
            if (popupContainerControlSample.OwnerEdit != null)
            {
                popupContainerControlSample.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Copies the model's font name, size, style and colour into the editors and the caption. A
        /// failure, such as a null style string or an unknown font, is logged and leaves the
        /// remaining editors unchanged.
        /// </summary>
        private void UpdateFont()
        {
            try
            {
                // Example: name "Arial", size 12 and style text "Bold, Italic" give an Arial
                // 12-point font with Bold | Italic. The style text is parsed by GetFontStyle.
                OSDFont = new Font(PresentationModel.SelectedOSDSetting.OSDFontNameOption,
                    PresentationModel.SelectedOSDSetting.OSDFontSizeOption,
                    GetFontStyle(PresentationModel.SelectedOSDSetting.OSDFontStyleOption));

                // The list items are font family names, so this selects the entry matching the
                // model's font.
                ilbFont.SelectedValue = OSDFont.Name;

                // Font.Size is a float and the cast drops any fraction, so a 10.5-point font shows
                // as 10.
                seSize.Value = (int)OSDFont.Size;

                // Clears every box first, then checks the styles the font has.
                clbStyle.UnCheckAll();
                SetFontStyle(OSDFont);

                // An empty stored colour shows as white.
                if (string.IsNullOrEmpty(PresentationModel.SelectedOSDSetting.OSDFontColorOption))
                {
                    ceOSDColor.Color = Color.White;
                }
                else
                {
                    // The stored value is read as a colour name. It is the same text that
                    // popupContainerFont_QueryResultValue takes from ceOSDColor.Text.
                    ceOSDColor.Color = Color.FromName(PresentationModel.SelectedOSDSetting.OSDFontColorOption); ;
                }

                // Must run after OSDFont and ceOSDColor are set, because CurrentFontCaption reads
                // both.
                popupContainerFont.EditValue = CurrentFontCaption;
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so LoadData goes on and closes its
                // waiting form as usual.
                LogWriter.WriteLogEntry(exp);
            }
        }
        /// <summary>
        /// Item positions are fixed: 0 Bold, 1 Italic, 2 Strikeout, 3 Underline. SetFontStyle uses
        /// the same order, and the style list must keep it.
        /// </summary>
        private FontStyle GetFontStyleByValues(CheckedListBoxControl clb)
        {
            // Regular is the zero flag, so with no box checked the result is Regular. Example:
            // boxes 0 and 3 checked give Bold | Underline.
            FontStyle style = FontStyle.Regular;

            if (clb.GetItemChecked(0))
            {
                style |= FontStyle.Bold;
            }
            if (clb.GetItemChecked(1))
            {
                style |= FontStyle.Italic;
            }
            if (clb.GetItemChecked(2))
            {
                style |= FontStyle.Strikeout;
            }
            if (clb.GetItemChecked(3))
            {
                style |= FontStyle.Underline;
            }

            return style;
        }

        /// <summary>
        /// Flags ToString joins set styles with ", ", so Bold|Italic gives "Bold, Italic".
        /// Splitting on ',' leaves a leading space on every token after the first, which
        /// Substring(1) removes.
        /// </summary>
        private void SetFontStyle(Font font)
        {
            // Regular gives the single token "Regular", which matches no box, so nothing gets
            // checked.
            string[] fstype = font.Style.ToString().Split(',');
            if (fstype.Length > 0)
            {
                for (int j = 0; j < fstype.Length; j++)
                {
                    string str = fstype[j];
                    if (j > 0) str = str.Substring(1);

                    // Each matching token checks the box at the index GetFontStyleByValues reads
                    // for that style, then moves on to the next token.
                    if (str == FontStyle.Bold.ToString())
                    {
                        clbStyle.SetItemChecked(0, true);
                        continue;
                    }

                    if (str == FontStyle.Italic.ToString())
                    {
                        clbStyle.SetItemChecked(1, true);
                        continue;
                    }

                    if (str == FontStyle.Strikeout.ToString())
                    {
                        clbStyle.SetItemChecked(2, true);
                        continue;
                    }

                    if (str == FontStyle.Underline.ToString())
                    {
                        clbStyle.SetItemChecked(3, true);
                        continue;
                    }
                }
            }
            else
            {
                if(font.Style == FontStyle.Bold)
                {
                    clbStyle.SetItemChecked(0, true);
                }
                if (font.Style == FontStyle.Italic)
                {
                    clbStyle.SetItemChecked(1, true);
                }
                if (font.Style == FontStyle.Strikeout)
                {
                    clbStyle.SetItemChecked(2, true);
                }
                if (font.Style == FontStyle.Underline)
                {
                    clbStyle.SetItemChecked(3, true);
                }
            }
        }

        /// <summary>
        /// Parses the stored style text, which is written by FontStyle.ToString in
        /// popupContainerFont_QueryResultValue. For example, "Bold, Underline" yields Bold |
        /// Underline. Unknown tokens are ignored, and "Regular" yields Regular.
        /// </summary>
        private FontStyle GetFontStyle(string style)
        {
            // Starts from the zero flag, so tokens that match no style name add nothing to the
            // result.
            FontStyle result = FontStyle.Regular;
            // Example: "Bold, Italic" splits into "Bold" and " Italic". The loop strips the
            // leading space from the second token before comparing.
            string[] fstype = style.Split(',');

            if (fstype.Length > 0)
            {
                for (int j = 0; j < fstype.Length; j++)
                {
                    string str = fstype[j];
                    // Strips the space that follows each comma in the ToString form. Text stored
                    // without that space would lose its first character here.
                    if (j > 0) str = str.Substring(1);

                    // There is no continue here, unlike in SetFontStyle. A token equals at most
                    // one style name, so the result is the same.
                    if (str == FontStyle.Bold.ToString())
                    {
                        result |= FontStyle.Bold;
                    }

                    if (str == FontStyle.Italic.ToString())
                    {
                        result |= FontStyle.Italic;
                    }

                    if (str == FontStyle.Strikeout.ToString())
                    {
                        result |= FontStyle.Strikeout;
                    }

                    if (str == FontStyle.Underline.ToString())
                    {
                        result |= FontStyle.Underline;
                    }
                }
            }
            else
            {
                if (style == FontStyle.Bold.ToString())
                {
                    result |= FontStyle.Bold;
                }

                if (style == FontStyle.Italic.ToString())
                {
                    result |= FontStyle.Italic;
                }

                if (style == FontStyle.Strikeout.ToString())
                {
                    result |= FontStyle.Strikeout;
                }

                if (style == FontStyle.Underline.ToString())
                {
                    result |= FontStyle.Underline;
                }
            }


            return result;
        }

        /// <summary>
        /// Saves changes
        /// </summary>
        private void SaveChanges()
        {
            // Binding reset, the video overlay update and the button reset happen in
            // PresentationModel_SaveChangesFinished, not here.
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancels changes
        /// </summary>
        private void CancelChanges()
        {
            // The matching page-side refresh, including reloading the font editors, runs in
            // PresentationModel_CancelChangesFinished.
            PresentationModel.CancelChanges();   
        }

        /// <summary>
        /// Shows waiting message when loading data from server
        /// </summary>
        private void ShowWaitingMessage()
        {
            // Re-enters itself on the UI thread when called from another thread.
            MethodInvoker mi = null;
            if (InvokeRequired)
            {
                if (mi == null)
                {
                    mi = delegate
                    {
                        ShowWaitingMessage();
                    };
                }

                // Invoke blocks until the UI thread has run the delegate, so the message is
                // showing when this call returns.
                Invoke(mi);
                return;
            }

            labelWaiting.Text = Properties.Resources.OSDFontSearch;

            labelWaiting.Visible = true;

            // Both popups are disabled while the message shows, so no font or overlay edit can
            // start during the wait. HideWaitingMessage enables them again.
            popupContainerFont.Enabled = false;
            popupContainerOSD.Enabled = false;

            //show waiting circle
            loadingCircle.Visible = true;
            loadingCircle.Active = true;
        }

        /// <summary>
        /// Hides waiting message when loading data from server completed
        /// </summary>
        private void HideWaitingMessage()
        {
            MethodInvoker mi = null;
            if (InvokeRequired)
            {
                if (mi == null)
                {
                    mi = delegate
                    {
                        HideWaitingMessage();
                    };
                }

                Invoke(mi);

                return;
            }

            // Reverses each change made by ShowWaitingMessage. Keep the two methods in step when
            // controls are added.
            labelWaiting.Visible = false;
            popupContainerFont.Enabled = true;
            popupContainerOSD.Enabled = true;

            //hide waiting circle
            loadingCircle.Visible = false;
            loadingCircle.Active = false;
        }

        /// <summary>
        /// Marshals to the UI thread, then hides the waiting message.
        /// </summary>
        private void EndSearchFontComplete(ImageList fontImageList, ImageListBoxControl ilb)
        {
            MethodInvoker mi = null;
            if (InvokeRequired)
            {
                if (mi == null)
                {
                    mi = delegate
                    {
                        // Re-enters with the same arguments on the UI thread. On that thread only
                        // the waiting message is hidden; the arguments are passed along only for
                        // the marshalled call.
                        EndSearchFontComplete(fontImageList, ilb);
                    };
                }
                Invoke(mi);
                return;
            }

            HideWaitingMessage();
        }

        /// <summary>
        /// Pushes the current overlay items, colour, default font and culture to the video manager,
        /// so the live video reflects the saved or restored settings.
        /// </summary>
        private void LoadOSDInfo()
        {
            // GetOSDKind reads m_checkDate and the model's live options, so this call comes after
            // the bindings have been committed or reset by the caller.
            PresentationModel.ConfigManager.VideoManager.SetOSDVisible(OSDDisplayKind.Live,
                GetOSDKind, Color.FromName(PresentationModel.SelectedOSDSetting.OSDFontColorOption));

            // The font sent here is the user's default font from the data model, not the font
            // chosen in this page's popup.
            PresentationModel.ConfigManager.VideoManager.SetOSDFont(-1, PresentationModel.DataModel.UserSettings.DefaultFont);

            // Sends the current UI culture, so the overlay text follows the client language.
            PresentationModel.ConfigManager.VideoManager.SetOSDLanguage(GlobalProperties.CurrentCulture);
        }
        
        /// <summary>
        /// Called at the start of Dispose, so model events are detached before any control is
        /// disposed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Runs whatever the disposing flag is. Uninitialize itself checks whether a model
            // exists.
            Uninitialize();
        }
        #endregion

        #region IConfigPage Members

        /// <summary>
        /// Host entry point from IConfigPage. It can be called repeatedly: the model is created
        /// once, and every call reloads data and rebinds.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            // The waiting form is closed after the try/catch, so it closes even when loading fails
            // and the error is only logged.
            Form waitingForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Circle, Properties.Resources.PleaseWaiting,
                Properties.Resources.LoadingStep_LoadDataFromServer);

            try
            {
                // Only the first call builds the model. Later calls reload data into the same
                // model.
                if (PresentationModel == null)
                {
                    // Also builds the font list through InitFont, so the first load is slower than
                    // later ones.
                    Initialize(model);
                }

                // Load Data
                PresentationModel.LoadData();

                // Bind DataSource again
                settingsBindingSource.DataSource = PresentationModel.SelectedOSDSetting;

                // Update font view
                UpdateFont();
            }
            catch (Exception exp)
            {
                // Logged with the Error type and not rethrown, so the caller sees no failure from
                // this method.
                LogWriter.WriteLogEntry(exp, LogType.Error);
            }

            WaitingFormCreater.Close(waitingForm);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Because IDisposable is listed again on this class, a call through an IDisposable
        /// reference runs this method rather than Component.Dispose. The control cleanup is in the
        /// Dispose(bool) override.
        /// </summary>
        void IDisposable.Dispose()
        {

        }
        #endregion

        #region Events
        /// <summary>
        /// Triggers when presentation model's message was raised
        /// </summary>
        /// <param name="sender">The object raise this event</param>
        /// <param name="e">Event argument</param>
        void PresentationModel_MessageRaised(object sender, Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Trigger when model's selected object changed
        /// </summary>
        /// <param name="selObj"></param>
        void PresentationModel_SelectedObjectChanged(object selObj)
        {
            // The device-code check box and its two radio buttons appear only when the capability
            // reports device-code support.
            m_checkDeviceCode.Visible = rdoDeviceCode.Visible =
                rdoCameraCode.Visible = PresentationModel.Capability.IsSupportDeviceCode;
            
            // Values other than the two listed leave both radio buttons as they were.
            switch ((VisibleDeviceCodeType)PresentationModel.SelectedOSDSetting.DeviceCodeType)
            {
                // Checking the radio fires rdoDeviceCode_CheckedChanged, which writes the same
                // DeviceCodeType back to the model. Only the live-video radios are set here; the
                // search radios are left as they were.
                case VisibleDeviceCodeType.DeviceCode:
                    rdoDeviceCode.Checked = true;
                    break;
                // Same round trip through rdoCameraCode_CheckedChanged. The ChangeButtonStatus
                // call that follows resets the buttons after any change this write may cause.
                case VisibleDeviceCodeType.CameraCode:
                    rdoCameraCode.Checked = true;
                    break;
            }

            // A newly selected object has no pending edits, so Save and Cancel start disabled.
            ChangeButtonStatus(false, false);
        }
        /// <summary>
        /// Triggers when save changes completed
        /// </summary>
        /// <param name="sender">The object raise this event</param>
        /// <param name="e">Event argument</param>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Save completion can be reported off the UI thread. The handler re-invokes itself on
            // the UI thread before it touches the binding source.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished),
                    new object[] { sender, e });
                return;
            }

            // Commits pending binding edits and refreshes the controls from the saved object
            // before the video overlay is updated.
            settingsBindingSource.EndEdit();
            // The false argument tells the binding source that only values changed, not the
            // property schema, so bound controls re-read their values.
            settingsBindingSource.ResetBindings(false);

            // Runs after the binding refresh so the overlay is built from the values just saved.
            LoadOSDInfo();
            // Saved state has no pending edits, so both buttons turn off.
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Triggers when cancel changes completed
        /// </summary>
        /// <param name="sender">The object raise this event</param>
        /// <param name="e">Event argument</param>
        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // Same marshalling as the save handler: binding and control work must happen on the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished),
                    new object[] { sender, e });
                return;
            }

            // Discards binding edits and reloads the font editors, because the font popup is not
            // data bound.
            settingsBindingSource.CancelEdit();
            settingsBindingSource.ResetBindings(false);
            UpdateFont();

            // Restores the video overlay to the reverted settings, so any preview of unsaved
            // options is undone.
            LoadOSDInfo();
            // Skips the button update while the page is being torn down.
            if (Disposing) return;

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Triggers when presentation model's property has changed
        /// </summary>
        /// <param name="sender">The object raise this event</param>
        /// <param name="e">Event argument</param>
        void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any model property change counts as an unsaved edit and enables both Save and
            // Cancel.
            ChangeButtonStatus(true, true);
        }

        #region ilbFont

        private void ilbFont_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a font is a shortcut for choosing it and closing the popup.
            ClosePopup();
        }

        /// <summary>
        /// Validate commits the value being edited in the popup before it closes, so
        /// QueryResultValue sees the current size and style.
        /// </summary>
        private void ilbFont_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. Other keys keep their normal list behaviour.
            if (e.KeyCode == Keys.Enter)
            {
                popupContainerControlSample.FindForm().Validate();
                ClosePopup();
            }
        }

        /// <summary>
        /// Enter in the style list behaves the same as Enter in the font list.
        /// </summary>
        private void clbStyle_KeyDown(object sender, KeyEventArgs e)
        {
            // Shares the Enter handling, so confirming from the style list also validates and
            // closes the popup.
            ilbFont_KeyDown(sender, e);
        }

        #endregion
        #region popupContainerFont

        /// <summary>
        /// Builds the chosen font from the popup editors, clamps the size to the spin edit's range
        /// (6 to 50), and writes name, size, style and colour back to the model.
        /// </summary>
        private void popupContainerFont_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // A size of 0 means no usable value, so the popup result and the model are left
            // unchanged.
            if (seSize.Value == 0) return;

            // Example: a value of 60 becomes 50 and a value of 3 becomes 6 before the font is
            // built.
            if (seSize.Value > seSize.Properties.MaxValue)
            {
                seSize.Value = seSize.Properties.MaxValue;
            }
            else if (seSize.Value < seSize.Properties.MinValue)
            {
                seSize.Value = seSize.Properties.MinValue;
            }

            // Needs a selected font. With no selection, SelectedValue is null and this line
            // throws.
            OSDFont = new Font(ilbFont.SelectedValue.ToString(), Convert.ToSingle(seSize.Value), GetFontStyleByValues(clbStyle));

            // Trimmed colour editor text is stored as the colour name that UpdateFont and
            // LoadOSDInfo read back with Color.FromName.
            PresentationModel.SelectedOSDSetting.OSDFontColorOption = ceOSDColor.Text.Trim();
            // Set after OSDFont and the colour are updated, so the caption reads e.g. "Tahoma, 12,
            // Bold, White".
            e.Value = CurrentFontCaption;

            // The name comes from the selected list item, which is a family name added by
            // SetFontImage.
            PresentationModel.SelectedOSDSetting.OSDFontNameOption = ilbFont.SelectedValue.ToString();
            // Convert.ToInt32 on a decimal rounds half to even, so 12.5 is stored as 12.
            PresentationModel.SelectedOSDSetting.OSDFontSizeOption = Convert.ToInt32(seSize.Value);
            // Stored as FontStyle.ToString text, for example "Bold, Italic". GetFontStyle parses
            // that form back into flags in UpdateFont.
            PresentationModel.SelectedOSDSetting.OSDFontStyleOption = GetFontStyleByValues(clbStyle).ToString();
        }
        #endregion
        #region PageOSDSetting
        /// <summary>
        /// Runs when focus leaves the page. Setting e.Cancel keeps the user on the page.
        /// </summary>
        private void PageOSDSetting_Validating(object sender, CancelEventArgs e)
        {
            //if none changes occured, no need later process
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                // Leaves e.Cancel false, so focus moves on without a prompt.
                return;
            }

            // When a new item is being added, no prompt is shown and the result stays No, so the
            // changes are cancelled.
            CustomDialogResult result = CustomDialogResult.No;

            //ask user only if modification is not adding
            if (!PresentationModel.IsAddingNew)
            {
                // The three answers map to save, discard, and stay on the page in the switch
                // below.
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt,
                    Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                //yes, auto save and validate
                case CustomDialogResult.Yes:

                    // A save that fails its checks blocks leaving the page instead of discarding
                    // the edits.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The save is started here. The page refresh follows in
                    // PresentationModel_SaveChangesFinished.
                    SaveChanges();

                    break;
                //no, cancel changes and no validate
                case CustomDialogResult.No:
                    // Discards the edits. The editors are reloaded in
                    // PresentationModel_CancelChangesFinished.
                    CancelChanges();
                    break;
                //cancel, apply config changes first
                case CustomDialogResult.Cancel:
                    // Keeps focus on the page so the user can keep editing or use the Apply and
                    // Cancel buttons.
                    e.Cancel = true;
                    break;
            }
        }
        #endregion
        #region Toolbar

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Each button starts the same model call as the matching answer in the Validating
            // prompt.
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // A failed check leaves the edits in place and the buttons unchanged.
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    // Runs only after IsSaveOK passes. The buttons are disabled later by
                    // PresentationModel_SaveChangesFinished.
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    // Cancel has no pre-check: the changes are always discarded.
                    CancelChanges();
                    break;
            }
        }

        #endregion
        #region Device Code

        private void m_checkDeviceCode_CheckedChanged(object sender, EventArgs e)
        {
            // The two code radios can be used only while the device-code check box is on.
            rdoDeviceCode.Enabled = rdoCameraCode.Enabled = m_checkDeviceCode.Checked;
        }

        /// <summary>
        /// Fires for both the old and the new radio button. Only the one becoming checked writes
        /// the value.
        /// </summary>
        private void rdoDeviceCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDeviceCode.Checked) return;
            // Cast to short, the type that SelectedObjectChanged casts back to
            // VisibleDeviceCodeType when it selects a radio.
            PresentationModel.SelectedOSDSetting.DeviceCodeType = (short)VisibleDeviceCodeType.DeviceCode;
        }
        private void rdoCameraCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCameraCode.Checked) return;
            PresentationModel.SelectedOSDSetting.DeviceCodeType = (short)VisibleDeviceCodeType.CameraCode;
        }
        #endregion
        #region Search Device Code
        private void m_checkSearchDeviceCode_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the live-video rule for the search popup: its radios work only while its
            // device-code box is checked.
            rdoSearchDeviceCode.Enabled = rdoSearchCameraCode.Enabled = m_checkSearchDeviceCode.Checked;
        }

        /// <summary>
        /// The search radios write the same DeviceCodeType property as the live-video radios.
        /// </summary>
        private void rdoSearchDeviceCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoSearchDeviceCode.Checked) return;
            PresentationModel.SelectedOSDSetting.DeviceCodeType = (short)VisibleDeviceCodeType.DeviceCode;
        }
        private void rdoSearchCameraCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoSearchCameraCode.Checked) return;
            PresentationModel.SelectedOSDSetting.DeviceCodeType = (short)VisibleDeviceCodeType.CameraCode;
        }
        #endregion

        #region SpinEdit
        /// <summary>
        /// Rejects typed or spun values outside MinValue..MaxValue (6..50) before they are applied.
        /// </summary>
        private void seSize_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The new value is converted to int before the range check, so a decimal such as 50.4
            // rounds to 50 and is accepted.
            int sizeValue = Convert.ToInt32(e.NewValue);

            if (sizeValue > seSize.Properties.MaxValue || sizeValue < seSize.Properties.MinValue)
            {
                // Cancelling keeps the previous value in the editor. Example: typing 51 or 5
                // leaves the old size in place.
                e.Cancel = true;
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds the components created with it, such as the binding source and the loading circle.
        /// Dispose(bool) disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        /// <summary>
        /// Bound at design time to the OSDSetting type. LoadData replaces its DataSource with the
        /// model's selected setting, and the check boxes write through it on every property change.
        /// </summary>
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlSample;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Its items are font family names with preview images, filled once by SetFontImage.
        /// UpdateFont selects an item and QueryResultValue reads the selection.
        /// </summary>
        private DevExpress.XtraEditors.ImageListBoxControl ilbFont;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        /// <summary>
        /// Limited to 6 through 50 by its MinValue and MaxValue. seSize_EditValueChanging and
        /// QueryResultValue both rely on that range.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seSize;
        private DevExpress.XtraEditors.LabelControl label1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel m_panelFont;
        /// <summary>
        /// Shows the CurrentFontCaption text. Its popup does not close on lost focus or on an
        /// outside click, so the popup is closed by double-click, Enter, or the editor's own
        /// button.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerFont;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel m_panelOSDTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlOSD;
        private DevExpress.XtraEditors.CheckEdit m_checkCameraName;
        private DevExpress.XtraEditors.CheckEdit m_checkRecordingMode;
        private DevExpress.XtraEditors.CheckEdit m_checkFPS;
        private DevExpress.XtraEditors.CheckEdit m_checkResolution;
        private DevExpress.XtraEditors.CheckEdit m_checkBPS;
        /// <summary>
        /// Bound to the date option like the other boxes, and also read directly by GetOSDKind.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit m_checkDate;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerOSD;
        private System.Windows.Forms.Label labelWaiting;
        private DevExpress.XtraEditors.CheckEdit m_checkDeviceCode;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit rdoDeviceCode;
        private DevExpress.XtraEditors.CheckEdit rdoCameraCode;
        /// <summary>
        /// Its Text feeds both the caption and the stored colour name.
        /// </summary>
        private DevExpress.XtraEditors.ColorEdit ceOSDColor;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds four style items loaded from resources. Their order must stay Bold, Italic,
        /// Strikeout, Underline to match the fixed indexes in the style methods.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl clbStyle;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlSearchOSD;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel5;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchDeviceCode;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchCameraName;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchDate;
        private DevExpress.XtraEditors.CheckEdit rdoSearchDeviceCode;
        private DevExpress.XtraEditors.CheckEdit rdoSearchCameraCode;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel6;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchRecordingMode;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchFPS;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchBPS;
        private DevExpress.XtraEditors.CheckEdit m_checkSearchResolution;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerSearchOSD;
        /// <summary>
        /// Shown and hidden together with labelWaiting by the waiting-message methods.
        /// </summary>
        private Teldalia.Client.Shared.Controls.LoadingCircle loadingCircle;
        private ConfigPagePanel configPagePanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches model events before the designer components are disposed.
            BeforeDisposeComponents(disposing);
            // Runs after BeforeDisposeComponents, so model events are already detached when the
            // components go away.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposes the base control and its child controls last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageOSDSetting));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ilbFont = new DevExpress.XtraEditors.ImageListBoxControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.clbStyle = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label4 = new System.Windows.Forms.Label();
            this.ceOSDColor = new DevExpress.XtraEditors.ColorEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.seSize = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.labelWaiting = new System.Windows.Forms.Label();
            this.popupContainerControlOSD = new DevExpress.XtraEditors.PopupContainerControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_checkDeviceCode = new DevExpress.XtraEditors.CheckEdit();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_checkCameraName = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkDate = new DevExpress.XtraEditors.CheckEdit();
            this.rdoDeviceCode = new DevExpress.XtraEditors.CheckEdit();
            this.rdoCameraCode = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_checkRecordingMode = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkFPS = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkBPS = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkResolution = new DevExpress.XtraEditors.CheckEdit();
            this.popupContainerControlSample = new DevExpress.XtraEditors.PopupContainerControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.popupContainerOSD = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerSearchOSD = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlSearchOSD = new DevExpress.XtraEditors.PopupContainerControl();
            this.teldaliaTableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaTableLayoutPanel5 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_checkSearchDeviceCode = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkSearchCameraName = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkSearchDate = new DevExpress.XtraEditors.CheckEdit();
            this.rdoSearchDeviceCode = new DevExpress.XtraEditors.CheckEdit();
            this.rdoSearchCameraCode = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaTableLayoutPanel6 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_checkSearchRecordingMode = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkSearchFPS = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkSearchBPS = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkSearchResolution = new DevExpress.XtraEditors.CheckEdit();
            this.m_panelFont = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.popupContainerFont = new DevExpress.XtraEditors.PopupContainerEdit();
            this.m_panelOSDTime = new System.Windows.Forms.Panel();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.loadingCircle = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
            this.configPagePanel1 = new ConfigPagePanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilbFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSDColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlOSD)).BeginInit();
            this.popupContainerControlOSD.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkDeviceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkCameraName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDeviceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCameraCode.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkRecordingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkFPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkBPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSample)).BeginInit();
            this.popupContainerControlSample.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerOSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerSearchOSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSearchOSD)).BeginInit();
            this.popupContainerControlSearchOSD.SuspendLayout();
            this.teldaliaTableLayoutPanel4.SuspendLayout();
            this.teldaliaTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchDeviceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchCameraName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchDeviceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchCameraCode.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchRecordingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchFPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchBPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchResolution.Properties)).BeginInit();
            this.m_panelFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.ilbFont);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.clbStyle);
            this.splitContainerControl1.Panel2.Controls.Add(this.label4);
            this.splitContainerControl1.Panel2.Controls.Add(this.ceOSDColor);
            this.splitContainerControl1.Panel2.Controls.Add(this.label3);
            this.splitContainerControl1.Panel2.Controls.Add(this.seSize);
            this.splitContainerControl1.Panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 107;
            // 
            // ilbFont
            // 
            resources.ApplyResources(this.ilbFont, "ilbFont");
            this.ilbFont.ItemHeight = 16;
            this.ilbFont.Name = "ilbFont";
            this.ilbFont.DoubleClick += new System.EventHandler(this.ilbFont_DoubleClick);
            this.ilbFont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ilbFont_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // clbStyle
            // 
            resources.ApplyResources(this.clbStyle, "clbStyle");
            this.clbStyle.ItemHeight = 16;
            this.clbStyle.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("clbStyle.Items")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("clbStyle.Items1")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("clbStyle.Items2")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("clbStyle.Items3"))});
            this.clbStyle.Name = "clbStyle";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ceOSDColor
            // 
            resources.ApplyResources(this.ceOSDColor, "ceOSDColor");
            this.ceOSDColor.Name = "ceOSDColor";
            this.ceOSDColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ceOSDColor.Properties.Buttons"))))});
            this.ceOSDColor.Properties.ShowColorDialog = false;
            this.ceOSDColor.Properties.ShowCustomColors = false;
            this.ceOSDColor.Properties.ShowSystemColors = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // seSize
            // 
            resources.ApplyResources(this.seSize, "seSize");
            this.seSize.Name = "seSize";
            this.seSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSize.Properties.Mask.EditMask = resources.GetString("seSize.Properties.Mask.EditMask");
            this.seSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSize.Properties.Mask.ShowPlaceHolders")));
            this.seSize.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.seSize.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.seSize.Properties.ValidateOnEnterKey = true;
            this.seSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seSize_EditValueChanging);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelWaiting
            // 
            resources.ApplyResources(this.labelWaiting, "labelWaiting");
            this.labelWaiting.ForeColor = System.Drawing.Color.Red;
            this.labelWaiting.Name = "labelWaiting";
            // 
            // popupContainerControlOSD
            // 
            this.popupContainerControlOSD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.popupContainerControlOSD.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this.popupContainerControlOSD, "popupContainerControlOSD");
            this.popupContainerControlOSD.Name = "popupContainerControlOSD";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel2, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel3, 1, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.m_checkDeviceCode, 0, 1);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.m_checkCameraName, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.m_checkDate, 0, 4);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.rdoDeviceCode, 0, 2);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.rdoCameraCode, 0, 3);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // m_checkDeviceCode
            // 
            this.m_checkDeviceCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowDeviceCodeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkDeviceCode, "m_checkDeviceCode");
            this.m_checkDeviceCode.Name = "m_checkDeviceCode";
            this.m_checkDeviceCode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkDeviceCode.Properties.Appearance.Font")));
            this.m_checkDeviceCode.Properties.Appearance.Options.UseFont = true;
            this.m_checkDeviceCode.Properties.Caption = resources.GetString("m_checkDeviceCode.Properties.Caption");
            this.m_checkDeviceCode.CheckedChanged += new System.EventHandler(this.m_checkDeviceCode_CheckedChanged);
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(Teldalia.Client.Shared.HelperClass.Entities.OSDSetting);
            // 
            // m_checkCameraName
            // 
            this.m_checkCameraName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowCameraNameOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkCameraName, "m_checkCameraName");
            this.m_checkCameraName.Name = "m_checkCameraName";
            this.m_checkCameraName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkCameraName.Properties.Appearance.Font")));
            this.m_checkCameraName.Properties.Appearance.Options.UseFont = true;
            this.m_checkCameraName.Properties.Caption = resources.GetString("m_checkCameraName.Properties.Caption");
            // 
            // m_checkDate
            // 
            this.m_checkDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowDateTimeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkDate, "m_checkDate");
            this.m_checkDate.Name = "m_checkDate";
            this.m_checkDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkDate.Properties.Appearance.Font")));
            this.m_checkDate.Properties.Appearance.Options.UseFont = true;
            this.m_checkDate.Properties.Caption = resources.GetString("m_checkDate.Properties.Caption");
            // 
            // rdoDeviceCode
            // 
            resources.ApplyResources(this.rdoDeviceCode, "rdoDeviceCode");
            this.rdoDeviceCode.Name = "rdoDeviceCode";
            this.rdoDeviceCode.Properties.Caption = resources.GetString("rdoDeviceCode.Properties.Caption");
            this.rdoDeviceCode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoDeviceCode.Properties.RadioGroupIndex = 0;
            this.rdoDeviceCode.CheckedChanged += new System.EventHandler(this.rdoDeviceCode_CheckedChanged);
            // 
            // rdoCameraCode
            // 
            resources.ApplyResources(this.rdoCameraCode, "rdoCameraCode");
            this.rdoCameraCode.Name = "rdoCameraCode";
            this.rdoCameraCode.Properties.Caption = resources.GetString("rdoCameraCode.Properties.Caption");
            this.rdoCameraCode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoCameraCode.Properties.RadioGroupIndex = 0;
            this.rdoCameraCode.TabStop = false;
            this.rdoCameraCode.CheckedChanged += new System.EventHandler(this.rdoCameraCode_CheckedChanged);
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.m_checkRecordingMode, 0, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.m_checkFPS, 0, 3);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.m_checkBPS, 0, 2);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.m_checkResolution, 0, 1);
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // m_checkRecordingMode
            // 
            this.m_checkRecordingMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowRecordingModeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkRecordingMode, "m_checkRecordingMode");
            this.m_checkRecordingMode.Name = "m_checkRecordingMode";
            this.m_checkRecordingMode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkRecordingMode.Properties.Appearance.Font")));
            this.m_checkRecordingMode.Properties.Appearance.Options.UseFont = true;
            this.m_checkRecordingMode.Properties.Caption = resources.GetString("m_checkRecordingMode.Properties.Caption");
            // 
            // m_checkFPS
            // 
            this.m_checkFPS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowFPSOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkFPS, "m_checkFPS");
            this.m_checkFPS.Name = "m_checkFPS";
            this.m_checkFPS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkFPS.Properties.Appearance.Font")));
            this.m_checkFPS.Properties.Appearance.Options.UseFont = true;
            this.m_checkFPS.Properties.Caption = resources.GetString("m_checkFPS.Properties.Caption");
            // 
            // m_checkBPS
            // 
            this.m_checkBPS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowBPSOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkBPS, "m_checkBPS");
            this.m_checkBPS.Name = "m_checkBPS";
            this.m_checkBPS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkBPS.Properties.Appearance.Font")));
            this.m_checkBPS.Properties.Appearance.Options.UseFont = true;
            this.m_checkBPS.Properties.Caption = resources.GetString("m_checkBPS.Properties.Caption");
            // 
            // m_checkResolution
            // 
            this.m_checkResolution.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowResolutionOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkResolution, "m_checkResolution");
            this.m_checkResolution.Name = "m_checkResolution";
            this.m_checkResolution.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkResolution.Properties.Appearance.Font")));
            this.m_checkResolution.Properties.Appearance.Options.UseFont = true;
            this.m_checkResolution.Properties.Caption = resources.GetString("m_checkResolution.Properties.Caption");
            // 
            // popupContainerControlSample
            // 
            this.popupContainerControlSample.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.popupContainerControlSample, "popupContainerControlSample");
            this.popupContainerControlSample.Name = "popupContainerControlSample";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_panelFont, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_panelOSDTime, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.popupContainerOSD);
            this.panel1.Controls.Add(this.popupContainerSearchOSD);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // popupContainerOSD
            // 
            resources.ApplyResources(this.popupContainerOSD, "popupContainerOSD");
            this.popupContainerOSD.Name = "popupContainerOSD";
            this.popupContainerOSD.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerOSD.Properties.Appearance.Font")));
            this.popupContainerOSD.Properties.Appearance.Options.UseFont = true;
            this.popupContainerOSD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerOSD.Properties.Buttons"))))});
            this.popupContainerOSD.Properties.PopupControl = this.popupContainerControlOSD;
            this.popupContainerOSD.Properties.ValidateOnEnterKey = true;
            // 
            // popupContainerSearchOSD
            // 
            resources.ApplyResources(this.popupContainerSearchOSD, "popupContainerSearchOSD");
            this.popupContainerSearchOSD.Name = "popupContainerSearchOSD";
            this.popupContainerSearchOSD.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerSearchOSD.Properties.Appearance.Font")));
            this.popupContainerSearchOSD.Properties.Appearance.Options.UseFont = true;
            this.popupContainerSearchOSD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerSearchOSD.Properties.Buttons"))))});
            this.popupContainerSearchOSD.Properties.PopupControl = this.popupContainerControlSearchOSD;
            this.popupContainerSearchOSD.Properties.ValidateOnEnterKey = true;
            // 
            // popupContainerControlSearchOSD
            // 
            this.popupContainerControlSearchOSD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.popupContainerControlSearchOSD.Controls.Add(this.teldaliaTableLayoutPanel4);
            resources.ApplyResources(this.popupContainerControlSearchOSD, "popupContainerControlSearchOSD");
            this.popupContainerControlSearchOSD.Name = "popupContainerControlSearchOSD";
            // 
            // teldaliaTableLayoutPanel4
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
            this.teldaliaTableLayoutPanel4.Controls.Add(this.teldaliaTableLayoutPanel5, 0, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.teldaliaTableLayoutPanel6, 1, 0);
            this.teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
            // 
            // teldaliaTableLayoutPanel5
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel5, "teldaliaTableLayoutPanel5");
            this.teldaliaTableLayoutPanel5.Controls.Add(this.m_checkSearchDeviceCode, 0, 1);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.m_checkSearchCameraName, 0, 0);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.m_checkSearchDate, 0, 4);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.rdoSearchDeviceCode, 0, 2);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.rdoSearchCameraCode, 0, 3);
            this.teldaliaTableLayoutPanel5.Name = "teldaliaTableLayoutPanel5";
            // 
            // m_checkSearchDeviceCode
            // 
            this.m_checkSearchDeviceCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchDeviceCodeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchDeviceCode, "m_checkSearchDeviceCode");
            this.m_checkSearchDeviceCode.Name = "m_checkSearchDeviceCode";
            this.m_checkSearchDeviceCode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchDeviceCode.Properties.Appearance.Font")));
            this.m_checkSearchDeviceCode.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchDeviceCode.Properties.Caption = resources.GetString("m_checkSearchDeviceCode.Properties.Caption");
            this.m_checkSearchDeviceCode.CheckedChanged += new System.EventHandler(this.m_checkSearchDeviceCode_CheckedChanged);
            // 
            // m_checkSearchCameraName
            // 
            this.m_checkSearchCameraName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchCameraNameOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchCameraName, "m_checkSearchCameraName");
            this.m_checkSearchCameraName.Name = "m_checkSearchCameraName";
            this.m_checkSearchCameraName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchCameraName.Properties.Appearance.Font")));
            this.m_checkSearchCameraName.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchCameraName.Properties.Caption = resources.GetString("m_checkSearchCameraName.Properties.Caption");
            // 
            // m_checkSearchDate
            // 
            this.m_checkSearchDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchDateTimeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchDate, "m_checkSearchDate");
            this.m_checkSearchDate.Name = "m_checkSearchDate";
            this.m_checkSearchDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchDate.Properties.Appearance.Font")));
            this.m_checkSearchDate.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchDate.Properties.Caption = resources.GetString("m_checkSearchDate.Properties.Caption");
            // 
            // rdoSearchDeviceCode
            // 
            resources.ApplyResources(this.rdoSearchDeviceCode, "rdoSearchDeviceCode");
            this.rdoSearchDeviceCode.Name = "rdoSearchDeviceCode";
            this.rdoSearchDeviceCode.Properties.Caption = resources.GetString("rdoSearchDeviceCode.Properties.Caption");
            this.rdoSearchDeviceCode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoSearchDeviceCode.Properties.RadioGroupIndex = 0;
            this.rdoSearchDeviceCode.CheckedChanged += new System.EventHandler(this.rdoSearchDeviceCode_CheckedChanged);
            // 
            // rdoSearchCameraCode
            // 
            resources.ApplyResources(this.rdoSearchCameraCode, "rdoSearchCameraCode");
            this.rdoSearchCameraCode.Name = "rdoSearchCameraCode";
            this.rdoSearchCameraCode.Properties.Caption = resources.GetString("rdoSearchCameraCode.Properties.Caption");
            this.rdoSearchCameraCode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoSearchCameraCode.Properties.RadioGroupIndex = 0;
            this.rdoSearchCameraCode.TabStop = false;
            this.rdoSearchCameraCode.CheckedChanged += new System.EventHandler(this.rdoSearchCameraCode_CheckedChanged);
            // 
            // teldaliaTableLayoutPanel6
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel6, "teldaliaTableLayoutPanel6");
            this.teldaliaTableLayoutPanel6.Controls.Add(this.m_checkSearchRecordingMode, 0, 0);
            this.teldaliaTableLayoutPanel6.Controls.Add(this.m_checkSearchFPS, 0, 3);
            this.teldaliaTableLayoutPanel6.Controls.Add(this.m_checkSearchBPS, 0, 2);
            this.teldaliaTableLayoutPanel6.Controls.Add(this.m_checkSearchResolution, 0, 1);
            this.teldaliaTableLayoutPanel6.Name = "teldaliaTableLayoutPanel6";
            // 
            // m_checkSearchRecordingMode
            // 
            this.m_checkSearchRecordingMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchRecordingModeOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchRecordingMode, "m_checkSearchRecordingMode");
            this.m_checkSearchRecordingMode.Name = "m_checkSearchRecordingMode";
            this.m_checkSearchRecordingMode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchRecordingMode.Properties.Appearance.Font")));
            this.m_checkSearchRecordingMode.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchRecordingMode.Properties.Caption = resources.GetString("m_checkSearchRecordingMode.Properties.Caption");
            // 
            // m_checkSearchFPS
            // 
            this.m_checkSearchFPS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchFPSOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchFPS, "m_checkSearchFPS");
            this.m_checkSearchFPS.Name = "m_checkSearchFPS";
            this.m_checkSearchFPS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchFPS.Properties.Appearance.Font")));
            this.m_checkSearchFPS.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchFPS.Properties.Caption = resources.GetString("m_checkSearchFPS.Properties.Caption");
            // 
            // m_checkSearchBPS
            // 
            this.m_checkSearchBPS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchBPSOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchBPS, "m_checkSearchBPS");
            this.m_checkSearchBPS.Name = "m_checkSearchBPS";
            this.m_checkSearchBPS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchBPS.Properties.Appearance.Font")));
            this.m_checkSearchBPS.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchBPS.Properties.Caption = resources.GetString("m_checkSearchBPS.Properties.Caption");
            // 
            // m_checkSearchResolution
            // 
            this.m_checkSearchResolution.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ShowSearchResolutionOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.m_checkSearchResolution, "m_checkSearchResolution");
            this.m_checkSearchResolution.Name = "m_checkSearchResolution";
            this.m_checkSearchResolution.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkSearchResolution.Properties.Appearance.Font")));
            this.m_checkSearchResolution.Properties.Appearance.Options.UseFont = true;
            this.m_checkSearchResolution.Properties.Caption = resources.GetString("m_checkSearchResolution.Properties.Caption");
            // 
            // m_panelFont
            // 
            this.m_panelFont.Controls.Add(this.label13);
            this.m_panelFont.Controls.Add(this.popupContainerFont);
            resources.ApplyResources(this.m_panelFont, "m_panelFont");
            this.m_panelFont.Name = "m_panelFont";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // popupContainerFont
            // 
            resources.ApplyResources(this.popupContainerFont, "popupContainerFont");
            this.popupContainerFont.Name = "popupContainerFont";
            this.popupContainerFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerFont.Properties.Appearance.Font")));
            this.popupContainerFont.Properties.Appearance.Options.UseFont = true;
            this.popupContainerFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerFont.Properties.Buttons"))))});
            this.popupContainerFont.Properties.CloseOnLostFocus = false;
            this.popupContainerFont.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerFont.Properties.PopupControl = this.popupContainerControlSample;
            this.popupContainerFont.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerFont_QueryResultValue);
            // 
            // m_panelOSDTime
            // 
            resources.ApplyResources(this.m_panelOSDTime, "m_panelOSDTime");
            this.m_panelOSDTime.Name = "m_panelOSDTime";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.InnerCircleRadius = 6;
            resources.ApplyResources(this.loadingCircle, "loadingCircle");
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 9;
            this.loadingCircle.OuterCircleRadius = 7;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.StylePreset = Teldalia.Client.Shared.Controls.LoadingCircle.StylePresets.Firefox;
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.loadingCircle);
            this.configPagePanel1.Controls.Add(this.groupControl1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.Controls.Add(this.popupContainerControlSearchOSD);
            this.configPagePanel1.Controls.Add(this.popupContainerControlSample);
            this.configPagePanel1.Controls.Add(this.popupContainerControlOSD);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(1024, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            // 
            // PageOSDSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.Controls.Add(this.labelWaiting);
            this.MinimumSize = new System.Drawing.Size(753, 686);
            this.Name = "PageOSDSetting";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageOSDSetting_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilbFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSDColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlOSD)).EndInit();
            this.popupContainerControlOSD.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_checkDeviceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkCameraName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDeviceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCameraCode.Properties)).EndInit();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_checkRecordingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkFPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkBPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSample)).EndInit();
            this.popupContainerControlSample.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerOSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerSearchOSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSearchOSD)).EndInit();
            this.popupContainerControlSearchOSD.ResumeLayout(false);
            this.teldaliaTableLayoutPanel4.ResumeLayout(false);
            this.teldaliaTableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchDeviceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchCameraName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchDeviceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchCameraCode.Properties)).EndInit();
            this.teldaliaTableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchRecordingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchFPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchBPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSearchResolution.Properties)).EndInit();
            this.m_panelFont.ResumeLayout(false);
            this.m_panelFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
