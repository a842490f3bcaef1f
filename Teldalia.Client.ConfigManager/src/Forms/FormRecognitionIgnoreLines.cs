/*
 * Lets the user mark ignore regions for one recognition area line by clicking four corners on a
 * scaled copy of an image, lists each region in a tree, and saves them as RecognitionIgnoreLine
 * entities. Clicks are converted from picture-box coordinates to image pixels before they are
 * stored, and every paint converts them back, so stored data never depends on the window size.
 * LoadData must run first, because it supplies the presentation model, the area line and the image
 * whose size drives both conversions. The tree rows and `_areaRectangles` are kept in step by hand
 * and are matched by comparing the rows' "X, Y" text with rectangle corners.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.ConfigManager.Forms
{
    public partial class FormRecognitionIgnoreLines : CustomXtraForm
    {
        private const int AREA_RECTANGLE_COMPLETE = 4;
        #region [필드]
        /// <summary>
        /// Set by LoadData; its DataModel is both where existing ignore lines are read from and
        /// where saved ones are written.
        /// </summary>
        private Teldalia.Client.PresentationModel.ConfigManager.PmodRecognitionAreaSettings _pmodRecognitionAreaSettings;
        /// <summary>
        /// Area line whose ID filters which ignore lines are loaded, replaced and saved; when null,
        /// loading and saving do nothing.
        /// </summary>
        private RecognitionAreaLine _recognitionAreaLine;
        /// <summary>
        /// Kept for its pixel width and height, which are the denominators and numerators of every
        /// coordinate conversion.
        /// </summary>
        private Image _image;
        /// <summary>
        /// Rectangle being drawn; it collects clicks in image pixels until the fourth, then moves
        /// into `_areaRectangles` and is replaced by a new one.
        /// </summary>
        private RecognitionAreaRectangle _areaRectangle = new RecognitionAreaRectangle();
        /// <summary>
        /// Rectangles that are painted and saved, one per tree row, in the order the rows were
        /// appended.
        /// </summary>
        private List<RecognitionAreaRectangle> _areaRectangles = new List<RecognitionAreaRectangle>();
        private Point lastPoint;
        /// <summary>
        /// Last cursor position in picture-box pixels, not image pixels, used only for the
        /// rubber-band line in pictureBox_Paint.
        /// </summary>
        private Point _movePoint = new Point(0, 0);
        #endregion
        #region 생성자
        public FormRecognitionIgnoreLines()
        {
            InitializeComponent();
        }
        #endregion

        #region [속성]
        private Teldalia.Client.PresentationModel.ConfigManager.PmodRecognitionAreaSettings PresentationModel
        {
            get { return _pmodRecognitionAreaSettings; }
        }
        #endregion
        #region [메소드]
        public void LoadData(Teldalia.Client.PresentationModel.ConfigManager.PmodRecognitionAreaSettings pmodRecognitionAreaSettings, RecognitionAreaLine recognitionAreaLine, Image image)
        {
            _pmodRecognitionAreaSettings = pmodRecognitionAreaSettings;
            _recognitionAreaLine = recognitionAreaLine;
            _image = image;
            // The clone is what the box shows and stretches; `_image` itself keeps the source
            // dimensions.
            pictureBox.BackgroundImage = image.Clone() as Image;
            pictureBox.BackgroundImageLayout = ImageLayout.Stretch;

            MakeAreaRectangle();
        }


        /// <summary>
        /// Maps an image-pixel X to the stretched picture box: with a 1000-pixel-wide image in a
        /// 500-pixel box, x=240 becomes 240*500/1000=120.
        /// </summary>
        private int GetDrawRealPointX(int x)
        {
            int returnValue = x;
            returnValue = Convert.ToInt32(((double)x * (double)pictureBox.Width) / _image.Width);
            return returnValue;
        }


        /// <summary>
        /// Same scaling as GetDrawRealPointX, using heights.
        /// </summary>
        private int GetDrawRealPointY(int y)
        {
            int returnValue = y;
            returnValue = Convert.ToInt32(((double)y * (double)pictureBox.Height) / _image.Height);
            return returnValue;
        }


        /// <summary>
        /// Builds one rectangle and one tree row per stored ignore line of the current area line.
        /// Position1 to Position4 go in as the edge points in that order, and btnSave_Click writes
        /// them back from the same four getters in the same order.
        /// </summary>
        private void MakeAreaRectangle()
        {
            if (_recognitionAreaLine == null)
            {
                return;
            }
            _areaRectangles.Clear();
            foreach (RecognitionIgnoreLine areResult in PresentationModel.DataModel.GetEntityList<RecognitionIgnoreLine>())
            {
                if (areResult.RecognitionAreaLineID == _recognitionAreaLine.ID)
                {
                    RecognitionAreaRectangle rec = new RecognitionAreaRectangle();
                    rec.EdgePoints.Add(new Point(areResult.Position1x, areResult.Position1y));
                    rec.EdgePoints.Add(new Point(areResult.Position2x, areResult.Position2y));
                    rec.EdgePoints.Add(new Point(areResult.Position3x, areResult.Position3y));
                    rec.EdgePoints.Add(new Point(areResult.Position4x, areResult.Position4y));
                    _areaRectangles.Add(rec);
                    // Column order is TopPosition1, TopPosition2, BottomPosition2,
                    // BottomPosition1, which CheckSelectedNode and btnDelete_Click parse back in
                    // the same order.
                    lstAreaSetting.AppendNode(new object[] { rec.GetTopPosition1.X + ", " + rec.GetTopPosition1.Y, rec.GetTopPosition2.X + ", " + rec.GetTopPosition2.Y, rec.GetBottomPosition2.X + ", " + rec.GetBottomPosition2.Y, rec.GetBottomPosition1.X + ", " + rec.GetBottomPosition1.Y }, null);
                }

            }
        }


        /// <summary>
        /// Returns true when all eight coordinates of the rectangle equal the focused row's text,
        /// so two rectangles with identical corners are both treated as selected. Returns false
        /// when no row is focused, and logs and returns false if a cell fails to parse.
        /// </summary>
        private bool CheckSelectedNode(RecognitionAreaRectangle recognitionAreaRectangle)
        {
            try
            {
                if (lstAreaSetting.FocusedNode == null)
                {
                    return false;
                }
                // Splitting "120, 45" on ',' gives "120" and " 45"; Convert.ToInt32 accepts the
                // leading space.
                string[] verticalStart = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates1).Split(',');
                string[] length = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates2).Split(',');
                string[] verticalEnd = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates3).Split(',');
                string[] righthand = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates4).Split(',');
                if (recognitionAreaRectangle.GetTopPosition1.X == Convert.ToInt32(verticalStart[0]))
                {
                    if (recognitionAreaRectangle.GetTopPosition1.Y == Convert.ToInt32(verticalStart[1]))
                    {
                        if (recognitionAreaRectangle.GetTopPosition2.X == Convert.ToInt32(length[0]))
                        {
                            if (recognitionAreaRectangle.GetTopPosition2.Y == Convert.ToInt32(length[1]))
                            {
                                if (recognitionAreaRectangle.GetBottomPosition2.X == Convert.ToInt32(verticalEnd[0]))
                                {
                                    if (recognitionAreaRectangle.GetBottomPosition2.Y == Convert.ToInt32(verticalEnd[1]))
                                    {
                                        if (recognitionAreaRectangle.GetBottomPosition1.X == Convert.ToInt32(righthand[0]))
                                        {
                                            if (recognitionAreaRectangle.GetBottomPosition1.Y == Convert.ToInt32(righthand[1]))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
        }


        /// <summary>
        /// Returns the corners in the same order as the tree columns when there are exactly four,
        /// so the polyline walks around the shape; with any other count it returns the points in
        /// click order.
        /// </summary>
        private List<Point> GetCurrentEdgePoint(RecognitionAreaRectangle rec)
        {
            List<Point> returnValue = new List<Point>();
            if (rec.EdgePoints.Count == 4)
            {
                returnValue.Add(rec.GetTopPosition1);
                returnValue.Add(rec.GetTopPosition2);
                returnValue.Add(rec.GetBottomPosition2);
                returnValue.Add(rec.GetBottomPosition1);
            }
            else
            {
                returnValue.AddRange(rec.EdgePoints);
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Ignores clicks until an image is loaded and drawing is switched on, then records the
        /// click as one corner of the rectangle in progress.
        /// </summary>
        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (pictureBox.BackgroundImage == null || checkEditUseDrawing.Checked == false)
            {
                return;
            }
            lastPoint = new Point(e.X, e.Y);


            int tempX = e.X;

            int tempY = e.Y;


            //== 실제 이미지 사이즈와 박스 사이즈가 달라서 비율 조정함
            tempX = Convert.ToInt32(((double)e.X * (double)_image.Width) / pictureBox.Width);
            tempY = Convert.ToInt32(((double)e.Y * (double)_image.Height) / pictureBox.Height);

            _areaRectangle.EdgePoints.Add(new Point(tempX, tempY));
            // The fourth corner completes the rectangle: it gets a tree row, joins the saved list,
            // and a fresh rectangle starts, so the next click begins a new shape.
            if (_areaRectangle.EdgePoints.Count == 4)
            {
                lstAreaSetting.AppendNode(new object[] { _areaRectangle.GetTopPosition1.X + ", " + _areaRectangle.GetTopPosition1.Y, _areaRectangle.GetTopPosition2.X + ", " + _areaRectangle.GetTopPosition2.Y, _areaRectangle.GetBottomPosition2.X + ", " + _areaRectangle.GetBottomPosition2.Y, _areaRectangle.GetBottomPosition1.X + ", " + _areaRectangle.GetBottomPosition1.Y }, null);
                _areaRectangles.Add(_areaRectangle);
                _areaRectangle = new RecognitionAreaRectangle();
            }

            pictureBox.Invalidate();
            // Any click, even on an incomplete rectangle, marks the form as having unsaved
            // changes.
            if (btnSave.Enabled == false)
            {
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the cursor in box coordinates and repaints so the rubber-band line follows the
        /// mouse.
        /// </summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            int tempX = Convert.ToInt32(((double)e.X * (double)_image.Width) / pictureBox.Width);
            int tempY = Convert.ToInt32(((double)e.Y * (double)_image.Height) / pictureBox.Height);
            _movePoint = new Point(e.X, e.Y);
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Paints in three layers: every finished rectangle as an outline with a translucent fill,
        /// then the in-progress rectangle as an open polyline, then a line from its last corner to
        /// the cursor.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBox.BackgroundImage == null)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Yellow, 2))
            {
                int index = 0;
                foreach (RecognitionAreaRectangle areaResult in _areaRectangles)
                {

                    index = index + 1;

                    List<Point> edgePoint = GetCurrentEdgePoint(areaResult);
                    // Draws the edges between consecutive corners only; the closing edge from the
                    // last corner back to the first is drawn below when there are four corners.
                    for (int i = 0; i < edgePoint.Count; i++)
                    {
                        if (i + 1 < edgePoint.Count)
                        {
                            // The focused tree row's rectangle is outlined in red instead of
                            // yellow.
                            if (CheckSelectedNode(areaResult))
                            {
                                using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Red, 2))
                                {
                                    e.Graphics.DrawLine(p, GetDrawRealPointX(edgePoint[i].X), GetDrawRealPointY(edgePoint[i].Y), GetDrawRealPointX(edgePoint[i + 1].X), GetDrawRealPointY(edgePoint[i + 1].Y));
                                }
                            }
                            else
                            {
                                e.Graphics.DrawLine(pen, GetDrawRealPointX(edgePoint[i].X), GetDrawRealPointY(edgePoint[i].Y), GetDrawRealPointX(edgePoint[i + 1].X), GetDrawRealPointY(edgePoint[i + 1].Y));
                            }
                        }
                    }

                    if (edgePoint.Count == 4)
                    {
                        // Alpha 100 of 255 keeps the image visible under the fill.
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, System.Drawing.Color.Yellow)))
                        {
                            if (CheckSelectedNode(areaResult))
                            {
                                using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Red, 2))
                                {
                                    e.Graphics.DrawLine(p, GetDrawRealPointX(edgePoint[0].X), GetDrawRealPointY(edgePoint[0].Y), GetDrawRealPointX(edgePoint[3].X), GetDrawRealPointY(edgePoint[3].Y));
                                }
                            }
                            else
                            {
                                e.Graphics.DrawLine(pen, GetDrawRealPointX(edgePoint[0].X), GetDrawRealPointY(edgePoint[0].Y), GetDrawRealPointX(edgePoint[3].X), GetDrawRealPointY(edgePoint[3].Y));
                            }

                            Point[] points ={
                                                 new Point(GetDrawRealPointX(edgePoint[0].X), GetDrawRealPointY(edgePoint[0].Y)),
                                                 new Point(GetDrawRealPointX(edgePoint[1].X), GetDrawRealPointY(edgePoint[1].Y)),
                                                 new Point(GetDrawRealPointX(edgePoint[2].X), GetDrawRealPointY(edgePoint[2].Y)),
                                                 new Point(GetDrawRealPointX(edgePoint[3].X), GetDrawRealPointY(edgePoint[3].Y))
                                             };

                            e.Graphics.FillPolygon(brush, points);
                        }
                    }
                }

                // Ends up holding the last corner of the rectangle in progress, or (0, 0) when
                // none has been clicked.
                Point movePoint = new Point(0, 0);
                if (_areaRectangle.EdgePoints.Count > 0)
                {
                    for (int i = 0; i < _areaRectangle.EdgePoints.Count; i++)
                    {
                        if (i + 1 < _areaRectangle.EdgePoints.Count)
                        {
                            e.Graphics.DrawLine(pen, GetDrawRealPointX(_areaRectangle.EdgePoints[i].X), GetDrawRealPointY(_areaRectangle.EdgePoints[i].Y), GetDrawRealPointX(_areaRectangle.EdgePoints[i + 1].X), GetDrawRealPointY(_areaRectangle.EdgePoints[i + 1].Y));
                        }
                        movePoint = _areaRectangle.EdgePoints[i];
                    }
                }


                #region 이동시 처리
                // Either point lying on the zero row or column suppresses the rubber-band line, as
                // does having no corner yet. `_movePoint` is already in box pixels, so only the
                // corner is scaled.
                if (movePoint.X != 0 && movePoint.Y != 0 && _movePoint.X != 0 && _movePoint.Y != 0)
                {
                    e.Graphics.DrawLine(pen, GetDrawRealPointX(movePoint.X), GetDrawRealPointY(movePoint.Y), _movePoint.X, _movePoint.Y);
                }
                #endregion
            }
        }

        /// <summary>
        /// Finds the first rectangle whose corners match the focused row, using the same text
        /// comparison as CheckSelectedNode, and removes both the rectangle and that row. With no
        /// match nothing changes and Save is not enabled.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //선택한 Row을 삭제

            RecognitionAreaRectangle deleteAreaRectangle = null;
            foreach (RecognitionAreaRectangle recognitionAreaRectangle in _areaRectangles)
            {
                string[] verticalStart = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates1).Split(',');
                string[] length = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates2).Split(',');
                string[] verticalEnd = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates3).Split(',');
                string[] righthand = lstAreaSetting.FocusedNode.GetDisplayText(colCoordinates4).Split(',');
                if (recognitionAreaRectangle.GetTopPosition1.X == Convert.ToInt32(verticalStart[0]))
                {
                    if (recognitionAreaRectangle.GetTopPosition1.Y == Convert.ToInt32(verticalStart[1]))
                    {
                        if (recognitionAreaRectangle.GetTopPosition2.X == Convert.ToInt32(length[0]))
                        {
                            if (recognitionAreaRectangle.GetTopPosition2.Y == Convert.ToInt32(length[1]))
                            {
                                if (recognitionAreaRectangle.GetBottomPosition2.X == Convert.ToInt32(verticalEnd[0]))
                                {
                                    if (recognitionAreaRectangle.GetBottomPosition2.Y == Convert.ToInt32(verticalEnd[1]))
                                    {
                                        if (recognitionAreaRectangle.GetBottomPosition1.X == Convert.ToInt32(righthand[0]))
                                        {
                                            if (recognitionAreaRectangle.GetBottomPosition1.Y == Convert.ToInt32(righthand[1]))
                                            {
                                                deleteAreaRectangle = recognitionAreaRectangle;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (deleteAreaRectangle != null)
            {
                // Removing from both collections keeps the list and the tree in step.
                _areaRectangles.Remove(deleteAreaRectangle);
                lstAreaSetting.Nodes.Remove(lstAreaSetting.FocusedNode);
                pictureBox.Invalidate();
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Repaints so the newly focused row's rectangle is redrawn in red.
        /// </summary>
        private void lstAreaSetting_MouseClick(object sender, MouseEventArgs e)
        {
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Replaces rather than merges: inside one transaction it deletes every stored ignore line
        /// of this area line and adds one per rectangle in `_areaRectangles`, so an empty list
        /// clears them all. On an exception the error is logged and Save stays enabled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_recognitionAreaLine == null)
            {
                return;
            }
            try
            {
                using (TransactionTask tTask = new TransactionTask(PresentationModel.DataModel))
                {
                    foreach (RecognitionIgnoreLine air in PresentationModel.DataModel.GetEntityList<RecognitionIgnoreLine>())
                    {
                        if (air.RecognitionAreaLineID == _recognitionAreaLine.ID)
                        {
                            tTask.DeleteEntity<RecognitionIgnoreLine>(air.ID);
                        }
                    }
                    foreach (RecognitionAreaRectangle recognitionAreaRectangle in _areaRectangles)
                    {
                        RecognitionIgnoreLine areasResult = new RecognitionIgnoreLine();
                        areasResult.DataStore = PresentationModel.DataModel;
                        areasResult.RecognitionAreaLine = _recognitionAreaLine;
                        areasResult.RecognitionAreaLineID = _recognitionAreaLine.ID;
                        // Position1 to Position4 follow the tree's column order, matching how
                        // MakeAreaRectangle rebuilds the corners.
                        areasResult.Position1x = recognitionAreaRectangle.GetTopPosition1.X;
                        areasResult.Position1y = recognitionAreaRectangle.GetTopPosition1.Y;
                        areasResult.Position2x = recognitionAreaRectangle.GetTopPosition2.X;
                        areasResult.Position2y = recognitionAreaRectangle.GetTopPosition2.Y;
                        areasResult.Position3x = recognitionAreaRectangle.GetBottomPosition2.X;
                        areasResult.Position3y = recognitionAreaRectangle.GetBottomPosition2.Y;
                        areasResult.Position4x = recognitionAreaRectangle.GetBottomPosition1.X;
                        areasResult.Position4y = recognitionAreaRectangle.GetBottomPosition1.Y;
                        tTask.AddEntity<RecognitionIgnoreLine>(areasResult);
                    }
                    tTask.Commit();
                    // Reached only after Commit succeeds, so Save stays enabled while changes
                    // remain unsaved.
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Switching drawing off discards any half-drawn rectangle, so switching it on again starts
        /// from a first corner; finished rectangles are kept.
        /// </summary>
        private void checkEditUseDrawing_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditUseDrawing.Checked == false)
            {
                _areaRectangle = new RecognitionAreaRectangle();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
