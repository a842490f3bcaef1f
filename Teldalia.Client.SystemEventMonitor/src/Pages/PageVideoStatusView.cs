/*
 * A user control that lists video status records in a tree list, with a find-filter box and a
 * selected-count label. Records arrive through LoadData. RelatedDevice and UseLongDateTime change
 * which columns show and how the log time is formatted. Their effects apply at once when the
 * handle exists and otherwise wait for OnLoad. UpdateFindFilter reads column visibility, so it
 * always runs after UpdateColumnVisible. Ctrl+F focuses the filter, Ctrl+C copies the selected
 * rows as text, and rows with a signal or recording failure are drawn in yellow unless selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Common.Entities;
using Teldalia.Common.Logs;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    public partial class PageVideoStatusView : DevExpress.XtraEditors.XtraUserControl, ILogView
    {
        /// <summary>
        /// When null, no single device is chosen: the device column shows and the storage columns
        /// stay hidden.
        /// </summary>
        private Device relatedDevice = null;
        /// <summary>
        /// False formats the log time with "T" (time only); true uses "G" (date and time).
        /// </summary>
        private bool useLongDateTime = false;

        public PageVideoStatusView()
        {
            InitializeComponent();

            // Only the "Black" skin gets explicit even and odd row colors; every other skin keeps
            // its defaults.
            switch (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName)
            {
                case "Black":
                    this.teldaliaTreeList1.Appearance.EvenRow.BackColor = Color.FromArgb(224, 224, 224);
                    this.teldaliaTreeList1.Appearance.OddRow.BackColor = Color.LightGray;
                    break;
            }
        }

        public Shared.Controls.TeldaliaTreeList.TeldaliaTreeList TreeList
        {
            get
            {
                return this.teldaliaTreeList1;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Device RelatedDevice
        {
            get
            {
                return this.relatedDevice;
            }
            set
            {
                // Assigning the same device again skips the column and filter rebuild.
                if (this.relatedDevice == value)
                    return;

                this.relatedDevice = value;

                // Before the handle exists, OnLoad applies both updates, so a value set earlier
                // still takes effect.
                if (this.IsHandleCreated)
                {
                    // Visibility must be updated first, because UpdateFindFilter denies filtering
                    // on hidden columns.
                    this.UpdateColumnVisible();
                    this.UpdateFindFilter();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool UseLongDateTime
        {
            get
            {
                return this.useLongDateTime;
            }
            set
            {
                if (this.useLongDateTime == value)
                    return;

                this.useLongDateTime = value;

                if (this.IsHandleCreated)
                {
                    this.colLogTime.Format.FormatString = this.useLongDateTime ? "G" : "T";
                    // Adds 30 to the width to fit the longer "G" text; the short format adds
                    // nothing.
                    this.colLogTime.Width += (this.useLongDateTime ? 30 : 0);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.UpdateColumnVisible();
            this.UpdateFindFilter();

            // Applies the format chosen before the handle existed, when the setter skipped it;
            // with the default false the width is unchanged.
            this.colLogTime.Format.FormatString = this.useLongDateTime ? "G" : "T";
            this.colLogTime.Width += (this.useLongDateTime ? 30 : 0);
        }

        private void UpdateColumnVisible()
        {
            bool isSpecifiedDevice = (this.relatedDevice != null);
            // Storage columns show only when a device is set and its network device has a
            // StorageServerID above 0.
            bool isSupportStorage = (isSpecifiedDevice && this.relatedDevice.GetNetworkDevice().StorageServerID > 0);

            // The device-name column shows only when no single device is set.
            this.colRelatedDevice.Visible = !isSpecifiedDevice;

            this.colRecordedStartTime.Visible = isSupportStorage;
            this.colRecordedEndTime.Visible = isSupportStorage;
            this.colStreamingFps.Visible = isSupportStorage;
            this.colStreamingBps.Visible = isSupportStorage;
            this.colWritingFps.Visible = isSupportStorage;
            this.colWritingBps.Visible = isSupportStorage;
            this.colRecordedSize.Visible = isSupportStorage;
            this.colCodecType.Visible = isSupportStorage;
            this.colVideoWidth.Visible = isSupportStorage;
            this.colVideoHeight.Visible = isSupportStorage;
        }

        /// <summary>
        /// Joins the node's visible column values with commas, e.g. time, device and one flag give
        /// "10:00:00,Cam1,True". Order follows the view info's column list, while each value is
        /// read by the column's AbsoluteIndex.
        /// </summary>
        private string GetColumnText(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            string result = string.Empty;
            bool isFirstColumn = true;

            foreach (object obj in this.teldaliaTreeList1.ViewInfo.ColumnsInfo.Columns)
            {
                DevExpress.XtraTreeList.ViewInfo.ColumnInfo columnInfo = obj as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;

                if (columnInfo != null && columnInfo.Column.Visible)
                {
                    if (!isFirstColumn)
                        result += ",";
                    isFirstColumn = false;

                    result += Convert.ToString(node.GetValue(columnInfo.Column.AbsoluteIndex));
                }
            }

            return result;
        }

        /// <summary>
        /// Each selected node becomes one line ending in CRLF. Empty lines are dropped, and the
        /// clipboard is left untouched when nothing is collected.
        /// </summary>
        private void CopyDataToClipBoard()
        {
            string strData = string.Empty;

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode in this.teldaliaTreeList1.Selection)
            {
                string nodeText = this.GetColumnText(selectedNode);

                if (!string.IsNullOrEmpty(nodeText))
                    strData += string.Format("{0}\r\n", nodeText);
            }

            if (!string.IsNullOrEmpty(strData))
                Clipboard.SetText(strData);
        }

        /// <summary>
        /// Only key-down messages are handled here, and the key is still passed to the base so
        /// default processing also runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == (int)SMsg.WM_KEYDOWN)
            {
                if (keyData == (Keys.F | Keys.Control))
                    this.pageFindFilter1.FocusFindFilter();
                else if (keyData == (Keys.C | Keys.Control))
                    this.CopyDataToClipBoard();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void UpdateFindFilter()
        {
            // Both lists are cleared first so repeated calls don't add the same fields twice.
            this.pageFindFilter1.DenyFindFilterFields.Clear();
            this.pageFindFilter1.ComparisonFields.Clear();

            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in this.teldaliaTreeList1.Columns)
            {
                string tag = (column.Tag != null) ? Convert.ToString(column.Tag) : string.Empty;

                // Hidden columns and columns whose Tag contains "Virtual" are excluded from find
                // filtering.
                if (!column.Visible || tag.Contains("Virtual"))
                    this.pageFindFilter1.DenyFindFilterFields.Add(column.FieldName);
                if (tag.Contains("Comparison"))
                    this.pageFindFilter1.ComparisonFields.Add(column.FieldName);
            }

            // The tree list is handed over only after both field lists are rebuilt.
            this.pageFindFilter1.TreeList = this.teldaliaTreeList1;
        }

        public void LoadData(System.Collections.IList list)
        {
            this.teldaliaTreeList1.ForceInitialize();
            // RefreshDataSource follows so the rows are reloaded even when the same list instance
            // is passed again.
            this.teldaliaTreeList1.DataSource = list;

            teldaliaTreeList1.RefreshDataSource();
        }

        private void teldaliaTreeList1_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            VideoStatus videoStatus = this.teldaliaTreeList1.GetDataRecordByNode(e.Node) as VideoStatus;

            // Either failure flag triggers the highlight. Selected nodes keep the selection colors
            // so the selection stays visible.
            if (videoStatus.IsSignalFailed || videoStatus.IsRecordingFailed)
            {
                if (!e.Node.Selected)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        private void teldaliaTreeList1_SelectionChanged(object sender, EventArgs e)
        {
            // The label shows only for two or more selected rows, e.g. three rows give "(" + the
            // SelectedItems resource text + " : 3)". When it is hidden, its text is not updated.
            this.lblSelectedItems.Visible = this.teldaliaTreeList1.Selection.Count > 1;

            if (this.teldaliaTreeList1.Selection.Count > 1)
            {
                this.lblSelectedItems.Text = string.Format("({0} : {1})", Resources.SelectedItems, this.teldaliaTreeList1.Selection.Count);
            }
        }
    }
}
