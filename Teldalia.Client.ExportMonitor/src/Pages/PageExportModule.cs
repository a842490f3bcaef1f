/*
 * Shows one owner's export tasks in a master grid bound to the handler's list for that owner, and
 * lets the user open an export folder, retry, cancel or remove entries. setGridDataSrc must run
 * first, because it binds the grid and stores ownerName, which every other method uses as the key
 * into DicExportTaskStatusDetailItems. Row handles from gridView1 are used directly as indexes
 * into that list, with sorting and filtering turned off in the designer. Cell drawing colors each
 * row by its task result and caches the bold and regular fonts it derives, disposing them together
 * with the control.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ExportMonitor.Pages
{
    public partial class PageExportModule : UserControl
    {
        #region local variant
        /// <summary>
        /// Key of the list the grid shows; it stays null until setGridDataSrc runs.
        /// </summary>
        private string ownerName;
        private ExportActionHandler exportActionHandler;
        /// <summary>
        /// Built lazily by GetCellFont and owned by this control; the Disposed handler set up in
        /// the constructor frees it.
        /// </summary>
        private Font boldCellFont;
        private Font regularCellFont;
        #endregion
        
        #region interface
        public PageExportModule(ExportActionHandler actionHandler)
        {
            InitializeComponent();
            exportActionHandler = actionHandler;
            // The designer's Dispose only releases components, so the cached cell fonts are freed
            // here.
            this.Disposed += (s, a) =>
            {
                if (boldCellFont != null) boldCellFont.Dispose();
                if (regularCellFont != null) regularCellFont.Dispose();
            };
        }
        #endregion

        #region public method

        /// <summary>
        /// 設定GridView上顯示的項目
        /// </summary>
        /// <param name="ownerName"></param>
        public void setGridDataSrc(string ownerName)
        {
            // The grid is bound to the handler's own list object, so later removals from that list
            // act on the rows shown.
            gridControl1.DataSource = exportActionHandler.DicExportTaskStatusDetailItems[ownerName];
            this.ownerName = ownerName;
        }

        /// <summary>
        /// 打開Grid裡focuse

        /// </summary>
        public void OpenFolder()
        {
            // A negative handle means no data row is focused, so nothing is opened.
            if (gridView1.FocusedRowHandle < 0)
                return;

            OpenFolder(gridView1.FocusedRowHandle);
        }

        /// <summary>
        /// 打開指定的列
        /// </summary>
        /// <param name="rowIndex"></param>
        public void OpenFolder(int rowIndex)
        {
            // 檢查濃度此uer是否有Status處理
            if (exportActionHandler.DicExportTaskStatusDetailItems.ContainsKey(ownerName))
            {
                // rowIndex is used directly as a list index, and explorer.exe receives the item's
                // ExportPath as its argument.
                ExportTaskStatusDetailItem currentItem = exportActionHandler.DicExportTaskStatusDetailItems[ownerName][rowIndex];
                Process.Start(new ProcessStartInfo("explorer.exe", currentItem.ExportPath));
            }
        }

        /// <summary>
        /// 取消Grid上指定項目
        /// </summary>
        public void CancelDownloadItem()
        {
            // Stops through the handler without looking at the focused or selected rows.
            exportActionHandler.StopDownload();
        }

        /// <summary>
        /// 重新下載Grid上指定項目
        /// </summary>
        public void RestartDownloadItem()
        {
            if (gridView1.FocusedRowHandle < 0)
                return;

            // 染後Clear

            List<Teldalia.Client.Shared.Export.ExportTaskItem> list = new List<Teldalia.Client.Shared.Export.ExportTaskItem>();
            SortedBindingList<ExportTaskStatusDetailItem> itemList = exportActionHandler.DicExportTaskStatusDetailItems[ownerName];
            // The focused row picks the task to retry, and every row of this owner's list that
            // refers to the same ExportTaskItem is retried along with it.
            ExportTaskStatusDetailItem focusedItem = itemList[gridView1.FocusedRowHandle];
            // 檢查濃度此uer是否有Status處理
            foreach(ExportTaskStatusDetailItem item in exportActionHandler.DicExportTaskStatusDetailItems[ownerName])
            {
                // Collects the focused row's task only once, even when several rows share one
                // task.
                if(item.OwnerName == this.ownerName && item.ExportTaskItem == focusedItem.ExportTaskItem)
                {
                    if(!list.Contains(item.ExportTaskItem))
                    {
                        list.Add(item.ExportTaskItem);
                    }

                }
            }

            // Tasks are gathered before removing because removing drops the rows they are read
            // from.
            for (int i = itemList.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps the indexes of rows not yet visited valid after each
                // Remove.
                if (list.Contains(itemList[i].ExportTaskItem))
                    itemList.Remove(itemList[i]);
            }

            foreach (var item in list)
            {
                // Each gathered task is passed to AddExportTask once, after all of its old rows
                // are gone.
                exportActionHandler.AddExportTask(item);
            }
        }

        /// <summary>
        /// 把Grid成展開的樣子

        /// </summary>
        /// <param name="index"></param>
        public void ExpandGrid(int index)
        {
            // index is a grid row handle, and the detail shown on expansion is gridView2, as
            // chosen in gridView1_MasterRowGetLevelDefaultView.
            gridView1.ExpandMasterRow(index);
        }

        /// <summary>
        /// 刪除Grid裡選中的項目
        /// </summary>
        public void RemoveSelectItems()
        {
            if (exportActionHandler.DicExportTaskStatusDetailItems.ContainsKey(ownerName))
            {
                SortedBindingList<ExportTaskStatusDetailItem> exportTaskStatusDetailItemList = exportActionHandler.DicExportTaskStatusDetailItems[ownerName];

                for (int i = gridView1.SelectedRowsCount - 1; i >= 0; i--)
                {
                    // Each pass reads GetSelectedRows again and maps the selected handle straight
                    // to a list index.
                    ExportTaskStatusDetailItem currentItem = exportTaskStatusDetailItemList[gridView1.GetSelectedRows()[i]];
                    
                    // 如果選中的項目是下載完成或出錯，才允許刪除
                    if (currentItem.TaskResult == ExportTaskResult.Success || currentItem.TaskResult == ExportTaskResult.Failed || currentItem.TaskResult == ExportTaskResult.Canceled)
                    {
                        // Rows in any other state, such as one still downloading, stay in the
                        // list.
                        exportTaskStatusDetailItemList.Remove(currentItem);
                    }
                }

                if(exportTaskStatusDetailItemList.Count == 0)
                {
                    // Once the owner's entry is dropped, OpenFolder and RemoveSelectItems do
                    // nothing for this owner until its list exists again.
                    exportActionHandler.DicExportTaskStatusDetailItems.Remove(ownerName);
                }
            }
        }
        
        /// <summary>
        /// 取得Grid的數量
        /// </summary>
        /// <returns></returns>
        public int GetGridRowCount()
        {
            return gridView1.RowCount;
        }

        #endregion

        #region private event handle
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            // For a row with no detail rows, clearing the cell button area in the first visible
            // column hides its expand button.
            if (e.Column.VisibleIndex == 0 && view.IsMasterRowEmpty(e.RowHandle))
            {
                (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).CellButtonRect = Rectangle.Empty;
            }

            // Set Grid Color
            try
            {
                // Any failure here, such as the owner's list having been removed, is logged in the
                // catch, and the cell keeps its default look.
                ExportTaskStatusDetailItem item = exportActionHandler.DicExportTaskStatusDetailItems[ownerName][e.RowHandle];
                
                if (item != null)
                {
                    if (e.Column.Name == this.colProgress.Name)
                    {
                        // While a task is downloading, the progress cell keeps its percent text;
                        // in any other state it shows the result text instead.
                        if (item.TaskResult != ExportTaskResult.DownLoad)
                        {
                            e.DisplayText = item.TaskResultText;
                        }
                    }

                    // Set BackColor
                    if (gridView1.IsRowSelected(e.RowHandle))
                    {
                        // Selection takes precedence over result coloring, so a selected row looks
                        // the same whatever its state.
                        e.Appearance.BackColor = Color.CornflowerBlue;
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.Font = GetCellFont(ref boldCellFont, e.Appearance.Font, FontStyle.Bold);
                    }
                    else
                    {
                        // A result other than these three keeps the default back color.
                        switch (item.TaskResult)
                        {
                            case ExportTaskResult.Success:
                                e.Appearance.BackColor = Color.LightGreen;
                                break;

                            case ExportTaskResult.Canceled:
                                e.Appearance.BackColor = Color.Orange;
                                break;

                            case ExportTaskResult.Failed:
                                e.Appearance.BackColor = Color.Red;
                                break;
                        }

                        // Set foreColor, if not, it's not work
                        e.Appearance.ForeColor = Color.Black;
                        // While the base font's name and size are unchanged, the cached font is
                        // reused, so drawing a cell does not create a new Font each time.
                        e.Appearance.Font = GetCellFont(ref regularCellFont, e.Appearance.Font, FontStyle.Regular);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        
        private Font GetCellFont(ref Font cache, Font baseFont, FontStyle style)
        {
            // A new font is built when none is cached or the base face or size has changed. For
            // example, if the base font moves from 9pt to 10pt, the 9pt cache is disposed and a
            // 10pt font in the requested style replaces it.
            if (cache == null || cache.Name != baseFont.Name || cache.Size != baseFont.Size)
            {
                // The old font is not disposed when it is the very object passed in as the base
                // font.
                if (cache != null && cache != baseFont) cache.Dispose();
                cache = new Font(baseFont, style);
            }
            return cache;
        }

        private void gridView1_MasterRowGetLevelDefaultView(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventArgs e)
        {
            // Every master row expands into gridView2.
            e.DefaultView = gridView2;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The cursor position is converted to grid coordinates for the hit test, and double
            // clicks outside a data row are ignored.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
            if (hitInfo.InRow && hitInfo.RowHandle >= 0)
            {
                OpenFolder(hitInfo.RowHandle);
            }
        }
        #endregion
    }
}
