/*
 * Shows event-log records in a multi-select tree list whose columns are bound to record fields,
 * and lets the host switch groups of those columns on or off and choose between short and long
 * time display. Each flag setter stores its value and, once the window handle exists, applies it
 * at once; before that, OnLoad applies every stored flag. Column visibility is always updated
 * before the find filter is rebuilt, because the filter's deny list is read from each column's
 * Visible state. Ctrl+F focuses the find filter, and Ctrl+C copies the selected rows as
 * comma-separated text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Common.Client;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
  public partial class PageLogView : XtraUserControl, ILogView
  {
    private bool showEventType;
    private bool showRelatedDevice;
    private bool showRelatedUser;
    private bool showRelatedHost;
    private bool useLongDateTime;

    public PageLogView()
    {
      InitializeComponent();

      // Only the Black skin gets custom row colours: even rows RGB(224,224,224), odd rows
      // LightGray. Every other skin keeps the tree list's defaults.
      switch (UserLookAndFeel.Default.SkinName)
      {
        case "Black":
          teldaliaTreeList1.Appearance.EvenRow.BackColor = Color.FromArgb(224, 224, 224);
          teldaliaTreeList1.Appearance.OddRow.BackColor = Color.LightGray;
          break;
      }
    }

    public TeldaliaTreeList TreeList
    {
      get { return teldaliaTreeList1; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowEventType
    {
      get { return showEventType; }
      set
      {
        // An unchanged value returns early, so repeated assignments do not rebuild the find
        // filter.
        if (showEventType == value)
        {
          return;
        }
        showEventType = value;
        // Before the handle is created only the flag is kept, and OnLoad applies it. Visibility
        // must be set first because UpdateFindFilter reads Column.Visible.
        if (IsHandleCreated)
        {
          UpdateColumnVisible();
          UpdateFindFilter();
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowRelatedDevice
    {
      get { return showRelatedDevice; }
      set
      {
        if (showRelatedDevice == value)
        {
          return;
        }
        showRelatedDevice = value;
        if (IsHandleCreated)
        {
          UpdateColumnVisible();
          UpdateFindFilter();
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowRelatedUser
    {
      get { return showRelatedUser; }
      set
      {
        if (showRelatedUser == value)
        {
          return;
        }
        showRelatedUser = value;
        if (IsHandleCreated)
        {
          UpdateColumnVisible();
          UpdateFindFilter();
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowRelatedHost
    {
      get { return showRelatedHost; }
      set
      {
        if (showRelatedHost == value)
        {
          return;
        }
        showRelatedHost = value;
        if (IsHandleCreated)
        {
          UpdateColumnVisible();
          UpdateFindFilter();
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UseLongDateTime
    {
      get { return useLongDateTime; }
      set
      {
        if (useLongDateTime == value)
        {
          return;
        }
        useLongDateTime = value;
        // The width changes relative to its current value. The early return above keeps it from
        // drifting, e.g. 80 becomes 110 on true and 80 again on false.
        if (IsHandleCreated)
        {
          colLogTime.Format.FormatString = useLongDateTime ? "G" : "T";
          colLogTime.Width += useLongDateTime ? 30 : -30;
        }
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      UpdateColumnVisible();
      UpdateFindFilter();

      colLogTime.Format.FormatString = useLongDateTime ? "G" : "T";
      // A long format chosen before load adds the same 30 that the setter adds later. A short
      // format keeps the designer width, which is already sized for "T".
      colLogTime.Width += useLongDateTime ? 30 : 0;
    }

    private void UpdateColumnVisible()
    {
      colEventType.Visible = showEventType;
      colRelatedDevice.Visible = showRelatedDevice;
      // One flag controls two columns each for user and host.
      colUserName.Visible = showRelatedUser;
      colUserRealName.Visible = showRelatedUser;
      colHostAddress.Visible = showRelatedHost;
      colHostType.Visible = showRelatedHost;
    }

    private void UpdateFindFilter()
    {
      // Both lists are emptied, and only the deny list is refilled, with the field names of hidden
      // columns.
      pageFindFilter1.DenyFindFilterFields.Clear();
      pageFindFilter1.ComparisonFields.Clear();

      foreach (TreeListColumn column in teldaliaTreeList1.Columns)
      {
        if (!column.Visible)
        {
          pageFindFilter1.DenyFindFilterFields.Add(column.FieldName);
        }
      }

      // The designer leaves TreeList null, so the filter has no list attached until the first
      // rebuild.
      pageFindFilter1.TreeList = teldaliaTreeList1;
    }

    private string GetColumnText(TreeListNode node)
    {
      String nodeString = String.Empty;
      bool isFirstColumn = true;
      // Reads the columns from the view info, so only displayed columns are used, in their
      // on-screen order. Values are joined by commas without quoting, and null values become empty
      // text through Convert.ToString.
      foreach (var element in teldaliaTreeList1.ViewInfo.ColumnsInfo.Columns)
      {
        var columnInfo = element as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;
        if (columnInfo != null)
        {
          if (!isFirstColumn)
          {
            nodeString += ",";
          }
          isFirstColumn = false;
          nodeString += Convert.ToString(node.GetValue(columnInfo.Column.AbsoluteIndex));
        }
      }
      return nodeString;
    }

    private void CopyDataToClipBoard()
    {
      string strRowData = String.Empty;
      // Each selected node becomes one line ending in CRLF. Nodes yielding empty text are skipped,
      // and if all are empty the clipboard keeps its previous content.
      foreach (TreeListNode node in teldaliaTreeList1.Selection)
      {
        string rowData = GetColumnText(node);
        if (!string.IsNullOrEmpty(rowData))
        {
          strRowData += string.Format("{0}\r\n", rowData);
        }
      }

      if (!string.IsNullOrEmpty(strRowData))
      {
        Clipboard.SetText(strRowData);
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Only key-down messages are acted on. The base handler still runs afterwards, and its
      // result is returned.
      if (msg.Msg == (int)SMsg.WM_KEYDOWN)
      {
        if (keyData == (Keys.F | Keys.Control))
        {
          pageFindFilter1.FocusFindFilter();
        }
        else if (keyData == (Keys.C | Keys.Control))
        {
          CopyDataToClipBoard();
        }
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    public void LoadData(IList list)
    {
      teldaliaTreeList1.TreeData = list;
      teldaliaTreeList1.RefreshDataSource();
    }

    private void teldaliaTreeList1_SelectionChanged(object sender, EventArgs e)
    {
      // Two or more selected rows show the label, e.g. 3 rows gives "(<SelectedItems text> : 3)".
      // With one or none the label is hidden and its text is left unchanged.
      lblSelectedItems.Visible = teldaliaTreeList1.Selection.Count > 1;
      if (teldaliaTreeList1.Selection.Count > 1)
      {
        lblSelectedItems.Text = String.Format("({0} : {1})", Resources.SelectedItems, teldaliaTreeList1.Selection.Count);
      }
    }
  }
}
