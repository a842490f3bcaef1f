/*
 * Builds an Excel worksheet named after the product and fills it one data row per call, then
 * writes it to a file. Callers create the exporter, call XlsWriteLog for each row with Count
 * starting at 0, and finish with SaveAs. The first call, with Count 0, also writes a bold,
 * bordered, silver header row in row 1. Every data row is placed at row Count + 2 below it. All
 * calls share the single document and worksheet created with the instance.
 */
using System.Collections.Generic;
using XlsControl.TeldaliaXls;
using Teldalia.SharedResources;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    internal class ExportDeviceExcel
    {        
        /// <summary>
        /// Holds the whole workbook until SaveAs, so every row written by this instance lands in
        /// the same file.
        /// </summary>
        XlsDocument doc = new XlsDocument();  
        Worksheet sheet ;

        public ExportDeviceExcel()
        {
            // The worksheet is created once per instance; all AddCell calls write into it.
            sheet = doc.Workbook.Worksheets.Add(OEMResources.ProductName);
        }

        private void WriteTitleCells()
        {
            // Header columns are numbered from 1 in this fixed order. WriteDataCells places list
            // values by position, so reordering these lines shifts every header against its data
            // column.
            int cellColumn = 1;

            AddCell(1, cellColumn, Properties.Resources.DeviceEnable, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.DeviceName, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.Manufacturer, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.DeviceModelName, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.Description, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.NetAddress, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.Port, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.ChannelNo, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.LoginName, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.LoginPassword, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.DevicePTZEnable, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.DeviceCode, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.CameraCode, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.SiteName, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.GroupName, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.ConfigURL, true);
            cellColumn++;

            AddCell(1, cellColumn, Properties.Resources.FullPath, true);
            cellColumn++;
                       
        }

        /// <summary>
        /// add cell
        /// </summary>
        /// <param name="cellRow">row</param>
        /// <param name="cellColumn">column</param>
        /// <param name="cellValue">value</param>
        /// <param name="title">is title line</param>
        private void AddCell(int cellRow, int cellColumn, object cellValue,bool title)
        {
            // Data cells pass title as false and keep the default style; only header cells get
            // borders, bold font and fill.
            Cell cell = sheet.Cells.Add(cellRow, cellColumn, cellValue);
            if (title)
            {
                // thin border lines
                cell.TopLineStyle = 1;
                cell.TopLineColor = Colors.Black;

                cell.BottomLineStyle = 1;
                cell.BottomLineColor = Colors.Black;

                cell.RightLineStyle = 1;
                cell.RightLineColor = Colors.Black;

                cell.Font.Height = 200;
                cell.Font.Weight = FontWeight.Bold;

                // solid fill
                cell.Pattern = 1;
                cell.PatternColor = Colors.Silver;
            }
        }


        /// <summary>
        /// write data cell
        /// </summary>
        private void WriteDataCells(List<string> dataList, int Count)
        {
            // Values go left to right from column 1 in list order, with no check against the 17
            // header columns.
            int cellColumn = 1;

            foreach(string str in dataList )
            {
                // Row 1 is the header, so Count 0 lands in row 2 and Count 5 in row 7; reusing a
                // Count writes into the same row again.
                AddCell(Count + 2, cellColumn, str, false);
                cellColumn++;
            }
        }


        /// <summary>
        /// Write a data row to Excel, with the title row before the first one
        /// </summary>
        public void XlsWriteLog( List<string> dataList, int Count)
        {
           
            // The header is written only when Count is 0, so a caller that starts counting at 1
            // gets a sheet without a title row.
            if( Count == 0 )
            {
                WriteTitleCells();
            }

            WriteDataCells(dataList, Count);

        }

        public void SaveAs(string saveFileName)
        {
            // Rows are held in memory until this point, so SaveAs should come after the last
            // XlsWriteLog call.
            doc.FileName = saveFileName;
            doc.Save(true);
        }
    }
}
