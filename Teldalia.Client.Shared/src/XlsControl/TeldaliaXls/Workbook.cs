namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// The workbook of an XlsDocument: its worksheets.
    /// </summary>
    public class Workbook
    {
        readonly Worksheets worksheets;

        internal Workbook(XlsDocument doc)
        {
            worksheets = new Worksheets(doc);
        }

        public Worksheets Worksheets { get { return worksheets; } }
    }

    /// <summary>
    /// The worksheets of a workbook, in the order they were added.
    /// </summary>
    public class Worksheets
    {
        readonly XlsDocument doc;

        internal Worksheets(XlsDocument doc)
        {
            this.doc = doc;
        }

        public Worksheet Add(string name)
        {
            return new Worksheet(doc, doc.Book.CreateSheet(name));
        }
    }
}
