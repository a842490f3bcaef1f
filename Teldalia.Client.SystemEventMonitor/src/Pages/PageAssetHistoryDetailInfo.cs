/*
 * Shows asset history records in a tree list, copies the selected rows as text and saves histories
 * to a file. Callers push data through UpdateViewAssetHistory, which binds the list to the tree,
 * or clears the tree when the list is null. Copying reads each selected node's values in the
 * displayed column order. An .xls save writes one sheet per dictionary entry, with the visible
 * column captions as headers. Any other extension is saved as CSV from the tree itself, and the
 * dictionary is not used.
 */
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Export.List;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using XlsControl.TeldaliaXls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.IO;



namespace Teldalia.Client.SystemEventMonitor.Pages
{
	public partial class PageAssetHistoryDetailInfo : TeldaliaPageBase
	{
		private string _siteName;

		public PageAssetHistoryDetailInfo()
		{
			InitializeComponent();
		}
		#region Public Properties
		public string SiteName
		{
			get { return _siteName; }
			set
			{
				if (_siteName != value)
				{
					_siteName = value;
				}
			}
		}


        public TeldaliaTreeList TreeList
        {
            get
            {
                return this.treeSub;
            }
        }
		#endregion



		#region Public Methods
		public void UpdateViewAssetHistory(List<AssetHistory> assetHistory)
		{
			OnEntityUpdated(assetHistory);
		}

		/// <summary>
		/// 선택된 노드의 컬럼텍스트를 반환합니다.
		/// </summary>
		public string GetSelNodeTexts()
		{
			string colText = string.Empty;
			string texts = string.Empty;
			// Each selected node gives one comma-joined line ending in CRLF, and nodes whose text
			// is empty are skipped. With no selection the result is an empty string.
			foreach (TreeListNode node in this.TreeList.Selection)
			{
				colText = GetColumnText(node);
				if (!string.IsNullOrEmpty(colText))
				{
					texts += string.Format("{0}\r\n", colText);
				}
			}
			return texts;
		}

		/// <summary>
		/// 리스트를 EXCEL이나 CSV파일로 저장한다.
		/// </summary>
		/// <param name="filePath">파일패쓰</param>
		public bool SaveList(string filePath, Dictionary<string, List<AssetHistory>> dicAssetHistorys)
		{
			try
			{
				string extension = System.IO.Path.GetExtension(filePath);

				if (String.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase))
				{
					XlsDocument doc = new XlsDocument();

					foreach (KeyValuePair<string, List<AssetHistory>> kvp in dicAssetHistorys)
					{
						string sheetName = kvp.Key;
						sheetName = sheetName.Replace("[", ""); // Sheetname can not contain "[", "]".
						sheetName = sheetName.Replace("]", "");

						XlsControl.TeldaliaXls.Worksheet sheet = ListExcelExporter.AddSheet(doc, sheetName);
						for (int iCol = 0; iCol < TreeList.VisibleColumns.Count; iCol++)
						{
							ListExcelExporter.AddHeader(sheet, iCol, TreeList.VisibleColumns[iCol].Caption);
						}
						List<AssetHistory> assetHistories = kvp.Value;
						// rowIndex is reset for each dictionary entry, so every sheet's data
						// starts at row index 2.
						int rowIndex = 2;
						foreach (AssetHistory assetHistory in assetHistories)
						{
							int cellIdx = 0;

							// Cells are written in a fixed order (date, model, change type,
							// description). VisibleColumns supplies only the header captions, so
							// this order does not follow the tree's columns.
							ListExcelExporter.AddCell(sheet, rowIndex, cellIdx, assetHistory.AssetChangeDateText);
							ListExcelExporter.AddCell(sheet, rowIndex, cellIdx + 1, assetHistory.DeviceModelName);
							ListExcelExporter.AddCell(sheet, rowIndex, cellIdx + 2, assetHistory.AssetChangeTypeText);
							ListExcelExporter.AddCell(sheet, rowIndex, cellIdx + 3, assetHistory.Description);

							rowIndex++;
						}
					}

					doc.FileName = filePath;
					doc.Save(true);
				}
				else
				{
					//Csv로 저장할때 시트구분에 대한 정의가 되어있지 않다.
					ListCsvExporter.Save(TreeList, filePath);
				}
				// True is returned only when the whole save finished without an exception.
				return true;
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(string.Format("Error raised when save list to file. the path is {0}", filePath), ex);
			}
			// Any exception is logged, and false is returned to the caller.
			return false;
		}
		#endregion

		#region Private Methods
		private string GetColumnText(TreeListNode node)
		{
			string colText = string.Empty;
			bool isFirstColumn = true;
			// Values are joined with a comma before every column but the first, so the values "A"
			// and "B" give "A,B". Entries that are not ColumnInfo are skipped, and null values
			// become empty text.
			foreach (object colInfo in this.TreeList.ViewInfo.ColumnsInfo.Columns)
			{
				DevExpress.XtraTreeList.ViewInfo.ColumnInfo col = colInfo as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;

				if (col != null)
				{
					if (!isFirstColumn)
					{
						colText += ",";
					}
					isFirstColumn = false;
					colText += Convert.ToString(node.GetValue(col.Column.AbsoluteIndex));
				}
			}
			return colText;
		}

		#endregion
	
        
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
        }

        protected void OnEntityUpdated(List<AssetHistory> entity)
        {
            // A null list clears the shown nodes but leaves DataSource unchanged. A non-null list
            // is bound and then refreshed.
            if (entity == null)
            {
                this.treeSub.ClearNodes();
                return;
            }
            treeSub.DataSource = entity;
            treeSub.RefreshDataSource();
        }


        protected override void Dispose(bool disposing)
        {
            // ControlDisposing is set first, so it already holds the flag while the components and
            // the base class are disposed.
            BeforeDisposeComponents(disposing);
            // 파생 클래스에서도 여기에서는 이벤트 핸들러 지우기라던지 하는 일을 하지 마세요.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
