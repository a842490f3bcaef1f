/*
 * A rectangular chart cell that paints itself off-screen into a private bitmap sized to its
 * bounds, then copies that bitmap onto a caller-supplied Graphics, either opaque or at half
 * opacity. Every geometry change goes through SetRectangle, which throws away and recreates the
 * bitmap and its Graphics. Draw picks a pen and brush by state, with disabled checked before
 * selected and selected before normal, then fills, outlines, centers the text and blits the
 * result. One resize handle on the right edge, at mid-height, supports hit testing, dragging and
 * yellow tracker painting while the cell is selected.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.HorzBarControl.Cells {
    /// <summary>
    /// 渲染单元格类，用于进行图表绘制。	
    /// <para>
    /// 每个单元格内已由控件分配了唯一的标识CellID,请应用程序保留此ID,以便后续作
    /// 为参数使用。
    /// </para>
    /// </summary>
    public class DrawCell : IDisposable, IDrawCell {
        /// <summary>
        /// 是否选中
        /// </summary>
        private bool selected;

        /// <summary>
        /// 单元格ID值
        /// </summary>
        private int cellID;
        /// <summary>
        /// 正常状态下显示的底色，默认为系统默认颜色
        /// </summary>
        private CellAppearance normalAppear = new CellAppearance();

        /// <summary>
        /// 选中状态下显示的底色，默认为系统默认颜色
        /// </summary>
        private CellAppearance selectAppear = new CellAppearance();

        /// <summary>
        /// 禁用状态下显示的底色，默认为系统默认颜色
        /// </summary>
        private CellAppearance disabledAppear = new CellAppearance();

        /// <summary>
        /// 单元格显示文本
        /// </summary>
        private String cellText = "";

        /// <summary>
        /// 单元格客户区域
        /// </summary>
        private Rectangle clientRect;

        /// <summary>
        /// 单元格区域
        /// </summary>
        private Rectangle cellRect;

        /// <summary>
        /// 单元格位图
        /// </summary>
        private Bitmap cellBitmap;

        /// <summary>
        /// 单元格图形渲染对象
        /// </summary>
        private Graphics cellGraphics;
        
        /// <summary>
        /// 单元格是否可用
        /// </summary>
        private Boolean enabled = true;

        /// <summary>
        /// 单元格是否画边框
        /// </summary>
        private Boolean drawBorder = true;

        /// <summary>
        /// 图形透明转换属性
        /// </summary>
        private ImageAttributes imageAttr = new ImageAttributes();

        /// <summary>
        /// 图形透明矩阵
        /// </summary>
        private ColorMatrix colorMatrix = new ColorMatrix();

        /// <summary>
        /// 单元格的值
        /// </summary>
        private object cellValue;

        /// <summary>
        /// Copies the rectangle's four values into the int constructor; a rectangle with zero or
        /// negative width or height leaves the cell without a bitmap, so Draw does nothing until it
        /// is resized.
        /// </summary>
        public DrawCell(Rectangle rect) :
            this(rect.X, rect.Y, rect.Width, rect.Height) {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public DrawCell(int x, int y, int width, int height) {
            // Must run first, because it allocates the bitmap and Graphics that Draw needs.
            SetRectangle(x, y, width, height);

            //给单元格分配唯一ID
            cellID = GetHashCode();
            // Matrix33 scales source alpha; 1.0 keeps blits fully opaque, and EnableAlphaBlending
            // later edits this same matrix.
            colorMatrix.Matrix33 = 1.0f;
            // GDI+ takes the matrix values at this call, so a later change to colorMatrix only
            // takes effect once SetColorMatrix is called again.
            imageAttr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }

        #region 属性
        /// <summary>
        /// 是否选中
        /// </summary>
        public Boolean Selected {
            get {
                return selected;
            }
            // Changing selection triggers no repaint; the caller has to call Draw and DrawTracker
            // again to show it.
            set {
                selected = value;
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public Boolean Enabled {
            get {
                return enabled;
            }
            set {
                enabled = value;
            }
        }

        /// <summary>
        /// 正常状态下的外观设置
        /// </summary>
        public CellAppearance NormalAppearance {
            get {
                return normalAppear;
            }
            // Draw and DrawText read the appearance objects on every call, so replacing or
            // mutating one shows up on the next Draw.
            set {
                normalAppear = value;
            }
        }

        /// <summary>
        /// 选中状态下的外观设置
        /// </summary>
        public CellAppearance SelectAppearance {
            get {
                return selectAppear;
            }
            set {
                selectAppear = value;
            }
        }

        /// <summary>
        /// 禁用状态下的外观设置
        /// </summary>
        public CellAppearance DisabledAppearance {
            get {
                return disabledAppear;
            }
            set {
                disabledAppear = value;
            }
        }

        /// <summary>
        /// 单元格ID值，用于识别不同的区间。
        /// </summary>
        public int CellID {
            get {
                return cellID;
            }
            // Replaces the hash-code-based ID set in the constructor; nothing here checks the new
            // value for uniqueness.
            set {
                cellID = value;
            }
        }

        /// <summary>
        /// 单元格显示的文本
        /// </summary>
        public String Text {
            get {
                return cellText;
            }
            // DrawText reads Text.Length, so this value must not be null when drawing; an empty
            // string just skips the text.
            set {
                cellText = value;
            }
        }

        /// <summary>
        /// 单元格是否显示边框
        /// </summary>
        public bool DrawBorder {
            get {
                return drawBorder;
            }
            set {
                drawBorder = value;
            }
        }
        #endregion

        #region IDrawCell成员
        /// <summary>
        /// 设置单元格的位置和大小
        /// </summary>
        public Rectangle Bounds {
            get {
                return cellRect;
            }
            set {
                // Skipping equal rectangles avoids reallocating the bitmap; Move relies on this
                // when both deltas are zero.
                if (cellRect == value)
                    return;

                SetRectangle(value.X, value.Y, value.Width, value.Height);
            }
        }

        /// <summary>
        /// 单元格位置
        /// </summary>
        public int Left {
            get {
                return this.Bounds.Left;
            }
            set {
                if (Bounds.Left == value)
                    return;

                // Only X changes, yet SetRectangle still recreates the bitmap at the same size.
                SetRectangle(value, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height);
            }
        }

        /// <summary>
        ///  单元格位置
        /// </summary>
        public int Top {
            get {
                return this.Bounds.Top;
            }
            set {
                if (Bounds.Top == value)
                    return;

                SetRectangle(this.Bounds.X, value, this.Bounds.Width, this.Bounds.Height);
            }
        }

        /// <summary>
        /// 单元格右边位置
        /// </summary>
        public int Right {
            get {
                // Derived as X + Width, so it is exclusive: a pixel at Right lies outside
                // Bounds.Contains.
                return this.Bounds.Right;
            }
        }

        /// <summary>
        /// 单元格底边位置
        /// </summary>
        public int Bottom {
            get {
                return this.Bounds.Bottom;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width {
            get {
                return this.Bounds.Width;
            }
            set {
                if (Bounds.Width == value)
                    return;

                // A width of zero or less drops the bitmap, and Draw then returns early.
                SetRectangle(this.Bounds.X, this.Bounds.Y, value, this.Bounds.Height);
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height {
            get {
                return this.Bounds.Height;
            }
            set {
                if (Bounds.Height == value)
                    return;

                SetRectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width, value);
            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        public Size Size {
            get {
                return this.Bounds.Size;
            }
            set {
                if (Bounds.Size == value)
                    return;

                SetRectangle(this.Bounds.X, this.Bounds.Y, value.Width, value.Height);
            }
        }

        /// <summary>
        /// 客户区域
        /// </summary>
        public Rectangle ClientRectangle {
            get {
                // Always at (0,0) with the cell's size, because it addresses pixels inside
                // cellBitmap rather than on the parent surface.
                return clientRect;
            }
        }
    
        /// <summary>
        /// 单元格的值，专为应用程序设置的一个属性，应用程序可以通过此属性保存些数据
        /// </summary>
        public object Value {
            get {
                return cellValue;
            }
            set {
                // Caller-owned data; nothing in this class reads it.
                cellValue = value;
            }
        }
        #endregion

        /// <summary>
        /// The single place where bounds change; it keeps cellRect, clientRect, cellBitmap and
        /// cellGraphics consistent with each other.
        /// </summary>
        private void SetRectangle(int x, int y, int width, int height) {
            cellRect.X = x;
            cellRect.Y = y;
            cellRect.Width = width;
            cellRect.Height = height;

            clientRect.X = 0;
            clientRect.Y = 0;
            clientRect.Width = width;
            clientRect.Height = height;

            // The old Graphics draws into the old bitmap, so it is released before that bitmap.
            if (cellGraphics != null)
                cellGraphics.Dispose();
            if (cellBitmap != null)
                cellBitmap.Dispose();

            // Bitmap throws on non-positive dimensions, so an empty size leaves both fields null
            // instead, e.g. Width = 0 gives no bitmap.
            if (clientRect.Width > 0 && clientRect.Height > 0) {
                cellBitmap = new System.Drawing.Bitmap(clientRect.Width, clientRect.Height);
                cellGraphics = Graphics.FromImage(cellBitmap);
            }
            else {
                cellBitmap = null;
                cellGraphics = null;
            }
        }

        private void DrawText(System.Drawing.Graphics g) {
            // Empty text draws nothing and allocates no brush.
            if (Text.Length == 0)
                return;

            SolidBrush backBrush;
            SizeF strSize;
            Font drawFont;
            PointF strPos = new PointF();

            //计算文本显示位置
            if (Selected) {
                // Only Selected is checked here, so a disabled cell draws its text in the selected
                // or normal text color and font.
                backBrush = new SolidBrush(SelectAppearance.ForeColor);
                drawFont = SelectAppearance.Font;
            }
            else {
                backBrush = new SolidBrush(NormalAppearance.ForeColor);
                drawFont = NormalAppearance.Font;
            }
            // The measured width is compared against Bounds.Width, which equals
            // ClientRectangle.Width.
            strSize = g.MeasureString(Text, drawFont);
            //如果单元格太窄,则显示省略号
            if (strSize.Width >= this.Bounds.Width) {
                // Example: for a cell 40 px wide and text measuring 55 px, a centered "..." is
                // drawn instead; if even that is wider, it is still drawn and clipped by the
                // bitmap.
                strSize = g.MeasureString("...", drawFont);
                // ClientRectangle.Width / 2 is integer division before the float subtraction; e.g.
                // width 41 gives 20 - strSize.Width/2.
                strPos.X = ClientRectangle.Width / 2 - strSize.Width / 2;
                strPos.Y = ClientRectangle.Height / 2 - strSize.Height / 2;
                g.DrawString("...", drawFont, backBrush, strPos);
            }
            else {
                // Centers the text; e.g. a 100x20 client area with text measuring 60x14 gives X =
                // 50 - 30 = 20 and Y = 10 - 7 = 3.
                strPos.X = ClientRectangle.Width / 2 - strSize.Width / 2;
                strPos.Y = ClientRectangle.Height / 2 - strSize.Height / 2;
                g.DrawString(Text, drawFont, backBrush, strPos);
            }

            // Only the brush is created here; the font belongs to the appearance and is not
            // disposed.
            backBrush.Dispose();
        }

        /// <summary>
        /// 是否允许透明化，半透明会降低画图效率，只用于需要进行动画画图时使用。
        /// </summary>
        /// <param name="enable"></param>
        public void EnableAlphaBlending(bool enable) {
            // At 0.5, each source pixel's alpha is halved during the blit in Draw, so the surface
            // under the cell shows through.
            if (enable) {
                colorMatrix.Matrix33 = 0.5f;
            }
            else {
                colorMatrix.Matrix33 = 1.0f;
            }
            // Re-applies the edited matrix; without this call the new alpha would not reach the
            // blit.
            imageAttr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }

        #region IDrawCell成员
        /// <summary>
        /// 画图，使它显示在指定的图形中。
        /// </summary>
        /// <param name="g">显示该单元格的图形对象,请应用程序给入正确的图形对象</param>
        public void Draw(Graphics g) {
            // A zero-size cell has no bitmap, so nothing is drawn, not even the tracker area.
            if (cellBitmap == null || cellGraphics == null)
                return;

            // The border is drawn to Width-1 and Height-1 because DrawRectangle covers one more
            // pixel than its size; a 100x20 cell is outlined over x 0..99 and y 0..19.
            Pen pen;
            // After painting, the bitmap is copied 1:1 into Bounds on g through imageAttr, so the
            // alpha setting from EnableAlphaBlending applies to the whole cell.
            SolidBrush backBrush;

            //根据状态设置画图参数
            if (!Enabled) {
                // Disabled wins over Selected, so a cell that is both uses the disabled border and
                // background.
                pen = new Pen(DisabledAppearance.BorderColor, DisabledAppearance.BorderWidth);
                backBrush = new SolidBrush(DisabledAppearance.BackColor);
            }
            else if (Selected) {
                pen = new Pen(SelectAppearance.BorderColor, SelectAppearance.BorderWidth);
                backBrush = new SolidBrush(SelectAppearance.BackColor);
            }
            else {
                pen = new Pen(NormalAppearance.BorderColor, NormalAppearance.BorderWidth);
                backBrush = new SolidBrush(NormalAppearance.BackColor);
            }

            //画背景
            cellGraphics.FillRectangle(backBrush, ClientRectangle);

            //画边框
            if (DrawBorder)
                cellGraphics.DrawRectangle(pen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            //画文本
            DrawText(cellGraphics);

            //将图像显示到指定图形
            g.DrawImage(cellBitmap, Bounds, 0, 0, Bounds.Width, Bounds.Height, GraphicsUnit.Pixel, imageAttr);

            // Pen and brush are created per call and freed after the blit has finished using them.
            pen.Dispose();
            backBrush.Dispose();
        }

        /// <summary>
        /// 控点数
        /// </summary>
        public int HandleCount {
            get {
                // There is a single handle, number 1, on the right edge; HitTest and DrawTracker
                // loop from 1 to this value.
                return 1;
            }
        }

        /// <summary>
        /// 返回控制点索引
        /// </summary>
        /// <param name="point">测试点</param>
        /// <returns>-1表示没找到控制点，0表示该单元格，1表示控制点</returns>
        public int HitTest(Point point) {
            // Handles are tested only while selected, and before the body, so the handle strip
            // wins where it overlaps the cell.
            if (Selected) {
                for (int i = 1; i <= HandleCount; i++) {
                    // Example: Bounds (10,20,100,30) gives handle rect x 107..113; point (110,25)
                    // returns 1 when selected and -1 otherwise, since x 110 equals Right, which
                    // Contains excludes.
                    Rectangle r = GetHandleRectangle(i);
                    if (r.Contains(point) == true)
                        return i;
                }
            }
            // Returns 0 for a point inside the body, or -1 when both the handles and the body
            // miss.
            if (Bounds.Contains(point) == true)
                return 0;
            return -1;
        }

        /// <summary>
        /// 移动控制点到指定位置
        /// </summary>
        /// <param name="point">目标位置</param>
        /// <param name="handleNumber">控制点编号</param>
        /// <returns>true表示移动成功，false表示失败</returns>
        public bool MoveHandleTo(Point point, int handleNumber) {
            int left, top, right, bottom;

            left = Bounds.Left;
            top = Bounds.Top;
            right = Bounds.Right;
            bottom = Bounds.Bottom;
            // Any handleNumber other than 1 leaves the coordinates unchanged, but it still passes
            // the checks below and rebuilds the bitmap.
            switch (handleNumber) {
                case 1:
                    right = point.X;
                    break;
            }
            // Rejects widths of 1 or less, including dragging past the left edge; e.g. left 10
            // with point.X 11 gives width 1, returns false and leaves Bounds unchanged.
            if (right - left <= 1)
                return false;
            // Height is never changed by the switch, so a cell 1 px tall can never be resized.
            if (bottom - top <= 1)
                return false;

            SetRectangle(left, top, right - left, bottom - top);
            return true;
        }

        /// <summary>
        /// 返回控制点的坐标
        /// </summary>
        /// <param name="handleNumber">控制点的编号</param>
        /// <returns>控制点的坐标</returns>
        public Point GetHandle(int handleNumber) {
            int x, y, yCenter;

            // Height / 2 is integer division, so an odd height rounds the center upward.
            yCenter = Bounds.Y + Bounds.Height / 2;
            // Unknown handle numbers fall through to the top-left corner.
            x = Bounds.X;
            y = Bounds.Y;

            switch (handleNumber) {
                case 1:
                    // Example: Bounds (10,20,100,30) puts handle 1 at (110,35).
                    x = Bounds.Right;
                    y = yCenter;
                    break;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// 返回光标类型
        /// </summary>
        /// <param name="handleNumber">控制点的编号</param>
        /// <returns>光标类型</returns>
        public Cursor GetHandleCursor(int handleNumber) {
            Cursor cursor;

            switch (handleNumber) {
                case 1:
                    // Shows a horizontal resize cursor because handle 1 changes only the width.
                    cursor = System.Windows.Forms.Cursors.SizeWE;
                    break;
                default:
                    cursor = System.Windows.Forms.Cursors.Default;
                    break;
            }

            return cursor;
        }

        /// <summary>
        /// 移动单元格
        /// </summary>
        /// <param name="deltaX">单元格的位置差异，X轴方向</param>
        /// <param name="deltaY">单元格的位置差异，Y轴方向</param>
        public void Move(int deltaX, int deltaY) {
            // Goes through Bounds, so a zero move skips reallocation while any real move recreates
            // the bitmap at the same size.
            Rectangle rect = Bounds;
            rect.X += deltaX;
            rect.Y += deltaY;
            Bounds = rect;
        }
        #endregion

        /// <summary>
        /// 返回用于单元格显示用的带有标志的矩型区域
        /// </summary>
        /// <param name="handleNumber"></param>
        /// <returns></returns>
        public Rectangle GetHandleRectangle(int handleNumber) {
            Point point;
            Rectangle rect;

            point = GetHandle(handleNumber);
            // Only the handle's X is used: a strip 7 px wide from X-3 to X+3, spanning the full
            // cell height.
            rect = new Rectangle(point.X - 3, this.Bounds.Top, 7, this.Bounds.Height);

            return rect;
        }

        /// <summary>
        /// 在指定的图形上画该单元格的控制点（仅在选中时）
        /// </summary>
        /// <param name="g">在其上显示的图形对象</param>
        public void DrawTracker(Graphics g) {
            // Trackers appear only on selected cells, matching HitTest.
            if (!Selected)
                return;

            // The strip is filled straight onto g, not the private bitmap, so alpha blending never
            // fades it; calling this after Draw keeps the blit from painting over the part inside
            // Bounds.
            SolidBrush whiteBrush = new SolidBrush(Color.Yellow);

            for (int i = 1; i <= HandleCount; i++) {
                g.FillRectangle(whiteBrush, GetHandleRectangle(i));
            }
            whiteBrush.Dispose();
        }

        /// <summary>
        /// 返回标准化的矩形，标准化矩形是指高度和宽度都是正值的矩形
        /// </summary>
        /// <param name="x1">坐标点1的水平坐标</param>
        /// <param name="y1">坐标点1的垂直坐标</param>
        /// <param name="x2">坐标点2的水平坐标</param>
        /// <param name="y2">坐标点2的垂直坐标</param>
        /// <returns>标准化矩形</returns>
        public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2) {
            // Swaps so that x1 <= x2; e.g. (50,10,20,40) becomes x 20..50 and y 10..40, giving
            // (20,10,30,30).
            if (x2 < x1) {
                int tmp = x2;
                x2 = x1;
                x1 = tmp;
            }

            if (y2 < y1) {
                int tmp = y2;
                y2 = y1;
                y1 = tmp;
            }

            // Width and height are never negative, and are zero when both points share a
            // coordinate.
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// 以两个坐标点返回标准化的矩形，标准化矩形是指高度和宽度都是正值的矩形
        /// </summary>
        /// <param name="p1">坐标点1</param>
        /// <param name="p2">坐标点2</param>
        /// <returns>标准化矩形</returns>
        public static Rectangle GetNormalizedRectangle(Point p1, Point p2) {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// 返回给定矩形的标准化矩形
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static Rectangle GetNormalizedRectangle(Rectangle r) {
            // Converts to corner points first, so a rectangle with negative width such as
            // (50,10,-30,30) gives corners 50 and 20, normalized to (20,10,30,30).
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }

        #region IDisposable Members

        /// <summary>
        /// Frees the GDI+ objects this cell created itself; fonts and colors held by the
        /// appearances are left alone.
        /// </summary>
        public void Dispose() {
            if (cellGraphics != null)
                cellGraphics.Dispose();
            if (cellBitmap != null)
                cellBitmap.Dispose();
            imageAttr.Dispose();
        }

        #endregion
    }
}
