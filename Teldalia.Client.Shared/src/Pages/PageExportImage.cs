/*
 * Shows a captured image and collects the settings for exporting it: target path, image format,
 * watermark flag and key, JPEG quality, and whether to open the folder afterwards. Both
 * constructors route through Initialize, which builds the controls, records the detail panel's
 * height and fills in a default path under My Pictures. Picking a file in the save dialog sets the
 * format from the chosen filter, and the private format-changed event then shows or hides the
 * detail panel and quality slider. On OK the inputs are validated and, inside an IPopupForm,
 * packed into an ExportImageOption for the popup before the page disposes itself, releasing any
 * bitmap and stream it owns.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Properties;

#endregion

namespace Teldalia.Client.Shared.Pages
{
    public class PageExportImage : XtraUserControl
    {
        /// <summary>
        /// Overwritten by Initialize with the capture time, so the default file name reflects when
        /// the image was captured, not when the page was created.
        /// </summary>
        private DateTime exportImageTime = DateTime.Now;
        /// <summary>
        /// Starts as Jpeg to match the .jpg extension that Initialize writes into the path box.
        /// After that it changes only through the SelectedImageFormat setter.
        /// </summary>
        private ImageFormat selectedImageFormat = ImageFormat.Jpeg;

        /// <summary>
        /// Values start at 1 so they match SaveFileDialog.FilterIndex, which is 1-based. The filter
        /// string is built in this numeric order, so reordering or renumbering breaks the cast back
        /// to a format. CountOfMax must stay last; it bounds the loop.
        /// </summary>
        private enum SaveDialogFilters
        {
            Jpeg = 1,
            Bitmap = 2,
            Png = 3,
            Gif = 4,
            CountOfMax = 5
        }

        /// <summary>
        /// Height of panDetail as laid out by the designer, read once in Initialize.
        /// ShowDetailInformation adds or removes exactly this amount, so it must not be re-read
        /// while the panel is hidden.
        /// </summary>
        private int panDetailHeight;

        //우측(아래) 상세정보 표시 패널의 높이
        private MemoryStream capturedMemStream = null;
        /// <summary>
        /// Set only by the byte-array constructor. With the Image constructor both this and
        /// capturedMemStream stay null, so the caller's image is never disposed here.
        /// </summary>
        private Bitmap capturedBitmap = null;

        //메모리상의 캡처된 파일 스트림(캡처된 이미지 파잀 Pic Control에 등록하기 위해 사용)
        private event EventHandler SelectedImageFormatChanged;
        /// <summary>
        /// Fired by IsSaveOK, always with a non-empty list. This page's handler shows only the
        /// first entry.
        /// </summary>
        private event ValidationErrorHandler ValidationErrorOccured;
        
        private IContainer components;

        private LabelControl labelControl1;
        private ButtonEdit butEditFilePath;
        private CheckEdit chkWatermark;
        private LabelControl labelControl2;
        private LabelControl lblWatermarkKey;
        private TextEdit txtWatermarkKey;
        private TeldaliaTrackBar trkQuality;
        private LabelControl lblQuality;
        private PageButtons pageButtons1;
        private SubTitleBar subTitleBar1;
        private SaveFileDialog sfdImageFile;
        private PanelControl panDetail;
        private PanelControl panTop;
        private PictureEdit picCaptured;
        private LabelControl labelControl3;
        private CheckBox chkOpenFolder;

        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="imageTime">
        /// 이미지가 캡처된 시간
        /// </param>
        /// <param name="capturedImage">
        /// 캡처된 이미지
        /// </param>
        public PageExportImage(DateTime imageTime, Image capturedImage)
        {
            // The caller keeps ownership of capturedImage, and nothing in this page disposes it.
            Initialize(imageTime, capturedImage);
        }

        public PageExportImage(DateTime imageTime, byte[] capturedImage)
        {
            // GDI+ needs the source stream to stay open for as long as the Bitmap lives, so it is
            // kept here and closed only in the Disposed handler.
            capturedMemStream = new MemoryStream(capturedImage);
            capturedBitmap = new Bitmap(capturedMemStream);
            // The page owns both the Bitmap and its stream here, and the Disposed handler releases
            // them together.
            Initialize(imageTime, capturedBitmap);
        }

        private ImageFormat SelectedImageFormat
        {
            get
            {
                return selectedImageFormat;
            }
            set
            {
                // Setting the same format again raises no change event and leaves the layout as it
                // is.
                if (selectedImageFormat == value)
                    return;

                // The field is updated before the event fires, so the handler reads the new
                // format.
                selectedImageFormat = value;

                OnSelectedImageFormatChanged();
            }
        }

        private string DefaultFileName
        {
            get
            {
                // 24-hour timestamp, so 3:05:09 PM ends the name in "150509".
                return exportImageTime.ToString("yyyyMMddHHmmss");
            }
        }

        /// <summary>
        /// InitializeComponent must run before any control is touched, because every later step
        /// reads or sets designer-created controls.
        /// </summary>
        private void Initialize(DateTime imageTime, Image capturedImage)
        {
            exportImageTime = imageTime;

            InitializeComponent();

            // Height is captured before any show/hide, because ShowDetailInformation grows or
            // shrinks the form by exactly this amount.
            panDetailHeight = panDetail.Size.Height;//최초 표시할 때 Height를 기억해 두었다가 표시/미표시 때 사용함

            EnableWatermarkKey(chkWatermark.Checked);//최초 체크 상태에 맞춤.
            // If the designer already leaves panDetail visible, this call returns early and
            // changes no size.
            ShowDetailInformation(true);//최초는 전체 내용이 보이는 상태이므로.
            // The slider range is 0..100, so this starts at full quality.
            trkQuality.CurrentValue = 100;

            // Must run before the dialog is shown, because butEditFilePath_ButtonClick maps the
            // dialog's FilterIndex back through this same order.
            MakeSaveDialogFilterString();

            picCaptured.Image = capturedImage;

            sfdImageFile.FileName = DefaultFileName;
            sfdImageFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            // A .jpg extension matches the initial format, Jpeg.
            SetImagePathToControl(string.Format("{0}\\{1}.jpg", sfdImageFile.InitialDirectory, sfdImageFile.FileName));

            pageButtons1.ButtonClick += pageButtons1_ButtonClick;
            // The format handler is attached after setup, so the initial Jpeg layout comes from
            // the direct ShowDetailInformation call, not from this event.
            SelectedImageFormatChanged += PageExportImage_SelectedImageFormatChanged;
            ValidationErrorOccured += PageExportImage_ValidationErrorOccured;

            // Subscribed last, after the controls and image exist.
            Disposed += PageExportImage_Disposed;
        }

        /// <summary>
        /// Fills the read-only path box and selects its whole text. Used both for the initial
        /// default path and after a save-dialog choice.
        /// </summary>
        private void SetImagePathToControl(string path)
        {
            butEditFilePath.Text = path;
            butEditFilePath.Select(0, path.Length);
        }

        /// <summary>
        /// With CountOfMax at 5 the loop yields "Jpeg File|*.jpg|Bitmap File|*.bmp|Png
        /// File|*.png|Gif File|*.gif", which is four description/pattern pairs.
        /// </summary>
        private void MakeSaveDialogFilterString()
        {
            string retVal = "";

            // Runs 1..4, so the filter entries appear in enum order: Jpeg, Bitmap, Png, Gif.
            // FilterIndex 3 therefore selects "Png File".
            for (int i = 1; i < (int)SaveDialogFilters.CountOfMax; i++)
            {
                SaveDialogFilters filter = (SaveDialogFilters)i;
                // The separator goes only between entries, so the finished string has no leading
                // or trailing bar.
                if (retVal.Length > 0)
                    retVal += "|";

                switch (filter)
                {
                    case SaveDialogFilters.Jpeg:
                        retVal += "Jpeg File|*.jpg";
                        break;
                    case SaveDialogFilters.Bitmap:
                        retVal += "Bitmap File|*.bmp";
                        break;
                    case SaveDialogFilters.Gif:
                        retVal += "Gif File|*.gif";
                        break;
                    case SaveDialogFilters.Png:
                        retVal += "Png File|*.png";
                        break;
                }
            }

            sfdImageFile.Filter = retVal;
        }

        /// <summary>
        /// Adds or removes exactly panDetailHeight, so showing and then hiding returns to the
        /// starting size. For example, a 400-pixel form with a 120-pixel panel grows to 520 and
        /// shrinks back to 400.
        /// </summary>
        private void ShowDetailInformation(bool show)
        {
            // The early return keeps repeated calls with the same state from resizing twice.
            if (panDetail.Visible == show)
                return;

            // When this page is hosted in an IPopupForm, the whole form is resized instead of this
            // control.
            IPopupForm popupForm = FindForm() as IPopupForm;//팝업으로 사용되는 화면의 경우 폼 사이즈도 조정해줘야 함.

            if (show)
            {
                panDetail.Visible = show;

                if (popupForm != null)//팝업으로 사용되는 경우
                    ParentForm.Size = new Size(ParentForm.Size.Width, ParentForm.Size.Height + panDetailHeight);
                else//팝업 아닌 곳에서 사용되는 경우
                    Size = new Size(Size.Width, Size.Height + panDetailHeight);
            }
            else
            {
                panDetail.Visible = show;

                if (popupForm != null)
                    ParentForm.Size = new Size(ParentForm.Size.Width, ParentForm.Size.Height - panDetailHeight);
                else
                    Size = new Size(Size.Width, Size.Height - panDetailHeight);
            }
        }

        private void EnableWatermarkKey(bool enable)
        {
            lblWatermarkKey.Enabled = enable;
            txtWatermarkKey.Enabled = enable;
        }

        private void ShowQuality(bool show)
        {
            lblQuality.Visible = show;
            trkQuality.Visible = show;
        }

        /// <summary>
        /// Any index outside 1..4, such as 0 or CountOfMax, falls to the default and yields Jpeg.
        /// </summary>
        private ImageFormat ChangeFilterEnumToImageFormat(SaveDialogFilters filter)
        {
            switch (filter)
            {
                case SaveDialogFilters.Jpeg: return ImageFormat.Jpeg;
                case SaveDialogFilters.Png: return ImageFormat.Png;
                case SaveDialogFilters.Bitmap: return ImageFormat.Bmp;
                case SaveDialogFilters.Gif: return ImageFormat.Gif;
                default: return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// When nothing is subscribed, nothing happens.
        /// </summary>
        private void OnSelectedImageFormatChanged()
        {
            if (SelectedImageFormatChanged != null)
                SelectedImageFormatChanged(this, EventArgs.Empty);
        }

        private void OnValidationErrorOccured(List<ValidationError> errors)
        {
            if (ValidationErrorOccured != null)
                ValidationErrorOccured(errors);
        }

        #region Implememnt
        
        /// <summary>
        /// Returns true when every check passes. Otherwise it raises ValidationErrorOccured with
        /// all collected errors and returns false.
        /// </summary>
        private bool IsSaveOK()
        {
            List<ValidationError> errorList = new List<ValidationError>();

            // The box is read-only in the designer, so its text comes only from Initialize or the
            // save dialog.
            if (butEditFilePath.Text.Length <= 0)
                errorList.Add(new ValidationError(Resources.MsgTitleFilePath, Resources.MsgSelectFilePath));

            // The key is required only while the checkbox is ticked. The editor limits it to 10
            // characters.
            if (chkWatermark.Checked && txtWatermarkKey.Text.Length <= 0)
                errorList.Add(new ValidationError(Resources.MsgTitleWatermarkKey, Resources.MsgEnterWatermark));

            // All failures are collected, but the handler shows only the first message.
            if (errorList.Count > 0)
            {
                OnValidationErrorOccured(errorList);
                return false;
            }

            return true;
        }
        #endregion Implememnt

        #region Event Handler

        /// <summary>
        /// OK validates and, when hosted in an IPopupForm, hands the collected options over. Cancel
        /// only sets the result. Either way the page disposes itself only inside a popup.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            IPopupForm popupForm;

            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    // On failure the page stays open and nothing is handed to the popup.
                    if (IsSaveOK()==false)
                        return;

                    popupForm = FindForm() as IPopupForm;

                    // Outside an IPopupForm, OK and Cancel do nothing after validation.
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.OK;

                        ExportImageOption exportOption = new ExportImageOption();
                        exportOption.FilePath = butEditFilePath.Text;
                        exportOption.ImageFormat = SelectedImageFormat;
                        exportOption.UseWatermark = chkWatermark.Checked;
                        exportOption.WatermarkKey = txtWatermarkKey.Text;
                        // The slider range is 0..100, so the cast yields an integer quality within
                        // that range.
                        exportOption.Quality = (int)trkQuality.CurrentValue;
                        exportOption.AfterOpenFolder = chkOpenFolder.Checked;

                        // The popup does the saving from these options. This page only collects
                        // them.
                        popupForm.DialogValue = exportOption;
                        
                        // Disposing the page also closes the captured stream through the Disposed
                        // handler.
                        Dispose();
                    }
                    break;
                case PageButton.Cancel:
                    popupForm = FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.Cancel;
                        // Disposing here also releases the captured bitmap and stream through the
                        // Disposed handler.
                        Dispose();
                    }
                    break;
            }
        }

        
        /// <summary>
        /// Reopens the save dialog with the current base name. For example, a box holding
        /// "C:\Shots\scan.jpg" offers "scan".
        /// </summary>
        private void butEditFilePath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The extension is dropped so the filter chosen in the dialog decides it. An empty box
            // falls back to the capture timestamp.
            string fileName = DefaultFileName;
            if (butEditFilePath.Text.Length > 0)
            {
                fileName = Path.GetFileNameWithoutExtension(butEditFilePath.Text);
            }
            sfdImageFile.FileName = fileName;

            // Cancelling the dialog leaves both the path and the format unchanged.
            DialogResult retDlg = sfdImageFile.ShowDialog();
            if (retDlg == DialogResult.OK)
            {
                SetImagePathToControl(sfdImageFile.FileName);
                // The format comes from the filter the user picked, not from the extension typed
                // into the file name.
                SelectedImageFormat = ChangeFilterEnumToImageFormat((SaveDialogFilters)sfdImageFile.FilterIndex);
            }
        }

        private void chkWatermark_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the key label and box enabled exactly while the checkbox is ticked. IsSaveOK
            // requires the key under the same condition.
            EnableWatermarkKey(chkWatermark.Checked);
        }

        private void PageExportImage_SelectedImageFormatChanged(object sender, EventArgs e)
        {
            // The detail panel shows only for JPEG and BMP, and the quality slider only for JPEG.
            // PNG and GIF hide the panel altogether.
            if (SelectedImageFormat == ImageFormat.Jpeg || SelectedImageFormat == ImageFormat.Bmp)
            {
                ShowDetailInformation(true);

                if (SelectedImageFormat == ImageFormat.Jpeg)
                    ShowQuality(true);
                else
                    ShowQuality(false);
            }
            else
                ShowDetailInformation(false);
        }

        /// <summary>
        /// errorList[0] always exists here, because IsSaveOK raises the event only when its list
        /// has at least one entry.
        /// </summary>
        private void PageExportImage_ValidationErrorOccured(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        /// <summary>
        /// Releases the bitmap before the stream it was decoded from. After the Image constructor
        /// both fields are null and nothing is freed.
        /// </summary>
        private void PageExportImage_Disposed(object sender, EventArgs e)
        {
            if (capturedBitmap != null)
                capturedBitmap.Dispose();

            if (capturedMemStream != null)
            {
                capturedMemStream.Close();
                capturedMemStream.Dispose();
            }
        }
        #endregion Event Handler

        #region Component Designer generated code

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose raises the Disposed event, which runs PageExportImage_Disposed to free
            // the captured image data owned by this page.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageExportImage));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.butEditFilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.chkWatermark = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblWatermarkKey = new DevExpress.XtraEditors.LabelControl();
            this.txtWatermarkKey = new DevExpress.XtraEditors.TextEdit();
            this.lblQuality = new DevExpress.XtraEditors.LabelControl();
            this.sfdImageFile = new System.Windows.Forms.SaveFileDialog();
            this.panDetail = new DevExpress.XtraEditors.PanelControl();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.trkQuality = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.panTop = new DevExpress.XtraEditors.PanelControl();
            this.chkOpenFolder = new System.Windows.Forms.CheckBox();
            this.picCaptured = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.butEditFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermarkKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDetail)).BeginInit();
            this.panDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // butEditFilePath
            // 
            resources.ApplyResources(this.butEditFilePath, "butEditFilePath");
            this.butEditFilePath.BackgroundImage = null;
            this.butEditFilePath.EditValue = null;
            this.butEditFilePath.Name = "butEditFilePath";
            this.butEditFilePath.Properties.AccessibleDescription = null;
            this.butEditFilePath.Properties.AccessibleName = null;
            this.butEditFilePath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.Appearance.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceDisabled.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceFocused.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.butEditFilePath.Properties.AutoHeight = ((bool)(resources.GetObject("butEditFilePath.Properties.AutoHeight")));
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.butEditFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butEditFilePath.Properties.Buttons"))), resources.GetString("butEditFilePath.Properties.Buttons1"), ((int)(resources.GetObject("butEditFilePath.Properties.Buttons2"))), ((bool)(resources.GetObject("butEditFilePath.Properties.Buttons3"))), ((bool)(resources.GetObject("butEditFilePath.Properties.Buttons4"))), ((bool)(resources.GetObject("butEditFilePath.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butEditFilePath.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)))), serializableAppearanceObject1, resources.GetString("butEditFilePath.Properties.Buttons7"))});
            this.butEditFilePath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("butEditFilePath.Properties.Mask.AutoComplete")));
            this.butEditFilePath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("butEditFilePath.Properties.Mask.BeepOnError")));
            this.butEditFilePath.Properties.Mask.EditMask = resources.GetString("butEditFilePath.Properties.Mask.EditMask");
            this.butEditFilePath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("butEditFilePath.Properties.Mask.IgnoreMaskBlank")));
            this.butEditFilePath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("butEditFilePath.Properties.Mask.MaskType")));
            this.butEditFilePath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("butEditFilePath.Properties.Mask.PlaceHolder")));
            this.butEditFilePath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("butEditFilePath.Properties.Mask.SaveLiteral")));
            this.butEditFilePath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("butEditFilePath.Properties.Mask.ShowPlaceHolders")));
            this.butEditFilePath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("butEditFilePath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.butEditFilePath.Properties.ReadOnly = true;
            this.butEditFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butEditFilePath_ButtonClick);
            // 
            // chkWatermark
            // 
            resources.ApplyResources(this.chkWatermark, "chkWatermark");
            this.chkWatermark.BackgroundImage = null;
            this.chkWatermark.Name = "chkWatermark";
            this.chkWatermark.Properties.AccessibleDescription = null;
            this.chkWatermark.Properties.AccessibleName = null;
            this.chkWatermark.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.Appearance.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkWatermark.Properties.AutoHeight = ((bool)(resources.GetObject("chkWatermark.Properties.AutoHeight")));
            this.chkWatermark.Properties.Caption = resources.GetString("chkWatermark.Properties.Caption");
            this.chkWatermark.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.chkWatermark.CheckedChanged += new System.EventHandler(this.chkWatermark_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // lblWatermarkKey
            // 
            this.lblWatermarkKey.AccessibleDescription = null;
            this.lblWatermarkKey.AccessibleName = null;
            resources.ApplyResources(this.lblWatermarkKey, "lblWatermarkKey");
            this.lblWatermarkKey.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWatermarkKey.Appearance.Options.UseFont = true;
            this.lblWatermarkKey.Appearance.Options.UseTextOptions = true;
            this.lblWatermarkKey.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWatermarkKey.Name = "lblWatermarkKey";
            // 
            // txtWatermarkKey
            // 
            resources.ApplyResources(this.txtWatermarkKey, "txtWatermarkKey");
            this.txtWatermarkKey.BackgroundImage = null;
            this.txtWatermarkKey.EditValue = null;
            this.txtWatermarkKey.Name = "txtWatermarkKey";
            this.txtWatermarkKey.Properties.AccessibleDescription = null;
            this.txtWatermarkKey.Properties.AccessibleName = null;
            this.txtWatermarkKey.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.Appearance.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AutoHeight = ((bool)(resources.GetObject("txtWatermarkKey.Properties.AutoHeight")));
            this.txtWatermarkKey.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtWatermarkKey.Properties.Mask.AutoComplete")));
            this.txtWatermarkKey.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtWatermarkKey.Properties.Mask.BeepOnError")));
            this.txtWatermarkKey.Properties.Mask.EditMask = resources.GetString("txtWatermarkKey.Properties.Mask.EditMask");
            this.txtWatermarkKey.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtWatermarkKey.Properties.Mask.IgnoreMaskBlank")));
            this.txtWatermarkKey.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtWatermarkKey.Properties.Mask.MaskType")));
            this.txtWatermarkKey.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtWatermarkKey.Properties.Mask.PlaceHolder")));
            this.txtWatermarkKey.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtWatermarkKey.Properties.Mask.SaveLiteral")));
            this.txtWatermarkKey.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtWatermarkKey.Properties.Mask.ShowPlaceHolders")));
            this.txtWatermarkKey.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtWatermarkKey.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtWatermarkKey.Properties.MaxLength = 10;
            // 
            // lblQuality
            // 
            this.lblQuality.AccessibleDescription = null;
            this.lblQuality.AccessibleName = null;
            resources.ApplyResources(this.lblQuality, "lblQuality");
            this.lblQuality.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblQuality.Appearance.Options.UseFont = true;
            this.lblQuality.Appearance.Options.UseTextOptions = true;
            this.lblQuality.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuality.Name = "lblQuality";
            // 
            // sfdImageFile
            // 
            resources.ApplyResources(this.sfdImageFile, "sfdImageFile");
            // 
            // panDetail
            // 
            this.panDetail.AccessibleDescription = null;
            this.panDetail.AccessibleName = null;
            resources.ApplyResources(this.panDetail, "panDetail");
            this.panDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panDetail.Appearance.Options.UseFont = true;
            this.panDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panDetail.Controls.Add(this.subTitleBar1);
            this.panDetail.Controls.Add(this.labelControl2);
            this.panDetail.Controls.Add(this.lblQuality);
            this.panDetail.Controls.Add(this.trkQuality);
            this.panDetail.Controls.Add(this.lblWatermarkKey);
            this.panDetail.Controls.Add(this.txtWatermarkKey);
            this.panDetail.Controls.Add(this.chkWatermark);
            this.panDetail.Name = "panDetail";
            // 
            // subTitleBar1
            // 
            this.subTitleBar1.AccessibleDescription = null;
            this.subTitleBar1.AccessibleName = null;
            resources.ApplyResources(this.subTitleBar1, "subTitleBar1");
            this.subTitleBar1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.subTitleBar1.Appearance.Options.UseBackColor = true;
            this.subTitleBar1.Appearance.Options.UseFont = true;
            this.subTitleBar1.BackgroundImage = null;
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.TabStop = false;
            // 
            // trkQuality
            // 
            this.trkQuality.AccessibleDescription = null;
            this.trkQuality.AccessibleName = null;
            resources.ApplyResources(this.trkQuality, "trkQuality");
            this.trkQuality.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.trkQuality.Appearance.Options.UseFont = true;
            this.trkQuality.BackgroundImage = null;
            this.trkQuality.CurrentValue = 0;
            this.trkQuality.Maximum = 100;
            this.trkQuality.Minimum = 0;
            this.trkQuality.Name = "trkQuality";
            this.trkQuality.VisibleNameLabel = false;
            this.trkQuality.VisibleRangeLabel = true;
            this.trkQuality.VisibleUnitLabel = false;
            // 
            // panTop
            // 
            this.panTop.AccessibleDescription = null;
            this.panTop.AccessibleName = null;
            resources.ApplyResources(this.panTop, "panTop");
            this.panTop.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panTop.Appearance.Options.UseFont = true;
            this.panTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTop.Controls.Add(this.chkOpenFolder);
            this.panTop.Controls.Add(this.picCaptured);
            this.panTop.Controls.Add(this.labelControl3);
            this.panTop.Controls.Add(this.labelControl1);
            this.panTop.Controls.Add(this.butEditFilePath);
            this.panTop.Name = "panTop";
            // 
            // chkOpenFolder
            // 
            this.chkOpenFolder.AccessibleDescription = null;
            this.chkOpenFolder.AccessibleName = null;
            resources.ApplyResources(this.chkOpenFolder, "chkOpenFolder");
            this.chkOpenFolder.BackgroundImage = null;
            this.chkOpenFolder.Font = null;
            this.chkOpenFolder.Name = "chkOpenFolder";
            this.chkOpenFolder.UseVisualStyleBackColor = true;
            // 
            // picCaptured
            // 
            resources.ApplyResources(this.picCaptured, "picCaptured");
            this.picCaptured.BackgroundImage = null;
            this.picCaptured.EditValue = null;
            this.picCaptured.Name = "picCaptured";
            this.picCaptured.Properties.AccessibleDescription = null;
            this.picCaptured.Properties.AccessibleName = null;
            this.picCaptured.Properties.ShowMenu = false;
            this.picCaptured.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Name = "labelControl3";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            // 
            // PageExportImage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.pageButtons1);
            this.DoubleBuffered = true;
            this.Name = "PageExportImage";
            ((System.ComponentModel.ISupportInitialize)(this.butEditFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermarkKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDetail)).EndInit();
            this.panDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
