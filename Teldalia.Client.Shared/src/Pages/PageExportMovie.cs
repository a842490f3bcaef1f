/*
 * Collects the settings for exporting a time range as an AVI movie (file path, codec, start and
 * end date and time, watermark key, quality and whether to open the folder afterwards), checks
 * them, and hands them to the hosting popup form. The constructor runs Initialize, which builds
 * the designer controls and fills in defaults derived from the given start time. Pressing OK runs
 * IsSaveOK, which raises ValidationErrorOccured with every problem found; the handler attached in
 * Initialize shows only the first one. If the checks pass and the host form is an IPopupForm, an
 * ExportMovieOption is stored as its DialogValue and the control disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraDataLayout;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Export.AVI;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Pages
{
    public partial class PageExportMovie : DevExpress.XtraEditors.XtraUserControl
    {
        #region Field
        /// <summary>
        /// Maps each codec display name to the handler value written into
        /// AVICOMPRESSOPTIONS.fccHandler on OK; its keys fill the codec lookup.
        /// </summary>
        private Dictionary<string, uint> dicCodec;
        /// <summary>
        /// Key list bound to cboCodecs; the selected EditValue is one of these strings and is used
        /// to index dicCodec.
        /// </summary>
        private List<string> codecs;
        #endregion //Field

        #region Event
        /// <summary>
        /// Raised once per failed IsSaveOK call with the full error list.
        /// </summary>
        private event ValidationErrorHandler ValidationErrorOccured;
        #endregion //Event

        #region Constructor
        /// <summary>
        /// The start time seeds the start editors; the end defaults to ten seconds later, capped at
        /// the current time.
        /// </summary>
        public PageExportMovie(DateTime startDateTime)
        {
            Initialize(startDateTime);
        }
        #endregion //Constructor

        #region Property
        /// <summary>
        /// The later of the two endpoints formatted as fourteen digits (year through second), used
        /// as the suggested file name without an extension.
        /// </summary>
        private string DefaultFileName
        {
            get
            {
                DateTime startDateTime = this.StartDateTime;
                DateTime endDateTime = this.EndDateTime;
                string ret = "";

                if (startDateTime >= endDateTime)
                {
                    ret = startDateTime.ToString("yyyyMMddHHmmss");
                }
                else
                {
                    ret = endDateTime.ToString("yyyyMMddHHmmss");
                }

                return ret;
            }
        }

        /// <summary>
        /// Date part from dteStart and hour, minute and second from tmeStart; milliseconds are
        /// dropped, so two values in the same second compare equal.
        /// </summary>
        private DateTime StartDateTime
        {
            get
            {
                DateTime dt = dteStart.DateTime;
                return new DateTime(dt.Year, dteStart.DateTime.Month, dteStart.DateTime.Day, tmeStart.Time.Hour, tmeStart.Time.Minute, tmeStart.Time.Second);
            }
        }

        private DateTime EndDateTime
        {
            get
            {
                DateTime dt = dteEnd.DateTime;
                return new DateTime(dt.Year, dteEnd.DateTime.Month, dteEnd.DateTime.Day, tmeEnd.Time.Hour, tmeEnd.Time.Minute, tmeEnd.Time.Second);
            }
        }
        #endregion //Property

        #region Method
        /// <summary>
        /// InitializeComponent must run first, since every control used below is created there.
        /// </summary>
        private void Initialize(DateTime startDateTime)
        {
            InitializeComponent();

            //기본값 설정
            dteStart.DateTime = startDateTime;
            tmeStart.Time = startDateTime;

            // For example, a start of 10:00:00 gives an end of 10:00:10, unless that lies after
            // now, in which case the end becomes now.
            TimeSpan addTimeSpan = new TimeSpan(0, 0, 10);
            DateTime maximumDateTime = DateTime.Now;
            DateTime endDateTime = startDateTime + addTimeSpan;

            if (endDateTime > maximumDateTime)
            {
                dteEnd.DateTime = maximumDateTime;
                tmeEnd.Time = maximumDateTime;
            }
            else
            {
                dteEnd.DateTime = endDateTime;
                tmeEnd.Time = endDateTime;
            }

            MakeSaveDialogFilterString();

            UpdateCodecList();

            EnableWatermarkKey(true);

            trkQuality.CurrentValue = 100;

            // The dialog gets a bare name; the ".avi" extension is appended only in the path shown
            // in the text box.
            sfdMovieFile.FileName = this.DefaultFileName;
            sfdMovieFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SetMoviePathToControl(string.Format("{0}\\{1}.avi", sfdMovieFile.InitialDirectory, sfdMovieFile.FileName));

            ValidationErrorOccured += new ValidationErrorHandler(PageExportMovie_ValidationErrorOccured);
            this.Disposed += new EventHandler(PageExportMovie_Disposed);
        }

        private void SetMoviePathToControl(string path)
        {
            this.butEditFilePath.Text = path;
            // Selects the whole path text.
            this.butEditFilePath.Select(0, path.Length);
        }

        private void MakeSaveDialogFilterString()
        {
            sfdMovieFile.Filter = "Avi File|*.avi";
        }

        private void EnableWatermarkKey(bool enable)
        {
            this.lblWatermarkKey.Enabled = enable;
            this.txtWatermarkKey.Enabled = enable;
        }

        private void UpdateCodecList()
        {
            this.dicCodec = AviManager.GetCompressCodecList();

            this.codecs = new List<string>();
            foreach (string key in this.dicCodec.Keys)
            {
                this.codecs.Add(key);
            }

            // Detached so that rebinding the data source and clearing the value do not fire the
            // handler; it is reattached before the first item is selected so that the last
            // assignment does fire it. An empty codec dictionary makes the codecs[0] index throw.
            this.cboCodecs.Properties.EditValueChanged -= new EventHandler(Codecs_EditValueChanged);

            this.cboCodecs.Properties.DataSource = this.codecs;
            this.cboCodecs.Refresh();

            this.cboCodecs.EditValue = null;

            this.cboCodecs.Properties.EditValueChanged += new EventHandler(Codecs_EditValueChanged);

            this.cboCodecs.EditValue = this.codecs[0];
        }

        private void OnValidationErrorOccured(List<ValidationError> errors)
        {
            if (ValidationErrorOccured != null)
            {
                ValidationErrorOccured(errors);
            }
        }

        /// <summary>
        /// Returns true only when no error was collected; otherwise raises ValidationErrorOccured
        /// and returns false.
        /// </summary>
        private bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // The path box is read-only, so it is filled only by Initialize or the save dialog.
            if (this.butEditFilePath.Text.Length <= 0)
            {
                errors.Add(new ValidationError(Properties.Resources.MsgTitleFilePath, Properties.Resources.MsgSelectFilePath));
            }

            // A key is required only while the watermark box is checked.
            if (this.chkWatermark.Checked && this.txtWatermarkKey.Text.Length <= 0)
            {
                errors.Add(new ValidationError(Properties.Resources.MsgTitleWatermarkKey, Properties.Resources.MsgEnterWatermark));
            }

            DateTime startTime = this.StartDateTime;
            DateTime endTime = this.EndDateTime;

            // Start and end may be given in either order; in each branch the later endpoint must
            // not be after now, and in the normal branch equal times are rejected.
            if (startTime > endTime) //reverse
            {
                TimeSpan tsGap = startTime - endTime;

                if (tsGap.TotalSeconds == 0)
                {
                    errors.Add(new ValidationError(Properties.Resources.MsgTitleDateTime, Properties.Resources.MsgCheckDateTime));
                }
                else
                {
                    if(startTime > DateTime.Now)
                        errors.Add(new ValidationError(Properties.Resources.MsgTitleDateTime, Properties.Resources.MsgCheckDateTime));
                }
            }
            else //normal
            {
                TimeSpan tsGap = endTime - startTime;

                if (tsGap.TotalSeconds == 0)
                {
                    errors.Add(new ValidationError(Properties.Resources.MsgTitleDateTime, Properties.Resources.MsgCheckDateTime));
                }
                else
                {
                    if (endTime > DateTime.Now)
                        errors.Add(new ValidationError(Properties.Resources.MsgTitleDateTime, Properties.Resources.MsgCheckDateTime));
                }
            }

            if (errors.Count > 0)
            {
                OnValidationErrorOccured(errors);

                return false;
            }

            return true;
        }
        #endregion //Method

        #region Event Method
        /// <summary>
        /// Only the first collected error is shown, even when several were found.
        /// </summary>
        private void PageExportMovie_ValidationErrorOccured(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void PageExportMovie_Disposed(object sender, EventArgs e)
        {

        }

        private void Codecs_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void butEditFilePath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string path = this.DefaultFileName;

            // Reuses the current name, stripped of its directory and extension, as the dialog's
            // suggestion; otherwise the name built from the time range is used.
            if (this.butEditFilePath.Text.Length > 0)
            {
                path = Path.GetFileNameWithoutExtension(this.butEditFilePath.Text);
            }

            this.sfdMovieFile.FileName = path;

            DialogResult result = sfdMovieFile.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The dialog returns a full path, which replaces the text box contents.
                SetMoviePathToControl(sfdMovieFile.FileName);
            }
        }

        private void chkWatermark_CheckedChanged(object sender, EventArgs e)
        {
            EnableWatermarkKey(this.chkWatermark.Checked);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:

                    // On failed validation the page stays open and nothing is returned to the
                    // host.
                    if (!IsSaveOK())
                    {
                        return;
                    }

                    // When the hosting form is not an IPopupForm, OK does nothing further and the
                    // control is not disposed.
                    IPopupForm ipf = this.FindForm() as IPopupForm;

                    if (ipf != null)
                    {
                        ipf.DialogResult = DialogResult.OK;

                        ExportMovieOption emo = new ExportMovieOption();
                        emo.FilePath = this.butEditFilePath.Text;
                        // Orders the endpoints so the option always runs forward in time;
                        // validation has already rejected equal times.
                        if (this.StartDateTime < this.EndDateTime)
                        {
                            emo.StartDateTime = this.StartDateTime;
                            emo.EndDateTime = this.EndDateTime;
                        }
                        else
                        {
                            emo.StartDateTime = this.EndDateTime;
                            emo.EndDateTime = this.StartDateTime;
                        }

                        Avi.AVICOMPRESSOPTIONS co = new Avi.AVICOMPRESSOPTIONS();
                        co.fccType = (uint)Avi.streamtypeVIDEO;
                        // The selected display name is the dictionary key; a null EditValue would
                        // make this cast and lookup fail.
                        co.fccHandler = this.dicCodec[(string)this.cboCodecs.EditValue];
                        // The track bar range is 0 to 100, set in the designer, and Initialize
                        // starts it at 100.
                        co.dwQuality = (uint)(int)trkQuality.CurrentValue;
                        co.dwFlags = 4; //must need.
                        co.dwFlags |= 8; //must need.
                        emo.CompressOption = co;

                        emo.AfterOpenFolder = this.chkOpenFolder.Checked;

                        emo.UseWatermark = chkWatermark.Checked;
                        emo.WatermarkKey = this.txtWatermarkKey.Text;

                        // The host reads the options from DialogValue after DialogResult is set to
                        // OK.
                        ipf.DialogValue = emo;

                        this.Dispose();
                    }
                    break;
                // Cancel sets only the dialog result and disposes the control; no options are
                // passed back.
                case PageButton.Cancel:
                    IPopupForm itf = this.FindForm() as IPopupForm;

                    if (itf != null)
                    {
                        itf.DialogResult = DialogResult.Cancel;

                        this.Dispose();
                    }
                    break;
            }
        }
        #endregion //Event
    }
}
