/*
 * Prints a list of images, one per detail-page band, each under its name and date and time, on top
 * of the PrintDataBase header and logo. CreateDetail places item i at a vertical offset of i times
 * DetailPageSize.Height and fits the image into what remains of that band when AutoSizeImage is
 * on. PrintImageItem is the plain holder for each image with its name and time.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Drawing;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.HelperClass.Print
{
	#region PrintImageData Class	
    /// <summary>
    /// 이미지 출력 데이터
    /// </summary>
    public class PrintImageData : PrintDataBase
    {
        #region Fields
        /// <summary>
        /// Defaults to false, so images larger than their band are drawn at full size unless this
        /// is turned on.
        /// </summary>
        bool autoSizeImage;
        List<PrintImageItem> imageItems = new List<PrintImageItem>();
        #endregion

        #region Constructors
        public PrintImageData(string title, string desc): base(title, desc)
		{
		}

        public PrintImageData(string title, string desc, Image logo)
            : base(title, desc, logo)
		{
		}

		#endregion

		#region Properties
        /// <summary>
        /// 출력아이템
        /// </summary>
        public List<PrintImageItem> Items
        {
            get
            {
                return imageItems;
            }
            // Replacing or editing the list does not rebuild the document, unlike AutoSizeImage,
            // so changes appear on the next CreateDocument.
            set
            {
                imageItems = value;
            }
        }
        /// <summary>
        /// 자동으로 사이즈 조절
        /// </summary>
        public bool AutoSizeImage
        {
            get
            {
                return autoSizeImage;
            }
            set
            {
                // Rebuilds only on an actual change and only when a PrintingSystem is attached.
                if (autoSizeImage == value)
                    return;

                autoSizeImage = value;

                if (PrintingSystem != null)
                {
                    CreateDocument();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 프린트
        /// </summary>
        /// <param name="graph">BrickGraphics</param>
        protected override void CreateDetail(BrickGraphics graph)
        {
            base.CreateDetail(graph);

            SizeF size = DetailPageSize;
            // Uses the same centering formula as the inner header, so the text lines start at the
            // header box's left edge.
            float x = size.Width / 2 - HeaderWidth / 2;

            graph.Font = new Font("Tahoma", 9, FontStyle.Bold | FontStyle.Underline);

            // Each item's Image must be non-null, because its Width and Height are read for every
            // item.
            foreach (PrintImageItem item in Items)
            {
                string nameString = string.Format(Resources.ImagePrint_Name, item.Name);
                string dtString = string.Format(Resources.ImagePrint_DatTime, item.DateTime.ToString());

                SizeF nameSize = graph.MeasureString(nameString);
                SizeF dtSize = graph.MeasureString(dtString);

                float y = 10;

                // 현재인덱스
                int currIndex = Items.IndexOf(item);
                // IndexOf returns the first match, so an item added twice is drawn twice in the
                // same band.
                if (currIndex != 0)
                {
                    // Each item owns one detail-height band, for example with a band of 900 the
                    // third item (index 2) starts at y = 10 + 1800 = 1810.
                    y += DetailPageSize.Height * currIndex;
                }

                graph.DrawString(nameString, Color.Black, new RectangleF(x, y, nameSize.Width + 2, nameSize.Height), BorderSide.None);
                // Name and date lines are stacked with a 2-unit gap, and height marks where the
                // image begins, 2 units under the date line.
                y += nameSize.Height + 2;
                graph.DrawString(dtString, Color.Black, new RectangleF(x, y, dtSize.Width + 2, dtSize.Height), BorderSide.None);
                float height = y + 2 + dtSize.Height;

                // 그림 그릴 크기.
                float imgHeight = DetailPageSize.Height * (currIndex + 1) - height;
                // 이미지의 크기가 보일공간보다 큰가?
                if (item.Image.Width > ((int)DetailPageSize.Width - 4) || item.Image.Height > imgHeight)
                {
                    // 조절할것인가?
                    if (AutoSizeImage)
                    {
                        // 그림의 추정 크기를 계산함.
                        float estWidth = item.Image.Width;
                        float estHeight = item.Image.Height;

                        // Width is reduced first, keeping proportions, for example a detail width
                        // of 700 and a 1400x800 image give 696 wide and about 397.7 high.
                        if (estWidth > DetailPageSize.Width - 4)
                        {
                            estWidth = DetailPageSize.Width - 4;
                            estHeight = (estWidth * item.Image.Height) / item.Image.Width;
                        }
                        // If the height still does not fit, it is set to the band space minus 4
                        // and the width is scaled to match, so the final size never overruns the
                        // band.
                        if (estHeight > imgHeight)
                        {
                            estHeight = imgHeight - 4;
                            estWidth = (estHeight * item.Image.Width) / item.Image.Height;
                        }
                        // 출력
                        graph.DrawImage(item.Image, new RectangleF(DetailPageSize.Width / 2 - estWidth / 2, height, estWidth, estHeight));
                    }
                    else
                    {
                        // Without auto-sizing the image keeps its pixel size, centered
                        // horizontally, and may extend past its band into the next item's area.
                        graph.DrawImage(item.Image, new RectangleF(DetailPageSize.Width / 2 - item.Image.Width / 2, height, item.Image.Width, item.Image.Height));
                    }
                }
                else
                {
                    // Image.Width is an int, so the halving for centering uses integer division
                    // and drops half a unit for odd widths.
                    graph.DrawImage(item.Image, new RectangleF(DetailPageSize.Width / 2 - item.Image.Width / 2, height, item.Image.Width, item.Image.Height));
                }

            }
        }


        /// <summary>
        /// Adds nothing to the base, and all layout setup, including DetailPageSize, happens in
        /// PrintDataBase.CreateDocument.
        /// </summary>
        public override void CreateDocument(PrintingSystem printingSystem)
        {
            base.CreateDocument(printingSystem);
        }
		#endregion
    }
	#endregion

	#region PrintImageItem Class	
    /// <summary>
    /// 출력할 이미지 아이템
    /// </summary>
    public class PrintImageItem
    {
        #region Fields
        string imageName;
        DateTime imageDateTime;
        Image printImage;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the values as given with no validation, and CreateDetail later needs a non-null
        /// image.
        /// </summary>
        public PrintImageItem(string name, DateTime dateTime, Image image)
		{
            imageName = name;
            imageDateTime = dateTime;
            printImage = image;
		}

		#endregion

		#region Properties
        /// <summary>
        /// 이름
        /// </summary>
        public string Name
        {
            get { return imageName; }
            set { imageName = value; }
        }
        /// <summary>
        /// Datetime
        /// </summary>
        public DateTime DateTime
        {
            get { return imageDateTime; }
            set { imageDateTime = value; }
        }
        /// <summary>
        /// 이미지
        /// </summary>
        public Image Image
        {
            get { return printImage; }
            set { printImage = value; }
        }
		#endregion
    }
	#endregion
}
