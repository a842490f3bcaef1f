/*
 * A horizontal bar divided into cells, each holding a share of a total value. AddBarItem lays
 * cells out left to right inside the area marked by picBars and sizes each cell in proportion to
 * its percent. Paint draws the frame, the cells and bracket lines above them. The mouse handlers
 * share selection and resizeMode: a press on the selected cell's grip starts a resize, each move
 * while dragging resizes that cell and shifts the cells after it, and release ends the resize.
 * picBars_SizeChanged spreads any change in the bar's size across the existing cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Windows.Forms;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.HorzBarControl.Cells;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.HorzBarControl
{
    /// <summary>
    /// ToolboxItem(true) lets the control be placed from the designer toolbox.
    /// </summary>
    [ToolboxItem(true)]
    public class HorzBarControl : XtraUserControl
    {
        /// <summary>
        /// Cells are kept in left-to-right order. AddBarItem, Paint, MouseMove and
        /// picBars_SizeChanged all rely on list index matching screen position.
        /// </summary>
        CellList cellList = new CellList();

        /// <summary>
        /// These appearance objects are handed by reference to every cell that AddBarItem creates.
        /// Changing a property on one of them therefore restyles all cells at once.
        /// </summary>
        CellAppearance normalCellAppear = new CellAppearance();

        CellAppearance selectedCellAppear = new CellAppearance();

        CellAppearance disabledCellAppear = new CellAppearance();

        /// <summary>
        /// The total that cell values share. It also caps the number of cells and is the scale for
        /// converting between pixels and values.
        /// </summary>
        private int maxValue = 100;

        /// <summary>
        /// 选中的单元格
        /// </summary>
        private DrawCell selection;

        /// <summary>
        /// 调整单元格大小标志
        /// </summary>
        private Boolean resizeMode;

        /// <summary>
        /// The picBars size at the last rescale. picBars_SizeChanged measures its width and height
        /// deltas from this.
        /// </summary>
        private System.Drawing.Size barOldSize;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblUnit;
        private DevExpress.XtraEditors.PictureEdit picBars;

        private CellList DrawCellList
        {
            get { return cellList; }
            set { cellList = value; }
        }

        /// <summary>
        /// Counts cells, not their values. With the total at 100, a hundred cells are allowed
        /// whatever their percents add up to.
        /// </summary>
        public bool CanAdd
        {
            get
            {
                if (DrawCellList.Count >= maxValue)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// The setter replaces the shared object for cells added afterwards only. Cells already in
        /// the list keep the object they were given.
        /// </summary>
        public CellAppearance DisabledCellAppearance
        {
            get { return disabledCellAppear; }
            set { disabledCellAppear = value; }
        }

        public HorzBarControl()
        {
            InitializeComponent();
            // Double buffering keeps the hand-drawn cells from flickering during drags.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Taken after InitializeComponent. Any SizeChanged raised during layout returns early
            // because the list is still empty.
            barOldSize = picBars.Size;
            // picBars is never shown. Its bounds only mark the area the cells fill, and its
            // SizeChanged drives the rescaling.
            picBars.Visible = false;
        }

        /// <summary>
        /// The Enabled flag is set only when the add succeeds. A -1 from the full list is passed
        /// straight back.
        /// </summary>
        public int AddBarItem(int percent, bool enable)
        {
            int nIndex = AddBarItem(percent);
            if (nIndex < 0)
                return nIndex;
            DrawCellList[nIndex].Enabled = enable;
            return nIndex;
        }

        public int AddBarItem(int percent)
        {
            // Returns -1 once the list holds as many cells as the total value.
            if (CanAdd == false)
                return -1;

            // Cells are laid out left to right, each starting at the previous cell's right edge;
            // the first starts at the bar's left.
            int left = 0;
            if (DrawCellList.Count > 0)
                left = DrawCellList[DrawCellList.Count - 1].Right;
            else
                left = picBars.Left;

            // Width is truncated to whole pixels: 33 percent of a 400-pixel bar is 132.
            int cellWidth = picBars.Width * percent / maxValue;
            // percent is not checked against the values already added.
            int index = 0;

            DrawCell cell = new DrawCell(left, picBars.Top, cellWidth, picBars.Height);
            cell.NormalAppearance = normalCellAppear;
            cell.SelectAppearance = selectedCellAppear;
            cell.DisabledAppearance = disabledCellAppear;
            cell.Text = percent.ToString();
            // Value holds a boxed int. MouseMove casts it back to int, so anything else stored
            // here makes that cast throw.
            cell.Value = percent;

            index = DrawCellList.Add(cell);

            this.Invalidate(false);

            return index;
        }

        private void HorzBarControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                Pen p = new Pen(Color.Black, 2);
                // A 2-pixel frame around the bar area, drawn before the cells so the cells paint
                // over its inner half.
                e.Graphics.DrawRectangle(p, new Rectangle(picBars.Left, picBars.Top, picBars.Width, picBars.Height));
                if (DrawCellList.Count > 0)
                {
                    DrawCellList.Draw(e.Graphics);

                    // Two vertical lines rise from the control's top to the bar at the outer edges
                    // of the first and last cell. A horizontal line joins them halfway up.
                    e.Graphics.DrawLine(p, DrawCellList[0].Left, 0, DrawCellList[0].Left, picBars.Top);
                    e.Graphics.DrawLine(p, DrawCellList[DrawCellList.Count - 1].Right, 0, DrawCellList[DrawCellList.Count - 1].Right, picBars.Top);
                    e.Graphics.DrawLine(p, DrawCellList[0].Left, picBars.Top / 2, DrawCellList[DrawCellList.Count - 1].Right, picBars.Top / 2);

                    // Midpoint of the cells' span, used to centre the text: first Left 20 and last
                    // Right 420 give x 220.
                    int x = DrawCellList[0].Left + (DrawCellList[DrawCellList.Count - 1].Right - DrawCellList[0].Left) / 2;
                    SizeF sizef = e.Graphics.MeasureString("Test", this.Font);
                    e.Graphics.DrawString("Test", this.Font, sb, new Point(x - (int)sizef.Width / 2, picBars.Top / 2 - (int)sizef.Height / 2));
                }

                sb.Dispose();
                p.Dispose();
            }
            catch (System.Exception ex)
            {
                // Drawing errors are logged and swallowed so a paint failure does not propagate.
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void HorzBarControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // Capturing the mouse keeps MouseMove and MouseUp arriving while a drag leaves the
            // control.
            Capture = true;
            // The grip check must come before the body check. HitTest returns 1 for points inside
            // the cell near its right edge, so the reverse order would turn a grip press into a
            // deselect.
            Point pt = new Point(e.X, e.Y);
            int hitID = -1;

            // A hit on the selected cell's grip starts a resize instead of changing the selection.
            if (selection != null && selection.HitTest(pt) > 0)
            {
                this.Cursor = selection.GetHandleCursor(1);
                resizeMode = true;
                return;
            }

            if (selection != null)
            {
                // Clicking the body of the selected cell clears the selection.
                if (selection.Bounds.Contains(pt))
                {
                    selection.Selected = false;
                    selection = null;
                    this.Invalidate(false);
                    return;
                }
            }

            // A miss, or a disabled cell, leaves the current selection unchanged.
            hitID = DrawCellList.Contains(new Point(e.X, e.Y));
            // Disabled cells are ignored, so clicking one keeps the current selection.
            if (hitID >= 0 && DrawCellList[hitID].Enabled)
            {
                if (selection != null)
                    selection.Selected = false;
                selection = DrawCellList[hitID];
                selection.Selected = true;
                Invalidate(false);
            }
        }

        private void HorzBarControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (resizeMode)
            {
                Point pt = new Point(e.X, e.Y);
                // IndexOf finds where the later cells start. The old bounds give the width change
                // they must follow.
                int nIndex = DrawCellList.IndexOf(selection);
                Rectangle oldRect = selection.Bounds;

                // The room left for the selected cell is the bar width minus the other cells'
                // widths. Its value limit is likewise the total minus the other cells' values.
                int maxWidth = picBars.Width;
                // This local shadows the field. this.maxValue is still used below for the
                // pixel-to-value scale. Example: with a 400-pixel bar and other cells taking 300
                // pixels and 75, the selected cell may reach 100 pixels and 25.
                int maxValue = this.maxValue;
                foreach (DrawCell dc in DrawCellList)
                {
                    if (dc.Selected == false)
                    {
                        maxWidth -= dc.Width;
                        // The cast needs Value to hold a boxed int, as AddBarItem stores it.
                        maxValue -= (int)dc.Value;
                    }
                }

                // MoveHandleTo refuses widths of 1 pixel or less. The handler then returns with
                // nothing changed or repainted.
                if (!selection.MoveHandleTo(pt, 1))
                    return;

                // Past the room left, width and value are clamped together. Otherwise the value
                // follows width: 80 of 400 pixels gives 100*80/400 = 20.
                if (selection.Width > maxWidth)
                {
                    selection.Width = maxWidth;
                    selection.Value = maxValue;
                }
                else
                    selection.Value = this.maxValue * selection.Width / picBars.Width;

                selection.Text = selection.Value.ToString();

                // Later cells shift by the width change so they keep following the resized cell.
                for (int i = nIndex + 1; i < DrawCellList.Count; i++)
                    DrawCellList[i].Move(selection.Width - oldRect.Width, 0);
                Invalidate(false);
            }
        }

        private void HorzBarControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (resizeMode)
            {
                // Only a resize changed the cursor, so only a resize resets it.
                this.Cursor = Cursors.Default;
                resizeMode = false;
            }

            Capture = false;
        }

        private void picBars_SizeChanged(object sender, EventArgs e)
        {
            if (DrawCellList.Count <= 0)
                return;

            // The width change is split evenly across the cells, with division truncating toward
            // zero. addSize gives the first xcount cells one extra pixel in the direction of the
            // change.
            int currentCount = (picBars.Width - barOldSize.Width) / DrawCellList.Count;
            // Example: growing from 400 to 410 with 3 cells gives currentCount 3 and xcount 1, so
            // the widths grow by 4, 3 and 3. Shrinking 410 to 400 gives -3 and addSize -1, so the
            // first cell loses 4.
            int xcount = Math.Abs(picBars.Width - barOldSize.Width) % DrawCellList.Count;

            // The height change is applied whole to every cell rather than split.
            int ycount = picBars.Height - barOldSize.Height;

            int addSize = 1;
            if (picBars.Width < barOldSize.Width)
                addSize *= -1;

            int leftSize = 0;

            // Each cell shifts by the total growth of the cells before it, so the cells stay edge
            // to edge. Every cell gets the full height change.
            foreach (DrawCell dc in DrawCellList)
            {
                if (xcount > 0)
                {
                    dc.Left = dc.Left + leftSize;
                    dc.Width = dc.Width + currentCount + addSize;
                    dc.Height = dc.Height + ycount;

                    leftSize += currentCount + addSize;
                    xcount--;
                }
                else
                {
                    dc.Left = dc.Left + leftSize;
                    dc.Width = dc.Width + currentCount;
                    dc.Height = dc.Height + ycount;

                    leftSize += currentCount;
                }
            }

            // The next resize is measured from this size, so it must be stored after the cells are
            // adjusted.
            barOldSize = picBars.Size;

            this.Invalidate(false);

            // Centred using picBars.Width alone, so the label is centred relative to the control's
            // left edge, not to picBars.Left.
            lblUnit.Left = picBars.Width / 2 - lblUnit.Width / 2;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and texts come from the resource file through ApplyResources. The event
        /// handlers are wired at the end of the method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorzBarControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit = new DevExpress.XtraEditors.LabelControl();
            this.picBars = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picBars.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblUnit.Appearance.Options.UseFont = true;
            this.lblUnit.Appearance.Options.UseTextOptions = true;
            this.lblUnit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblUnit.Name = "lblUnit";
            // 
            // picBars
            // 
            resources.ApplyResources(this.picBars, "picBars");
            this.picBars.BackgroundImage = null;
            this.picBars.EditValue = null;
            this.picBars.Name = "picBars";
            this.picBars.Properties.AccessibleDescription = null;
            this.picBars.Properties.AccessibleName = null;
            this.picBars.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBars.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.picBars.Properties.Appearance.Options.UseBackColor = true;
            this.picBars.Properties.Appearance.Options.UseFont = true;
            this.picBars.Properties.NullText = resources.GetString("picBars.Properties.NullText");
            this.picBars.Properties.ShowMenu = false;
            this.picBars.SizeChanged += new System.EventHandler(this.picBars_SizeChanged);
            // 
            // HorzBarControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.picBars);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "HorzBarControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HorzBarControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HorzBarControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HorzBarControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HorzBarControl_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.picBars.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
