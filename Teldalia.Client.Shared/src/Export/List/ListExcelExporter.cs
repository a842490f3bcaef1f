/*
 * Writes a DevExpress TreeList to an XLS worksheet: a header row of visible column captions, then
 * one row per node. Save fills one sheet and SaveList fills one sheet per tree list in the same
 * document. Both write the file only after every sheet is filled. Cell positions given to the
 * sheet start at 1, so the header is row 1 and data starts at row 2.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using XlsControl.TeldaliaXls;

namespace Teldalia.Client.Shared.Export.List
{
    public class ListExcelExporter
    {
        protected static void AddHeader(Worksheet sheet, TreeList treeList)
        {
            for (int i = 0; i < treeList.VisibleColumns.Count; i++)
            {
                AddHeader(sheet, i, treeList.VisibleColumns[i].Caption);
            }
        }
        protected static void AddCells(Worksheet sheet, TreeList treeList)
        {
            int row = 2;
            AddCells(sheet,treeList, treeList.Nodes, ref row);
        }

        /// <summary>
        /// Walks the nodes depth-first, writing each parent before its children. Because row is
        /// passed by ref, each level continues numbering where the last one stopped; for example, a
        /// root with two children fills rows 2, 3 and 4, and the next root lands on row 5.
        /// </summary>
        protected static void AddCells(Worksheet sheet, TreeList treeList, TreeListNodes nodes, ref int row)
        {
            foreach (TreeListNode item in nodes)
            {
                for (int i = 0; i < treeList.VisibleColumns.Count; i++)
                {
                    // GetDisplayText gives the text as shown in the control, so each cell is
                    // written as a string.
                    AddCell(sheet, row, i, item.GetDisplayText(treeList.VisibleColumns[i]));
                }
                row++;
                if (item.Nodes != null && item.Nodes.Count > 0)
                {
                    AddCells(sheet, treeList, item.Nodes, ref row);
                }
            }
        }

        public static void Save(TreeList treeList, string filePath, string sheetName)
        {
            XlsDocument doc = new XlsDocument();
            // A null or empty name falls back to "sheet1".
            Worksheet sheet = doc.Workbook.Worksheets.Add(string.IsNullOrEmpty(sheetName)?"sheet1":sheetName);
            AddHeader(sheet, treeList);
            AddCells(sheet, treeList);
            doc.FileName = filePath;
            doc.Save(true);
        }

        public static void SaveList(List<TreeList> treeLists, string filePath)
        {
            XlsDocument doc = new XlsDocument();
            Worksheet sheet;
            foreach (var item in treeLists)
            {
                // Each control's Name is used as is, without the fallback Save applies.
                sheet = doc.Workbook.Worksheets.Add(item.Name);
                AddHeader(sheet, item);
                AddCells(sheet, item);
            }
            doc.FileName = filePath;
            doc.Save(true);
        }

        public static Worksheet AddSheet(XlsDocument doc,string sheetName)
        {
            return doc.Workbook.Worksheets.Add(sheetName);
        }

        public static void AddHeader(Worksheet sheet, int colIndex, string callValue)
        {
            // The index is shifted by one because visible column indexes start at 0.
            Cell myCell = sheet.Cells.Add(1, colIndex + 1, callValue);
            myCell.TopLineStyle = 1;
            myCell.TopLineColor = Colors.Black;
            myCell.BottomLineStyle = 1;
            myCell.BottomLineColor = Colors.Black;
            myCell.RightLineStyle = 1;
            myCell.RightLineColor = Colors.Black;
            myCell.Font.Height = 200;
            myCell.Font.Weight = FontWeight.Bold;
            myCell.Pattern = 1;
            myCell.PatternColor = Colors.Silver;
        }

        public static Cell AddCell(Worksheet sheet, int row, int col, string value)
        {
            return sheet.Cells.Add(row, col + 1, value);
        }
    }
}
