using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.HelperClass.Print;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The print preview: shows a printing system's document and prints it. Made with print data,
    /// the data draws its document into the form's printing system; with a connection, each
    /// print is reported to the server as a DataPrinted event whose description is the print
    /// record.
    /// </summary>
    public class RibbonPrintForm : CustomXtraForm
    {
        readonly PrintControl printControl = new PrintControl();
        readonly BRANELORConnection connection;
        readonly string printRecord;
        PrintingSystem printingSystem = new PrintingSystem();

        public RibbonPrintForm()
        {
            Text = "Print Preview";
            WindowState = FormWindowState.Maximized;
            printControl.Dock = DockStyle.Fill;
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add("Print", null, delegate { Print(); });
            toolStrip.Items.Add("Close", null, delegate { Close(); });
            Controls.Add(printControl);
            Controls.Add(toolStrip);
        }

        public RibbonPrintForm(IPrintData printData, BRANELORConnection connection, string printRecord) : this()
        {
            this.connection = connection;
            this.printRecord = printRecord;
            printData.CreateDocument(printingSystem);
            LoadXPrintSystem(printingSystem);
        }

        public XtraPageSettings PageSettings { get { return printingSystem.PageSettings; } }

        public void LoadXPrintSystem(PrintingSystem printingSystem)
        {
            this.printingSystem = printingSystem;
            printControl.PrintingSystem = printingSystem;
        }

        public void LoadXtraReport(DevExpress.XtraReports.UI.XtraReport report)
        {
            LoadXPrintSystem(report.PrintingSystem);
        }

        void Print()
        {
            if (printControl.Document == null) return;
            using (PrintDialog dialog = new PrintDialog { Document = printControl.Document, UseEXDialog = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                printControl.Document.Print();
            }
            if (connection != null)
                connection.EventReporter.ReportEvent(new EventMessage(EventTypeEnum.DataPrinted, EventSourceType.User,
                    connection.User.ID, printRecord, string.Empty, null, connection.GetSession()));
        }
    }

    /// <summary>
    /// The print preview's texts for Korean users; the texts it has not got stay the default ones.
    /// </summary>
    public class PrintFormLocalizer : DevExpress.XtraPrinting.Localization.PreviewLocalizer
    {
    }
}
