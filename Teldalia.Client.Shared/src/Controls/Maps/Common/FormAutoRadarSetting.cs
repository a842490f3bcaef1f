/*
 * Dialog for creating, listing and editing automatic radar sequence groups, run in one of three
 * modes chosen by which LoadData overload the caller invokes after construction. The Add overload
 * shows the map points of an AutoRadarSetting with the interval and rotation-count editors. The
 * View overload lists every GISRadarSequenceGroup held by a connection. The Edit overload fills
 * the editors, point list and schedule list from one existing group. Apply validates through
 * IsSaveOk and closes with OK; the caller then reads the public properties, which are computed
 * from the controls on each access rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Properties;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class FormAutoRadarSetting : CustomXtraForm
    {
        /// <summary>
        /// Set by whichever LoadData overload ran; IsSaveOk applies a different check for each
        /// value.
        /// </summary>
        private enum ViewModeType
        {
            Add,
            View,
            Edit
        }

        #region Private Fields

        /// <summary>
        /// Set only by the Add overload of LoadData; the preview on double-click needs it.
        /// </summary>
        private GISClientConfiguration _gisConfiguration;
        /// <summary>
        /// Defaults to Add, so IsSaveOk demands a name even if no LoadData overload was called.
        /// </summary>
        private ViewModeType _viewModeType = ViewModeType.Add;
        private GISRadarSequenceGroup _gisRadarSequenceGroup;
        /// <summary>
        /// Set by the View and Edit overloads; GISRadarSequenceGroup returns null while it is
        /// unset.
        /// </summary>
        private BRANELORConnection _connection;
        /// <summary>
        /// Set only by the Add overload; RemoveMapPoint calls RemoveAt on its MapPoints list, so
        /// deletions change the caller's object.
        /// </summary>
        private AutoRadarSetting _autoRadarSetting;

        #endregion

        #region Constructors

        public FormAutoRadarSetting()
        {
            InitializeComponent();
            // Item order is positional: index i stands for 200 * (i + 1) metres in RadarRadius and
            // in the Edit overload of LoadData, so reordering items means changing both. Index 1
            // (400m) is the default selection.
            comboBoxRadius.Properties.Items.Add("200m");
            comboBoxRadius.Properties.Items.Add("400m");
            comboBoxRadius.Properties.Items.Add("600m");
            comboBoxRadius.Properties.Items.Add("800m");
            comboBoxRadius.Properties.Items.Add("1000m");
            comboBoxRadius.SelectedIndex = 1;
        }

        #endregion

        #region Public Properties

        public int TimeInterval
        {
            get
            {
                // Rotation-count mode reports no interval; otherwise the spin value is truncated
                // to int, which also happens when both check boxes are off.
                if (this.UseRadarRotationCount)
                {
                    return 0;
                }
                return (int)(spinEditInterval.Value);
            }
        }

        public string RadarName 
        {
            get
            {
                return textBoxName.Text;
            } 
        }

        /// <summary>
        /// Maps the selected index to metres, e.g. index 3 gives 800. No selection (-1) or any
        /// other index falls through to 600.
        /// </summary>
        public int RadarRadius 
        {
            get 
            {
                if (comboBoxRadius.SelectedIndex == 0)
                {
                    return 200;
                }
                else if (comboBoxRadius.SelectedIndex == 1)
                {
                    return 400;
                }
                else if (comboBoxRadius.SelectedIndex == 2)
                {
                    return 600;
                }
                else if (comboBoxRadius.SelectedIndex == 3)
                {
                    return 800;
                }
                else if (comboBoxRadius.SelectedIndex == 4)
                {
                    return 1000;
                }
                return 600;
            }
        }

        /// <summary>
        /// Resolves the focused row by comparing its colName display text with SequenceGroupName;
        /// the first match wins if names repeat. Each get scans the whole entity list again.
        /// </summary>
        public GISRadarSequenceGroup GISRadarSequenceGroup
        {
            get
            {
                if (lstAutoRadarList.FocusedNode == null)
                {
                    return null;
                }
                if (_connection == null)
                {
                    return null;
                }
                foreach (GISRadarSequenceGroup item in _connection.Data.GetEntityList<GISRadarSequenceGroup>())
                {
                    if (item.SequenceGroupName == lstAutoRadarList.FocusedNode.GetDisplayText(colName))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Reads only the first checked item; lstSchedules_CheckedChanged replaces the checked set
        /// with the focused record.
        /// </summary>
        public Schedule SelectedSchedule
        {
            get
            {
                if (lstSchedules.CheckedItems.Count > 0)
                {
                    return lstSchedules.CheckedItems[0] as Schedule;
                }
                return null;
            }
        }

        public bool UseRadarRotationCount
        {
            get
            {
                return checkEditRotationCount.Checked;
            }
        }

        /// <summary>
        /// Mirror of TimeInterval: 0 unless rotation-count mode is checked, so at most one of the
        /// two values is nonzero.
        /// </summary>
        public int RadarRotationCount
        {
            get
            {
                if (this.UseRadarRotationCount)
                {
                    return (int)(spinEditRadarCount.Value);
                }
                return 0;
            }
        }
        
        #endregion

        #region Private Properties

        /// <summary>
        /// Each failure shows a message box before returning false, so read this once per attempt.
        /// Add needs a name, View needs a focused row only when the list has rows, Edit has no mode
        /// check. Then the counter for the active mode must be nonzero.
        /// </summary>
        private bool IsSaveOk
        {
            get
            {
                if (_viewModeType == ViewModeType.Add)
                {
                    if (string.IsNullOrEmpty(textBoxName.Text))
                    {
                        CustomMessageBox.Show(Resources.AutoRadarForm_SubjectError);
                        return false;
                    }
                }
                else if (_viewModeType == ViewModeType.View)
                {
                    if (lstAutoRadarList.FocusedNode == null && lstAutoRadarList.Nodes.Count > 0)
                    {
                        CustomMessageBox.Show(Resources.AutoRadarForm_NoSelectedMessage);
                        return false;
                    }
                }

                if (this.UseRadarRotationCount)
                {
                    if ((int)spinEditRadarCount.Value == 0)
                    {
                        CustomMessageBox.Show(Resources.AutoRadarForm_SetRadarCountMessage);
                        return false;
                    }
                }
                else
                {
                    if ((int)spinEditInterval.Value == 0)
                    {
                        CustomMessageBox.Show(Resources.AutoRadarForm_SetIntervalMessage);
                        return false;
                    }
                }

                return true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The guard keeps at least one point; index is a position in MapPoints. The list is
        /// rebuilt so the row numbers close up from 1.
        /// </summary>
        private void RemoveMapPoint(int index)
        {
            if (_autoRadarSetting == null || _autoRadarSetting.MapPoints.Count <= 1)
            {
                return;
            }
            _autoRadarSetting.MapPoints.RemoveAt(index);
            lstSetting.SuspendLayout();
            lstSetting.Nodes.Clear();
            for (int i = 0; i < _autoRadarSetting.MapPoints.Count; i++)
            {
                lstSetting.AppendNode(new object[] 
                { 
                    (i + 1).ToString(), 
                    _autoRadarSetting.MapPoints[i].Latitude,
                    _autoRadarSetting.MapPoints[i].Longitude
                }, null);
            }
            // Focus stays at the same position, or moves back one when the last row went. Example:
            // 3 points, remove index 2: 2 rows remain, 2 is not > 2, so row 1 is focused.
            if (lstSetting.Nodes.Count > index)
            {
                lstSetting.FocusedNode = lstSetting.Nodes[index];
            }
            else
            {
                lstSetting.FocusedNode = lstSetting.Nodes[index - 1];
            }
            lstSetting.ResumeLayout();
            // The delete button stays editable only while more than one point remains.
            this.colDeleteSetting.OptionsColumn.AllowEdit = (_autoRadarSetting.MapPoints.Count > 1);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Add mode. A null setting returns before any field or control changes.
        /// </summary>
        public void LoadData(GISClientConfiguration gisConfiguration, AutoRadarSetting autoRadarSetting)
        {
            if (autoRadarSetting == null)
            {
                return;
            }
            _viewModeType = ViewModeType.Add;
            _gisConfiguration = gisConfiguration;
            _autoRadarSetting = autoRadarSetting;
            for (int i = 0; i < autoRadarSetting.MapPoints.Count; i++)
            {
                lstSetting.AppendNode(new object[] 
                { 
                    (i + 1).ToString(), 
                    autoRadarSetting.MapPoints[i].Latitude,
                    autoRadarSetting.MapPoints[i].Longitude
                }, null);
            }
            // A stored interval of 0 is treated as unset and shown as 60.
            if (autoRadarSetting.TimeInterval == 0)
            {
                spinEditInterval.Value = 60;
            }
            else
            {
                spinEditInterval.Value = autoRadarSetting.TimeInterval;
            }
            this.checkEditInterval.Checked = !autoRadarSetting.UseRadarRotationCount;
            this.checkEditRotationCount.Checked = autoRadarSetting.UseRadarRotationCount;
            this.spinEditRadarCount.Enabled = autoRadarSetting.UseRadarRotationCount;
            // Add mode uses only the point list and bottom panel.
            lstAutoRadarList.Visible = false;
            this.panelSchedule.Visible = false;
        }

        /// <summary>
        /// View mode: one row per group, values in column order: name, radius, interval, rotation
        /// count, then an interval-in-use and a count-in-use flag (exactly one true), with start
        /// and end time left null.
        /// </summary>
        public void LoadData(BRANELORConnection connection)
        {
            _viewModeType = ViewModeType.View;
            _connection = connection;
            foreach (GISRadarSequenceGroup item in _connection.Data.GetEntityList<GISRadarSequenceGroup>())
            {
                lstAutoRadarList.AppendNode(new object[] 
                { 
                    item.SequenceGroupName, 
                    item.Radius, 
                    item.Interval,
                    item.RadarRotationCount,
                    item.UseRadarRotationCount ? false : true,
                    item.UseRadarRotationCount ? true : false,
                    null,
                    null,
                }, null);
            }
            // Only the group list stays visible, filling the form.
            lstSetting.Visible = false;
            panelBottom.Visible = false;
            panelSchedule.Visible = false;
            lstAutoRadarList.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Edit mode for one existing group; _autoRadarSetting stays null here.
        /// </summary>
        public void LoadData(BRANELORConnection connection, GISRadarSequenceGroup gisRadarSequenceGroup)
        {
            _viewModeType = ViewModeType.Edit;
            _connection = connection;
            _gisRadarSequenceGroup = gisRadarSequenceGroup;
            // Points cannot be deleted in this mode; RemoveMapPoint and the Delete key also return
            // early because _autoRadarSetting is null.
            this.colDeleteSetting.Visible = false;
            var sequences = gisRadarSequenceGroup.GISRadarSequences.Sort(EntityField.GISRadarSequence_Sequence, System.ComponentModel.ListSortDirection.Ascending);
            for (int i = 0; i < sequences.Count; i++)
            {
                lstSetting.AppendNode(new object[] 
                { 
                    (i + 1).ToString(), 
                    gisRadarSequenceGroup.GISRadarSequences[i].Latitude, 
                    gisRadarSequenceGroup.GISRadarSequences[i].Longitude
                }, null);
            }
            // The schedule list shows only Schedule nodes, filled with every schedule on the
            // connection.
            lstSchedules.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] { TeldaliaNodeType.Schedule });
            lstSchedules.TreeData = _connection.Data.GetEntityList<Schedule>();
            lstSchedules.CustomRefreshDataSource(false);
            // Looks up the GISSchedule linking this group; if one exists its schedule is checked
            // and focused, otherwise nothing is checked and SelectedSchedule returns null.
            var gisSchedule = _connection.Data.FindEntity<GISSchedule>(Utilities.GetPropertyNameFromEntityField(EntityField.GISSchedule_GISRadarSequenceGroupID), _gisRadarSequenceGroup.GISRadarSequenceGroupID);
            if (gisSchedule != null)
            {
                var schedule = _connection.Data.FindEntityByID<Schedule>(gisSchedule.ScheduleID);
                List<ITeldaliaTreeNode> list = new List<ITeldaliaTreeNode>();
                list.Add(schedule);
                lstSchedules.CheckedItems = list;
                lstSchedules.FocusNodeByData(gisSchedule.Schedule);
            }

            textBoxName.Text = gisRadarSequenceGroup.SequenceGroupName;
            spinEditInterval.Value = gisRadarSequenceGroup.Interval;
            this.checkEditInterval.Checked = gisRadarSequenceGroup.UseRadarRotationCount ? false : true;
            this.checkEditRotationCount.Checked = gisRadarSequenceGroup.UseRadarRotationCount ? true : false;
            // Enabled states are set directly from the check states just assigned.
            this.spinEditInterval.Enabled = this.checkEditInterval.Checked;
            this.spinEditRadarCount.Enabled = this.checkEditRotationCount.Checked;
            this.spinEditRadarCount.Value = gisRadarSequenceGroup.RadarRotationCount;
            // A radius outside the five values leaves the constructor's 400m selection.
            if (gisRadarSequenceGroup.Radius == 200)
            {
                comboBoxRadius.SelectedIndex = 0;
            }
            else if (gisRadarSequenceGroup.Radius == 400)
            {
                comboBoxRadius.SelectedIndex = 1;
            }
            else if (gisRadarSequenceGroup.Radius == 600)
            {
                comboBoxRadius.SelectedIndex = 2;
            }
            else if (gisRadarSequenceGroup.Radius == 800)
            {
                comboBoxRadius.SelectedIndex = 3;
            }
            else if (gisRadarSequenceGroup.Radius == 1000)
            { 
                comboBoxRadius.SelectedIndex = 4;
            }
            // The name is locked in Edit mode, which is why IsSaveOk checks the name only in Add
            // mode.
            textBoxName.Enabled = false;
            lstAutoRadarList.Visible = false;
        }

        #endregion

        #region Event Handler

        private void lstSchedules_CheckedChanged(object sender, EventArgs e)
        {
            // Replaces the checked set with the focused record, so checking a schedule drops any
            // earlier check and the list acts as a single choice.
            if (lstSchedules.CheckedItems.Count > 0)
            {
                List<ITeldaliaTreeNode> list = new List<ITeldaliaTreeNode>();
                list.Add(lstSchedules.FocusedDataRecord as ITeldaliaTreeNode);
                lstSchedules.CheckedItems = list;
            }
        }

        /// <summary>
        /// The preview opens only when the focused row resolves to a group through _connection and
        /// _gisConfiguration was set by the Add overload. The property is read twice, each a full
        /// scan.
        /// </summary>
        private void lstAutoRadarList_DoubleClick(object sender, EventArgs e)
        {
            if (GISRadarSequenceGroup == null || _gisConfiguration == null)
            {
                return;
            }
            FormPreviewAutoRadar formSelectRadar = new FormPreviewAutoRadar(_gisConfiguration);
            formSelectRadar.StartPosition = FormStartPosition.CenterScreen;
            formSelectRadar.LoadData(GISRadarSequenceGroup);
            formSelectRadar.ShowDialog();
        }

        /// <summary>
        /// Checking one mode box clears the other; unchecking does not check the other, so both can
        /// be off, and the properties then fall back to interval mode.
        /// </summary>
        private void checkEditInterval_CheckedChanged(object sender, EventArgs e)
        {
            this.spinEditInterval.Enabled = checkEditInterval.Checked;
            if (checkEditInterval.Checked)
            {
                this.checkEditRotationCount.Checked = false;
            }
        }

        private void checkEditRotationCount_CheckedChanged(object sender, EventArgs e)
        {
            this.spinEditRadarCount.Enabled = checkEditRotationCount.Checked;
            if (checkEditRotationCount.Checked)
            {
                this.checkEditInterval.Checked = false;
            }
        }

        /// <summary>
        /// Also reached by Enter through AcceptButton. On failure DialogResult is not set, so the
        /// dialog stays open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!IsSaveOk)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The focused node's Id is used as the index into MapPoints.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RemoveMapPoint(lstSetting.FocusedNode.Id);
        }

        private void lstSetting_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // Same guard as RemoveMapPoint plus a null-focus check, since FocusedNode.Id
                    // is read next.
                    if (_autoRadarSetting == null || lstSetting.FocusedNode == null || _autoRadarSetting.MapPoints.Count <= 1)
                    {
                        return;
                    }
                    RemoveMapPoint(lstSetting.FocusedNode.Id);
                    break;
            }
        }
        #endregion
    }
}
