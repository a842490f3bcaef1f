/*
 * Provides a DevExpress Link that prints a bordered title and description header, an optional logo
 * and a logo caption, and a page header and footer with page number and print time. Setting Title,
 * Description, LogoImage or FitHeaderToWidth rebuilds the document when a PrintingSystem is
 * already attached. Print commands first go through CommandExecuting and QueryHandleCommand, so
 * subscribers can take over or allow a command before the base Link decides. CreateDocument must
 * attach the PrintingSystem before any header sizes are computed, because HeaderWidth is 0 until
 * one exists. Subclasses draw the body in CreateDetail and use DetailPageSize, which is the page
 * minus the header height.
 */
using DevExpress.XtraPrinting;
using Teldalia.SharedResources;
using System;
using System.Drawing;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.HelperClass.Print
{
    /// <summary>
    /// Marked non-CLS-compliant, which a class needs when it exposes DevExpress types that are
    /// themselves not CLS-compliant.
    /// </summary>
    [CLSCompliant(false)]
    public class PrintDataBase : Link, IPrintData
    {
        #region Constant Datas
        /// <summary>
        /// Fixed header box size in report units: 600 wide when not fitted to the page and always
        /// 100 high.
        /// </summary>
        protected const float bgHeaderWidth = 600;
        protected const float bgHeaderHeight = 100;
        protected const float logoWidth = 96;
        protected const float logoHeight = 96;
        #endregion

        #region Fields
        protected SizeF detailPageSize;
        protected string printTitle;
        protected string printDesc;
        protected Image logoImage;
        /// <summary>
        /// Defaults to the product name from the shared OEM resources and is drawn in red under the
        /// logo.
        /// </summary>
        private string logoString = OEMResources.ProductName;
        #endregion

        public event PrintCommandHandler CommandExecuting;
        /// <summary>
        /// Does nothing when there are no subscribers, so HandleCommand then falls through to the
        /// base handling.
        /// </summary>
        protected void OnCommandExecuting(PrintCommandArgs e)
        {
            if (CommandExecuting == null)
                return;
            CommandExecuting(this, e);
        }

        public event QueryPrintCommandHandler QueryHandleCommand;
        /// <summary>
        /// Returns false with no subscribers, and with several subscribers C# gives back only the
        /// return value of the last delegate invoked.
        /// </summary>
        protected bool OnQueryHandleCommand(QueryPrintCommandArgs e)
        {
            if (QueryHandleCommand == null)
                return false;
            return QueryHandleCommand(this, e);
        }

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PrintDataBase(string title, string desc)
        {
            InitializeData(title, desc, null);
        }
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PrintDataBase(string title, string desc, Image logo)
        {
            InitializeData(title, desc, logo);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 타이틀
        /// </summary>
        public string Title
        {
            get
            {
                return printTitle;
            }
            set
            {
                // Assigning the same string again does nothing, which avoids a document rebuild,
                // and a new value with a PrintingSystem attached regenerates every page.
                if (printTitle == value)
                    return;

                printTitle = value;

                if (PrintingSystem != null)
                {
                    CreateDocument();
                }
            }
        }
        /// <summary>
        /// 설명
        /// </summary>
        public string Description
        {
            get
            {
                return printDesc;
            }
            set
            {
                if (printDesc == value)
                    return;

                printDesc = value;

                if (PrintingSystem != null)
                {
                    CreateDocument();
                }
            }
        }
        /// <summary>
        /// 출력로고
        /// </summary>
        public Image LogoImage
        {
            get
            {
                return logoImage;
            }
            set
            {
                if (logoImage == value)
                    return;

                logoImage = value;

                if (PrintingSystem != null)
                {
                    CreateDocument();
                }
            }
        }
        /// <summary>
        /// 로고 문자
        /// </summary>
        public string LogoString
        {
            // Write-only, and unlike the other setters it does not rebuild, so a new caption shows
            // only on the next document creation.
            set
            {
                logoString = value;
            }
        }
        /// <summary>
        /// 너비맞추기여부
        /// </summary>
        protected bool fitHeaderToWidth = true;
        /// <summary>
        /// 너비에 맞추기
        /// </summary>
        public bool FitHeaderToWidth
        {
            get
            {
                return fitHeaderToWidth;
            }
            set
            {
                if (fitHeaderToWidth == value)
                    return;

                fitHeaderToWidth = value;

                if (PrintingSystem != null)
                {
                    CreateDocument();
                }
            }
        }
        /// <summary>
        /// 헤더 높이
        /// </summary>
        protected float HeaderHeight
        {
            get
            {
                return bgHeaderHeight;
            }
        }
        /// <summary>
        /// 헤더 너비
        /// </summary>
        protected float HeaderWidth
        {
            // Fitted width is the page's client width minus 4, for example 700 gives 696, and when
            // not fitted the width is always 600 whatever the page size.
            get
            {
                if (PrintingSystem == null)
                    return 0;
                if (FitHeaderToWidth)
                    return PrintingSystem.Graph.ClientPageSize.Width - 4;

                return bgHeaderWidth;
            }
        }
        /// <summary>
        /// 겟디테일페이지
        /// </summary>
        protected SizeF DetailPageSize
        {
            get { return detailPageSize; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the texts and logo without rebuilding, because no PrintingSystem is attached yet
        /// during construction.
        /// </summary>
        private void InitializeData(string title, string desc, Image logo)
        {
            printTitle = title;
            printDesc = desc;
            logoImage = logo;

            PageHeaderFooter phf = this.PageHeaderFooter as PageHeaderFooter;
            // Header and footer content lists are positional, left then center then right, so the
            // page counter ends up on the right of the header and the print date and time on the
            // left of the footer.
            phf.Header.Content.Add(string.Empty);
            phf.Header.Content.Add(string.Empty);
            phf.Header.Content.Add("[Page # of Pages #]");
            phf.Footer.Content.Add("[Date Printed][Time Printed]");
            phf.Footer.Content.Add(string.Empty);
            phf.Footer.Content.Add(string.Empty);
        }



        protected override void CreateDetail(BrickGraphics graph)
        {
            base.CreateDetail(graph);
        }
        protected override void CreateMarginalHeader(BrickGraphics graph)
        {
            // The logo is drawn before the base class adds its own marginal header bricks.
            DrawMarginHeader(graph);
            base.CreateMarginalHeader(graph);
        }
        protected override void CreateMarginalFooter(BrickGraphics graph)
        {
            base.CreateMarginalFooter(graph);
        }
        protected override void CreateInnerPageHeader(BrickGraphics graph)
        {
            // The title box is drawn into the inner page header before the base class, so it
            // appears at the top of each page's inner header area.
            DrawInnerHeader(graph);
            base.CreateInnerPageHeader(graph);
        }

        /// <summary>
        /// 안쪽 머리글을 그린다.
        /// </summary>
        /// <param name="graph">BrickGraphics 인스턴스</param>
        protected void DrawInnerHeader(BrickGraphics graph)
        {
            // Uses resource format strings with the title and description as the argument, and
            // both lines share the 12pt bold font set here.
            graph.Font = new Font("Tahoma", 12, FontStyle.Bold);

            string titleString = string.Format(Resources.ImagePrint_Title, this.Title);
            string descString = string.Format(Resources.ImagePrint_Description, this.Description);

            SizeF titleSize = graph.MeasureString(titleString);
            SizeF descSize = graph.MeasureString(descString);

            // Centers the box, for example a client width of 700 with a 600 header gives x = 50,
            // while a fitted 696 header gives x = 2.
            float x = graph.ClientPageSize.Width / 2 - HeaderWidth / 2;
            RectangleF r1 = new RectangleF(x, 0, HeaderWidth, HeaderHeight);


            // The box is filled white and outlined on all sides in the graphics' current border
            // color.
            graph.DrawRect(r1, BorderSide.All, Color.White, graph.BorderColor);

            float w = (HeaderWidth - 4);
            float h = (HeaderHeight - 4);
            // Text is inset 2 units inside the box, with the box's width and height reduced by 4
            // to keep that inset on both sides.
            graph.DrawString(titleString, Color.Black, new RectangleF(x + 2, 2, w, h), BorderSide.None);

            // The description starts just under the measured title height plus 4, and its height
            // is what remains of the 100-unit box.
            h = (HeaderHeight - (4 + titleSize.Height));
            graph.DrawString(descString, Color.Black, new RectangleF(x + 2, (4 + titleSize.Height), w, h), BorderSide.None);
        }
        /// <summary>
        /// 여백 상단을 그린다.
        /// </summary>
        /// <param name="graph">BrickGraphic 인스턴스</param>
        protected void DrawMarginHeader(BrickGraphics graph)
        {
            // Width and height are capped on their own, at 40 high and the header width, without
            // keeping the aspect ratio, so a 200x100 image under a 696 header is drawn 200x40.
            int logoHight = 40, logoWidth = Convert.ToInt32(HeaderWidth);

            if (LogoImage != null)
            {
                if (logoImage.Height < logoHight)
                {
                    logoHight = logoImage.Height;
                }
                if (logoImage.Width < logoWidth)
                {
                    logoWidth = logoImage.Width;
                }

                graph.DrawImage(LogoImage, new RectangleF(0, 0, logoWidth, logoHight), BorderSide.None, Color.White);
            }

            // 로고 문자
            graph.Font = new Font("Tahoma", 15, FontStyle.Bold | FontStyle.Italic);
            // The caption sits at y = 40, directly below the logo's maximum height, in a fixed
            // 235x50 box regardless of page width.
            graph.DrawString(logoString, Color.Red, new RectangleF(0, 40, 235, 50), BorderSide.None);
        }


        /// <summary>
        /// 커맨드 처리여부를 확인함
        /// </summary>
        /// <param name="command">PrintingSystemCommand</param>
        /// <param name="printControl">IPrintControl</param>
        /// <returns>처리여부</returns>
        public override bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
        {
            // A subscriber returning true lets this link accept the command even when the base
            // Link would refuse it, and false defers to the base answer.
            if (OnQueryHandleCommand(new QueryPrintCommandArgs(command, printControl)))
                return true;

            return base.CanHandleCommand(command, printControl);
        }

        /// <summary>
        /// 커맨드 처리를 먼저 처리함
        /// </summary>
        /// <param name="command">PrintingSystemCommand</param>
        /// <param name="args">Object[]</param>
        /// <param name="printControl">IPrintControl</param>
        /// <param name="handled">처리여부를 저장할 outparam</param>
        public override void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled)
        {
            // Subscribers see the command before the base Link, and only Handled = true stops the
            // base from running.
            PrintCommandArgs commandArgs = new PrintCommandArgs(command, args, printControl);

            OnCommandExecuting(commandArgs);
            if (commandArgs.Handled)
            {
                handled = true;
                return;
            }

            base.HandleCommand(command, args, printControl, ref handled);
        }

        /// <summary>
        /// 프린트시스템에 프린트 스타트
        /// </summary>
        /// <param name="printingSystem">PrintingSystem</param>
        public override void CreateDocument(PrintingSystem printingSystem)
        {
            // A null printing system is ignored, leaving any earlier document and page size as
            // they were.
            if (printingSystem == null)
                return;

            // Must be set before DetailPageSize is computed, because HeaderWidth and the property
            // setters test PrintingSystem for null.
            PrintingSystem = printingSystem;

            this.UpdatePageSettings();
            // The detail area is the client page less the 100-unit header, for example a client
            // height of 1000 gives a detail height of 900.
            detailPageSize = new SizeF(printingSystem.Graph.ClientPageSize.Width, printingSystem.Graph.ClientPageSize.Height - HeaderHeight);

            base.CreateDocument(printingSystem);
        }
        #endregion
    }
}
