using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// An Excel 97-2003 (.xls) document, written through NPOI's HSSF workbook. Cells that look
    /// alike share one cell style of the workbook.
    /// </summary>
    public class XlsDocument
    {
        readonly HSSFWorkbook book = new HSSFWorkbook();
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        readonly Workbook workbook;

        public XlsDocument()
        {
            workbook = new Workbook(this);
        }

        public Workbook Workbook { get { return workbook; } }

        public string FileName { get; set; }

        internal HSSFWorkbook Book { get { return book; } }

        /// <summary>
        /// Writes the document to FileName; an existing file is replaced only when overwrite is set.
        /// </summary>
        public void Save(bool overwrite)
        {
            using (FileStream stream = new FileStream(FileName, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
                book.Write(stream);
        }

        /// <summary>
        /// The cell style of the workbook that shows the given format, made the first time.
        /// </summary>
        internal ICellStyle GetStyle(XF xf)
        {
            string key = xf.Key;
            ICellStyle style;
            if (styles.TryGetValue(key, out style)) return style;

            style = book.CreateCellStyle();
            style.BorderTop = (BorderStyle)xf.TopLineStyle;
            style.TopBorderColor = xf.TopLineColor.Id;
            style.BorderBottom = (BorderStyle)xf.BottomLineStyle;
            style.BottomBorderColor = xf.BottomLineColor.Id;
            style.BorderRight = (BorderStyle)xf.RightLineStyle;
            style.RightBorderColor = xf.RightLineColor.Id;
            style.FillPattern = (FillPattern)xf.Pattern;
            style.FillForegroundColor = xf.PatternColor.Id;

            IFont font = book.CreateFont();
            font.FontHeight = xf.Font.Height;
            font.IsBold = xf.Font.Weight >= FontWeight.Bold;
            style.SetFont(font);

            styles.Add(key, style);
            return style;
        }
    }
}
