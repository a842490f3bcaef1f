/*
 * Turns a separate WinForms control, the draw area, into a shape editor by hooking that control's
 * paint and mouse events. Each mouse event goes to the tool in `tools` at the index of
 * `activeTool`. Shapes live in `areaList`, which is also the lock object: removal and loading hold
 * it, while painting only tries to take it. The tools report shapes they added, moved or resized,
 * and this component raises those again as its own events. `maxObject` caps the shape count.
 * `ActiveTool` and `MouseUp` fall back to the pointer tool once the cap is reached.
 * `DrawAreaControl` must be set before any of the `DrawArea*` pass-through properties are read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawTools;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    public class DrawingControl : Component, IDrawingControl
    {
        /// <summary>
        /// Initial cap on the number of shapes; `CanAddDrawObject` compares `areaList.Count`
        /// against it through `maxObject`.
        /// </summary>
        protected const int DEFAULT_DRAW_OBJECT_COUNT = 5;
        protected const string CATEGORY_OPTIONS = "Options";
        protected const string CATEGORY_APPEARANCE = "Appearance";
        protected const string CATEGORY_DATA = "Data";

        ///////////////////////////////////////////////////////
        // EVENTS
        ///////////////////////////////////////////////////////
        [Category("Data"), Description("Occurs when draw object added.")]
        public event ObjectChangedEventHandler DrawObjectAdded;
        /// <summary>
        /// Each `On*` helper raises its event only when there is at least one subscriber, with this
        /// component as the sender.
        /// </summary>
        private void OnDrawObjectAdded(ObjectChangedEventArgs e)
        {
            if (DrawObjectAdded == null) return;
            this.DrawObjectAdded(this, e);
        }

        [Category("Data"), Description("Occurs when draw object removed.")]
        public event ObjectChangedEventHandler DrawObjectRemoved;
        private void OnDrawObjectRemoved(ObjectChangedEventArgs e)
        {
            if (DrawObjectRemoved == null) return;
            this.DrawObjectRemoved(this, e);
        }

        [Category("Data"), Description("Occurs when draw object changed.")]
        public event ObjectChangedEventHandler DrawObjectResized;
        private void OnDrawObjectResized(ObjectChangedEventArgs e)
        {
            if (DrawObjectResized == null) return;
            this.DrawObjectResized(this, e);
        }

        [Category("Data"), Description("Occurs when draw object moved.")]
        public event ObjectChangedEventHandler DrawObjectMoved;
        private void OnDrawObjectMoved(ObjectChangedEventArgs e)
        {
            if (DrawObjectMoved == null) return;
            this.DrawObjectMoved(this, e);
        }

        [Category("Data"), Description("Raise before draw tracker.")]
        public event PaintEventHandler BeforeDrawTracker;
        private void OnBeforeDrawTracker(PaintEventArgs e)
        {
            if (BeforeDrawTracker == null) return;
            this.BeforeDrawTracker(this, e);
        }

        [Category("Data"), Description("Raise when active tool changed.")]
        public event EventHandler ActiveToolChanged;
        private void OnActiveToolChanged()
        {
            if (ActiveToolChanged == null) return;
            this.ActiveToolChanged(this, EventArgs.Empty);
        }

        ///////////////////////////////////////////////////////
        // MENBERS
        ///////////////////////////////////////////////////////
        //
        private DrawToolType activeTool;
        /// <summary>
        /// Indexed by the integer value of a `DrawToolType`. Any tool type stored in `activeTool`
        /// must cast to an index below the array length of seven that the constructor fills.
        /// </summary>
        private ToolObject[] tools;
        private bool showTitle;
        /// <summary>
        /// The external control that is hooked and painted on; it may be null, and most input and
        /// drawing paths return early in that case.
        /// </summary>
        private Control drawAreaControl;
        private IContainer components;
        //
        private Zones zoneList = new Zones();
        /// <summary>
        /// Holds every shape that is drawn. It also serves as the monitor for removal, for
        /// `LoadAreaFrom` and for painting.
        /// </summary>
        private GraphicsList areaList = new GraphicsList();
        /// <summary>
        /// Templates that `LoadAreaFrom` clones into each shape it creates, so later changes here
        /// leave shapes that were already loaded unchanged.
        /// </summary>
        private OptionAppearance optNormalAppear = new OptionAppearance();
        private OptionAppearance optSelectAppear = new OptionAppearance();
        //
        private int maxObject = DEFAULT_DRAW_OBJECT_COUNT;
        private bool showTracker = true;
        private bool showFigures = true;
        private bool controlEnabled = true;
        ///////////////////////////////////////////////////////
        // CONSTRUCTOR
        ///////////////////////////////////////////////////////
        public DrawingControl() : this(null)
        {
        }
        /// <summary>
        /// Adds itself to the container when one is given, then builds one tool per slot. Only the
        /// pointer tool reports moves and resizes. Each shape-creating tool reports additions to
        /// the same handler.
        /// </summary>
        public DrawingControl(IContainer container)
        {   
            if (container != null) container.Add(this);
            //
            InitializeComponent();
            // TOOLS
            tools = new ToolObject[7];
            tools[((int)DrawToolType.Pointer)] = new ToolPointer(this);
            tools[((int)DrawToolType.Pointer)].MovedObject += new EventHandler(ShapeObject_MovedObject);
            tools[((int)DrawToolType.Pointer)].ResizedObject += new EventHandler(ShapeObject_ResizedObject);
            //
            tools[((int)DrawToolType.Rectangle)] = new ToolRectangle(this);
            tools[((int)DrawToolType.Rectangle)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            //
            tools[((int)DrawToolType.Ellipse)] = new ToolEllipse(this);
            tools[((int)DrawToolType.Ellipse)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            //
            tools[((int)DrawToolType.Line)] = new ToolLine(this);
            tools[((int)DrawToolType.Line)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            //
            tools[((int)DrawToolType.Pen)] = new ToolPen(this);
            tools[((int)DrawToolType.Pen)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            //
            tools[((int)DrawToolType.Polygon)] = new ToolPolygon(this);
            tools[((int)DrawToolType.Polygon)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            //
            tools[((int)DrawToolType.Polyline)] = new ToolPolyline(this);
            tools[((int)DrawToolType.Polyline)].AddedObject += new EventHandler(ShapeObject_AddedObject);
            // 
        }

        /// <summary>
        /// Read by `CanUseControl`, so setting it to false makes all mouse handlers ignore input.
        /// The setter does not repaint.
        /// </summary>
        [DefaultValue(true)]
        public bool Enabled
        {
            set
            {
                if (solveControlEnabled(value))
                    return;
                //
                controlEnabled = value;
            }

            get
            {
                return controlEnabled;
            }
        }
        /// <summary>
        /// Every `solve*` helper returns true when the new value equals the current one. The setter
        /// then returns without doing anything. A false result means the change was applied.
        /// </summary>
        private bool solveControlEnabled(bool newValue)
        {
            if (controlEnabled == newValue)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false once the count reaches `maxObject`. For example, with a cap of 5 and 5
        /// shapes stored, no more can be added.
        /// </summary>
        [Browsable(false)]
        public bool CanAddDrawObject
        {
            get
            {
                if (areaList.Count >= maxObject) return false;
                else return true;
            }
        }


        [Category(CATEGORY_OPTIONS), Description("Set current draw tool")]
        [DefaultValue(DrawToolType.Pointer)]
        public DrawToolType ActiveTool
        {
            // When the list is full, any requested tool becomes Pointer. For example, requesting
            // Rectangle with 5 of 5 shapes stored results in Pointer. If the tool already in use
            // is Pointer, nothing changes and no event is raised. Each time Polygon is newly
            // chosen, the polygon tool is cleared first.
            set
            {
                DrawToolType onToolType = value;
                if (CanAddDrawObject == false) onToolType = DrawToolType.Pointer;
                if (solveActiveTool(onToolType)) return;
                // 툴이 변경
                if (onToolType == DrawToolType.Polygon)
                    ((ToolPolygon)tools[((int)DrawToolType.Polygon)]).Clear();
                //
                OnActiveToolChanged();    
            }

            get
            {
                return activeTool;
            }
        }
        /// <summary>
        /// The assignment happens here, so `activeTool` already holds the new value when
        /// `ActiveToolChanged` fires.
        /// </summary>
        private bool solveActiveTool(DrawToolType newValue)
        {
            if (activeTool == newValue) return true;
            //
            activeTool = newValue;
            //
            return false;
        }

        [Browsable(false)]
        public GraphicsList GraphicsList
        {
            get
            {
                return areaList;
            }
        }

        [Category(CATEGORY_OPTIONS), Description("Set max draw object count."), DefaultValue(DEFAULT_DRAW_OBJECT_COUNT)]
        public int MaxObject
        {
            get
            {
                return this.maxObject;
            }
            // Lowering the cap removes no shapes. For example, with 5 shapes stored and the cap
            // set to 3, `CanAddDrawObject` stays false until the count drops below 3.
            set
            {
                if (solveMaxObject(value)) return;
            }
        }
        private bool solveMaxObject(int newValue)
        {
            if (maxObject == newValue) return true;
            maxObject = newValue;
            return false;
        }

        [Category(CATEGORY_APPEARANCE), Description("Normal draw object appearance.")]
        public OptionAppearance OptionNormalAppearance
        {
            // Always replaces the stored object and does not repaint. Only shapes created later
            // through `LoadAreaFrom` receive clones of the new value.
            set
            {
                if (solveOptionNormalAppearance(value))
                    return;
            }

            get
            {
                return optNormalAppear;
            }
        }
        private bool solveOptionNormalAppearance(OptionAppearance newValue)
        {
            optNormalAppear = newValue;
            return false;
        }

        [Category(CATEGORY_APPEARANCE), Description("Selected draw object appearance.")]
        public OptionAppearance OptionSelectAppearance
        {
            set
            {
                if (solveOptionSelectAppearance(value))
                    return;
            }

            get
            {
                return optSelectAppear;
            }
        }
        private bool solveOptionSelectAppearance(OptionAppearance newValue)
        {
            optSelectAppear = newValue;
            return false;
        }

        [Category(CATEGORY_OPTIONS), Description("Show tracker of draw object."), DefaultValue(true)]
        public bool ShowTracker
        {
            set
            {
                if (solveShowTracker(value))
                    return;
            }

            get
            {
                return showTracker;
            }
        }
        /// <summary>
        /// Besides hiding trackers on repaint, a false value makes every mouse handler below return
        /// early, which turns off interactive editing.
        /// </summary>
        private bool solveShowTracker(bool newValue)
        {
            if (showTracker == newValue)
                return true;
            showTracker = newValue;
            //
            InvalidateDrawAreaControl(false);
            return false;
        }

        [Category(CATEGORY_OPTIONS), Description("Show title of draw object"), DefaultValue(false)]
        public bool ShowTitle
        {
            set
            {
                if (solveShowTitle(value))
                    return;
            }
            get
            {
                return showTitle;
            }
        }
        /// <summary>
        /// Stores the flag, then pushes it to every shape in the list and repaints. `LoadAreaFrom`
        /// and `ShapeObject_AddedObject` also copy it onto shapes as they are added.
        /// </summary>
        private bool solveShowTitle(bool newValue)
        {
            if (showTitle == newValue) return true;

            if (newValue)
            {
                showTitle = newValue;
                ShowTitleOfObjects(newValue);
            }
            else
            {
                showTitle = newValue;
                ShowTitleOfObjects(newValue);
            }

            return false;
        }

        [Category(CATEGORY_OPTIONS), Description("Show draw object"), DefaultValue(true)]
        public bool ShowFigures
        {
            get { return this.showFigures; }
            set
            {
                if (this.solveShowFigures(value))
                    return;
            }
        }

        /// <summary>
        /// When false, `DrawObjects` returns before drawing anything, including the
        /// `BeforeDrawTracker` event.
        /// </summary>
        private bool solveShowFigures(bool newValue)
        {
            if (this.showFigures == newValue)
                return true;
            showFigures = newValue;

            InvalidateDrawAreaControl(false);

            return false;
        }

        [Category(CATEGORY_OPTIONS), Description("Gets or sets draw area control")]
        public Control DrawAreaControl
        {
            set
            {
                if (solveDrawAreaControl(value)) return;
            }

            get
            {
                return drawAreaControl;
            }
        }
        /// <summary>
        /// Unhooks the old control before hooking the new one, so handlers are never left on a
        /// control that was replaced. Setting the same control again returns early, so no handler
        /// is added twice. Either side may be null.
        /// </summary>
        private bool solveDrawAreaControl(Control newControl)
        {
            if (drawAreaControl == newControl) return true;
            UninitializeDrawAreaControl(drawAreaControl);
            drawAreaControl = newControl;
            InitializeDrawAreaControl(drawAreaControl);
            return false;
        }

        /// <summary>
        /// These pass-through members read `drawAreaControl` directly and need a control to be
        /// assigned.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle DrawAreaClientRectangle { get { return drawAreaControl.ClientRectangle; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle DrawAreaDisplayRectangle { get { return drawAreaControl.DisplayRectangle; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DrawAreaControlCapture 
        {
            get { return drawAreaControl.Capture; }
            set { drawAreaControl.Capture = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cursor DrawAreaControlCursor
        {
            get { return drawAreaControl.Cursor; }
            set { drawAreaControl.Cursor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size DrawAreaControlSize
        {
            get { return drawAreaControl.Size; }
            set { drawAreaControl.Size = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDrawing
        {
            // True while the active tool has started a shape but has not finished it.
            get { return !(tools[((int)activeTool)].EndDraw); }
        }

        /// <summary>
        /// Gates all mouse handling: a draw area must be assigned and `Enabled` must be true.
        /// </summary>
        protected bool CanUseControl
        {
            get
            {
                if ((drawAreaControl != null) && (Enabled)) return true;
                else return false;
            }
        }
        ///////////////////////////////////////////////////////
        // METHODS
        ///////////////////////////////////////////////////////

        //
        // Property functions
        //
        private void ShowTitleOfObjects(bool show)
        {
            areaList.ShowTitle(show);
            InvalidateDrawAreaControl(false);
        }

        /// <summary>
        /// Runs under the list lock. It returns without an event when nothing is selected. The
        /// event carries whatever `DeleteSelection` returned.
        /// </summary>
        private void RemoveSelectedObject(bool raiseEvent)
        {
            lock (areaList)
            {
                if (areaList.SelectionCount <= 0) return;
                var delete = areaList.DeleteSelection();
                InvalidateDrawAreaControl(false);
                //
                if (raiseEvent)
                    OnDrawObjectRemoved(new ObjectChangedEventArgs(delete));
            }
        }

        /// <summary>
        /// Copies the shapes out before `Clear` so that the removed event can still report them. An
        /// empty list returns early without an event.
        /// </summary>
        private void RemoveAllObject(bool raiseEvent)
        {
            lock (areaList)
            {
                if (areaList.Count <= 0) return;
                var list = new System.Collections.Generic.List<DrawObject>();
                for (int i = 0; i < areaList.Count; i++)
                    list.Add(areaList[i]);
                //
                areaList.Clear();
                InvalidateDrawAreaControl(false);
                //
                if (raiseEvent && (list.Count > 0))
                    OnDrawObjectRemoved(new ObjectChangedEventArgs(list));
            }
        }

        //
        // DrawAreaControl methods
        //
        private void InitializeDrawAreaControl(Control control)
        {
            if (control == null) return;
            if (control is DisplayControl.DisplayTile) ((DisplayControl.DisplayTile)control).IsDrawArea = true;
            //
            control.Paint += new System.Windows.Forms.PaintEventHandler(DrawAreaControl_Paint);
            control.MouseDown += new MouseEventHandler(DrawAreaControl_MouseDown);
            control.MouseMove += new MouseEventHandler(DrawAreaControl_MouseMove);
            control.MouseUp += new MouseEventHandler(DrawAreaControl_MouseUp);
            control.MouseDoubleClick += new MouseEventHandler(DrawAreaControl_MouseDoubleClick);
            control.Validated += new EventHandler(DrawAreaControl_Validated);
        }

        /// <summary>
        /// Removing handlers through new delegate instances works because delegates compare equal
        /// when they share a target and method.
        /// </summary>
        private void UninitializeDrawAreaControl(Control control)
        {
            if (control == null) return;
            if (control is DisplayControl.DisplayTile) ((DisplayControl.DisplayTile)control).IsDrawArea = false;
            //
            control.Paint -= new System.Windows.Forms.PaintEventHandler(DrawAreaControl_Paint);
            control.MouseDown -= new MouseEventHandler(DrawAreaControl_MouseDown);
            control.MouseMove -= new MouseEventHandler(DrawAreaControl_MouseMove);
            control.MouseUp -= new MouseEventHandler(DrawAreaControl_MouseUp);
            control.MouseDoubleClick -= new MouseEventHandler(DrawAreaControl_MouseDoubleClick);
            control.Validated -= new EventHandler(DrawAreaControl_Validated);
        }

        /// <summary>
        /// Calls `End` on the active tool only when it is still in the middle of a shape.
        /// </summary>
        private void DrawAreaControl_Validated(object sender, EventArgs e)
        {
            if (tools[((int)activeTool)].EndDraw != true) tools[((int)activeTool)].End();
        }

        //
        // destructor method
        //
        private void Uninitialize()
        {
            UninitializeDrawAreaControl(DrawAreaControl);
        }

        //
        // Function methods
        //
        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        // Control methods
        public void RefreshDrawAreaControl()
        {
            if (DrawAreaControl == null) return;
            DrawAreaControl.Refresh();
        }

        public void InvalidateDrawAreaControl(bool invalidateChildren)
        {
            if (DrawAreaControl == null) return;
            DrawAreaControl.Invalidate(invalidateChildren);
        }

        public void RemoveSelectedObject()
        {
            RemoveSelectedObject(true);
        }

        public void RemoveSelectedObjectWithoutEvent()
        {
            RemoveSelectedObject(false);
        }

        public void RemoveAllObject()
        {
            RemoveAllObject(true);
        }

        public void RemoveAllObjectWithoutEvent()
        {
            RemoveAllObject(false);
        }

        /// <summary>
        /// Selects without taking the list lock and raises no event.
        /// </summary>
        public void SelectAllObject()
        {
            areaList.SelectAll();
            InvalidateDrawAreaControl(false);
        }

        public void Serialize(int objectID, XmlDocument xmlDoc, XmlElement xmlParent)
        {
            this.GraphicsList.MakeXMLData(objectID, xmlDoc, xmlParent);
        }

        /// <summary>
        /// After loading, only the first shape gets the current draw area size as its `ParentSize`.
        /// A non-empty result needs a draw area to be assigned.
        /// </summary>
        public void Deserialize(XmlElement xmlParent)
        {
            this.GraphicsList.LoadXMLData(xmlParent);
            if (0 != this.GraphicsList.Count)
                GraphicsList[0].ParentSize = DrawAreaControlSize;
        }

        /// <summary>
        /// Builds a rectangle covering the whole client area. The client rectangle starts at (0,0),
        /// so a 640x480 area gives the corners (0,0), (640,0), (640,480) and (0,480). Any existing
        /// shapes are removed silently, while the new shape raises the added event.
        /// `CanAddDrawObject` is not consulted.
        /// </summary>
        public void MakeWholeArea(bool removeOthers)
        {
            if (removeOthers) RemoveAllObject(false);
            //
            var pointList = new System.Collections.Generic.List<Point>();
            pointList.Add(new Point(DrawAreaClientRectangle.X, DrawAreaClientRectangle.Y));
            pointList.Add(new Point(DrawAreaClientRectangle.Width, DrawAreaClientRectangle.Y));
            pointList.Add(new Point(DrawAreaClientRectangle.Width, DrawAreaClientRectangle.Height));
            pointList.Add(new Point(DrawAreaClientRectangle.X, DrawAreaClientRectangle.Height));
            DrawObject newObject = LoadAreaFrom(DrawToolType.Rectangle, string.Empty, pointList, true);
            //
            OnDrawObjectAdded(new ObjectChangedEventArgs(newObject));
        }

        /// <summary>
        /// `drawType` must be one of the six shape types the switch handles, and a draw area must
        /// be assigned for `ParentSize`. The new shape gets cloned appearances, the current title
        /// setting and the given points, and is added under the list lock. No added event is raised
        /// here; callers raise it when they need to. `validate` controls only whether the area is
        /// repainted.
        /// </summary>
        public DrawObject LoadAreaFrom(DrawToolType drawType, string title, System.Collections.Generic.List<System.Drawing.Point> points, bool validate)
        {
            DrawObject newObject = null;

            lock (areaList)
            {
                switch (drawType)
                {
                    case DrawToolType.Line:
                        newObject = new DrawLine(this);
                        break;
                    case DrawToolType.Pen:
                        newObject = new DrawPen(this);
                        break;
                    case DrawToolType.Rectangle:
                        newObject = new DrawRectangle(this);
                        break;
                    case DrawToolType.Ellipse:
                        newObject = new DrawEllipse(this);
                        break;
                    case DrawToolType.Polygon:
                        newObject = new DrawPolygon(this);
                        break;
                    case DrawToolType.Polyline:
                        newObject = new DrawPolyline(this);
                        break;
                }
                //
                newObject.OptionNormalAppearance = (OptionAppearance)OptionNormalAppearance.Clone();
                newObject.OptionSelectAppearance = (OptionAppearance)OptionSelectAppearance.Clone();
                newObject.ParentSize = DrawAreaControlSize;
                newObject.LoadFromPoints(points);
                newObject.ObjectTitle = title;
                newObject.ShowTitle = ShowTitle;
                areaList.Add(newObject);
                //
                if (validate) InvalidateDrawAreaControl(false);
            }
            //
            return newObject;
        }

        //
        // DrawAreaControl events
        //
        public void DrawObjects()
        {
            if (false
                || (DrawAreaControl == null)
                || (!DrawAreaControl.IsHandleCreated))
                return;
            using (var g = Graphics.FromHwndInternal(DrawAreaControl.Handle))
            {
                DrawObjects(g);
            }
        }

        /// <summary>
        /// `TryEnter` skips the frame instead of blocking when another thread holds the list during
        /// removal or loading. `BeforeDrawTracker` fires first, so anything a subscriber draws lies
        /// under the shapes. Exceptions are logged, and the finally block always releases the lock.
        /// </summary>
        public void DrawObjects(Graphics g)
        {
            if (drawAreaControl == null) return;
            if (showFigures == false) return;
            //
            if (System.Threading.Monitor.TryEnter(areaList) == false) return;
            try
            {
                OnBeforeDrawTracker(new PaintEventArgs(g, DrawAreaDisplayRectangle));
                areaList.Draw(g, showTracker);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            finally
            {
                System.Threading.Monitor.Exit(areaList);
            }
        }

        /// <summary>
        /// Catches and logs anything that escapes drawing, so an exception does not propagate out
        /// of the paint event.
        /// </summary>
        private void DrawAreaControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DrawObjects(e.Graphics);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Only the left button starts an action in the tool.
        /// </summary>
        private void DrawAreaControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (CanUseControl == false) return;
            if (showTracker == false) return;

            if (e.Button == MouseButtons.Left)
                tools[((int)activeTool)].OnMouseDown(e);
        }

        /// <summary>
        /// Moves go to the tool with the left button or no button pressed, either in pointer mode
        /// (hover) or while a shape is in progress. In all other cases the cursor is reset. For
        /// example, an idle Rectangle tool with no button pressed has `EndDraw` true, so the cursor
        /// returns to the default.
        /// </summary>
        private void DrawAreaControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (CanUseControl == false) return;
            if (showTracker == false) return;

            if (((e.Button == MouseButtons.Left) || (e.Button == MouseButtons.None)) &&
                ((activeTool == DrawToolType.Pointer) || (tools[((int)activeTool)].EndDraw == false)))
            {
                tools[((int)activeTool)].OnMouseMove(e);
            }
            else DrawAreaControlCursor = Cursors.Default;
        }

        /// <summary>
        /// After a shape tool finishes, the editor falls back to Pointer if the cap is now reached.
        /// For example, when the fifth rectangle of a cap of 5 is completed, `ActiveTool` switches
        /// to Pointer and `ActiveToolChanged` fires.
        /// </summary>
        private void DrawAreaControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (CanUseControl == false) return;
            if (showTracker == false) return;

            if (e.Button == MouseButtons.Left)
                tools[((int)activeTool)].OnMouseUp(e);
            //
            if (activeTool != DrawToolType.Pointer && tools[((int)activeTool)].EndDraw == true && CanAddDrawObject == false)
                ActiveTool = DrawToolType.Pointer;
        }

        /// <summary>
        /// In pointer mode, after the tool has handled the click, the list is scanned from the last
        /// shape added to the first. The first shape that is selected and for which `HitTest`
        /// returns 0 is deselected, and the area is repainted only if one was found.
        /// </summary>
        private void DrawAreaControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (CanUseControl == false) return;
            if (showTracker == false) return;
            //
            if (e.Button == MouseButtons.Left)
                tools[((int)activeTool)].OnMouseDblClick(e);

            if (activeTool == DrawToolType.Pointer)
            {
                Point mousePoint = new Point(e.X, e.Y);
                bool EVT_DrawObjectSelected = false;
                for (int i = areaList.Count - 1; i >= 0; --i)
                {
                    if (areaList[i].HitTest(mousePoint) == 0 &&
                        areaList[i].Selected == true)
                    {
                        areaList[i].Selected = false;
                        EVT_DrawObjectSelected = true;
                        break;
                    }
                }
                if (EVT_DrawObjectSelected == true) InvalidateDrawAreaControl(false);
            }
        }

        /// <summary>
        /// The tool passes the new shape as sender. It receives the current title setting before
        /// subscribers hear of it.
        /// </summary>
        private void ShapeObject_AddedObject(object sender, EventArgs e)
        {
            DrawObject newObject = (DrawObject)sender;
            if (newObject == null) return;
            newObject.ShowTitle = ShowTitle;
            //
            OnDrawObjectAdded(new ObjectChangedEventArgs(newObject));
            InvalidateDrawAreaControl(false);
        }

        private void ShapeObject_ResizedObject(object sender, EventArgs e)
        {
            DrawObject obj = (sender as DrawObject);
            if (obj == null) return;
            //
            OnDrawObjectResized(new ObjectChangedEventArgs(obj));
        }

        /// <summary>
        /// The pointer tool passes a list of the moved shapes as sender, so a single event covers a
        /// whole multi-shape move.
        /// </summary>
        private void ShapeObject_MovedObject(object sender, EventArgs e)
        {
            System.Collections.Generic.List<DrawObject> list = (System.Collections.Generic.List<DrawObject>)sender;
            if (list == null) return;
            //
            OnDrawObjectMoved(new ObjectChangedEventArgs(list));
        }

        // 
        // overriding functions and functions
        // 
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && components != null) components.Dispose();
            //
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
