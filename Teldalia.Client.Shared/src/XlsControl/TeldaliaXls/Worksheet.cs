using NPOI.SS.UserModel;

namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// One worksheet; its cells are numbered from 1 (row 1, column 1 is A1).
    /// </summary>
    public class Worksheet
    {
        readonly Cells cells;

        internal Worksheet(XlsDocument doc, ISheet sheet)
        {
            cells = new Cells(doc, sheet);
        }

        public Cells Cells { get { return cells; } }
    }

    public class Cells
    {
        readonly XlsDocument doc;
        readonly ISheet sheet;

        internal Cells(XlsDocument doc, ISheet sheet)
        {
            this.doc = doc;
            this.sheet = sheet;
        }

        /// <summary>
        /// Puts the value's text in the cell at the 1-based row and column.
        /// </summary>
        public Cell Add(int row, int column, object value)
        {
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.CreateCell(column - 1);
            cell.SetCellValue(value == null ? string.Empty : value.ToString());
            return new Cell(doc, cell);
        }
    }
}
