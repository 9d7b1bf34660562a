/*
 * Hosts a drawing surface on an inner DevExpress panel. The panel's Paint handler raises the Draw
 * event with a Plot, and shapes added through DrawArgs.AddShape are drawn and recorded as
 * screen-space polygons for picking. There are two render paths: a cached bitmap when useSolid is
 * false, and a PlotGL plot with rotation and fit-to-bounds when it is true. Mouse handlers on the
 * panel pan (middle button), zoom (wheel), rotate (right button, when canRotate) and select by
 * click or rubber band (left button, when canSelect). They share viewTransform, dragOffset,
 * mouseDownLocation and pressedButton with the renderer. Selection changes are reported through
 * SelectedChanged after the left button is released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Plot2014;

namespace TeltaZo
{
    // grafica
    public class DrawPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private Color backColor;
        /// <summary>
        /// Rendered scene for the bitmap path. It is rebuilt only while null, so any change that
        /// must show has to go through ClearCache first, directly or through Refresh or OnResize.
        /// </summary>
        private Bitmap cacheBitmap = null;
        /// <summary>
        /// Accumulated pan and zoom in screen units. Middle-drag releases and wheel steps
        /// post-multiply into it, and Reset replaces it with a new Transform2d.
        /// </summary>
        private Transform2d viewTransform = new Transform2d();
        /// <summary>
        /// Button from the last MouseDown, reset to None on MouseUp. Render and GLPlot read it to
        /// decide whether the live dragOffset applies.
        /// </summary>
        private MouseButtons pressedButton;
        /// <summary>
        /// Stays true from MouseDown until the pointer moves more than one pixel on either axis. It
        /// decides whether MouseUp picks a single shape.
        /// </summary>
        private bool isClick = false;
        /// <summary>
        /// Panel-space point of the last press. A value here means a drag is in progress, which
        /// switches MouseMove from hover picking to dragging.
        /// </summary>
        private Point? mouseDownLocation = null;
        /// <summary>
        /// Pointer offset in panel pixels (Y downward) since the press. It is used live during the
        /// drag and, for a middle drag, folded into viewTransform on release.
        /// </summary>
        private Point dragOffset;
        /// <summary>
        /// Entries keyed by IShape.key. OnPanelPaint clears each entry's shape before drawing and
        /// removes entries not drawn again, so the dictionary follows the last render.
        /// </summary>
        private Dictionary<string, ShapeInfo> shapes = new Dictionary<string, ShapeInfo>();
        /// <summary>
        /// Shapes highlighted as selected. It may hold a single null entry after hovering over
        /// empty space, and is set to null on every MouseUp.
        /// </summary>
        private List<ShapeInfo> selectedShapes = new List<ShapeInfo>();
        /// <summary>
        /// Extent reported by the plot after the last render. Right-button rotation starts only
        /// when both values are set.
        /// </summary>
        private Point3d boundsMin;
        private Point3d boundsMax;
        /// <summary>
        /// Centre used by rotateTransf. It is set by a measuring pass on right press or in the
        /// solid render path; while it is null, rotateTransf is identity.
        /// </summary>
        private Point3d rotationCenter;
        /// <summary>
        /// Angles at the start of a right drag. A non-null value also tells MouseMove that a
        /// rotation drag is active.
        /// </summary>
        private Angle startVerticalAngle;
        private Angle startHorizontalAngle;
        /// <summary>
        /// Current rotation added to the viewPoint angles in rotateTransf: vertical turns about X,
        /// horizontal about Z.
        /// </summary>
        private Angle verticalAngle = new Angle(0.0, Angle.Deg);
        private Angle horizontalAngle = new Angle(0.0, Angle.Deg);
        private bool fastMoveEnabled = false;
        private SmoothingMode smoothing = SmoothingMode.HighSpeed;
        public Point3d pivot;
        private bool solid = false;
        private bool viewLocked = false;
        private bool interacting = false;
        /// <summary>
        /// Depth range passed to each PlotGL that Render creates.
        /// </summary>
        public double zMin = 0.0;
        public double zMax = 0.0;
        private Point3d viewPointValue = new Point3d(0, 0, 1);
        private bool selectable = false;
        private bool rotatable = false;
        /// <summary>
        /// Bounds used by the solid-path fit. They are set only when null, by the measuring pass in
        /// Render.
        /// </summary>
        private DRect extents;
        private EventHandler beginUserInteracting;
        private EventHandler endUserInteracting;
        private SelectedChangedDelegate selectedChanged;
        private DrawEvent drawHandler;
        private AfterDrawEvent afterDrawHandler;
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panel;
        public DrawPanel()
        {
            // backColor is set before InitializeComponent, so the panel takes this colour below
            // once it exists.
            backColor = Color.White;
            InitializeComponent();
            // Painting goes through the cached bitmap or the GL plot. Repainting after a resize is
            // driven by OnResize, which also drops the cache.
            DoubleBuffered = false;
            ResizeRedraw = false;
            panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel.BackColor = backColor;
            // Wheel events are hooked here rather than in InitializeComponent; they drive zooming.
            panel.MouseWheel += OnPanelMouseWheel;
        }
        /// <summary>
        /// fa un disegno più veloce (senza usare Graphics.Transform)
        /// </summary>
        public bool fastMove
        {
            get { return fastMoveEnabled; }
            set { fastMoveEnabled = value; }
        }
        public SmoothingMode smoothingMode
        {
            get { return smoothing; }
            set { smoothing = value; }
        }
        /// <summary>
        /// Gets or sets the border type of the control.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return panel.BorderStyle; }
            set { panel.BorderStyle = value; }
        }
        /// <summary>
        /// utilizza un Solid negli hatch o lo sfondo delle form nere
        /// </summary>
        public bool useSolid
        {
            get { return solid; }
            set { solid = value; }
        }
        /// <summary>
        /// blocca la trasformazione
        /// </summary>
        public bool lockView
        {
            get { return viewLocked; }
            set { viewLocked = value; }
        }
        public Transform2d transf
        {
            get { return viewTransform; }
        }
        /// <summary>
        /// se è true, indica che si sta interagendo col grafico
        /// (ad esempio pan e zoom usando il mouse)
        /// </summary>
        public bool userInteracting
        {
            get { return interacting; }
            private set { interacting = value; }
        }
        /// <summary>
        /// deprecata
        /// </summary>
        public bool autoCentrate
        {
            // Reads useSolid, so it is true exactly when the GL path is active. Assignments are
            // ignored.
            get { return useSolid; }
            set { }
        }
        public Point3d viewPoint
        {
            get { return viewPointValue; }
            set
            {
                // A null viewpoint, or one whose isNull() is true, leaves the view unchanged and
                // skips the repaint.
                if (value == null || value.isNull()) return;

                Angle a = null, c = null;
                // a and c receive the two angles of the new viewpoint. As in rotateTransf, a feeds
                // the horizontal (Z) rotation and c the vertical (X) one.
                value.getAngles(ref a, ref c);

                // When autoCentrate (useSolid) is false, the vector is stored. Otherwise it
                // becomes the rotation angles and any running rotation drag is cancelled by
                // clearing the start angles, while viewPointValue keeps its old value.
                if (!autoCentrate)
                {
                    this.viewPointValue = value;
                }
                else
                {
                    this.startVerticalAngle = null;
                    this.startHorizontalAngle = null;
                    this.verticalAngle = c;
                    this.horizontalAngle = a;
                }

                // Only invalidates. The bitmap cache is not cleared here, so on the bitmap path
                // the change shows after the next ClearCache.
                panel.Invalidate();
            }
        }
        public bool canSelect
        {
            get { return selectable; }
            set { selectable = value; }
        }
        public bool canRotate
        {
            get { return rotatable; }
            set { rotatable = value; }
        }
        /// <summary>
        /// Mouse events are forwarded to the inner panel, so subscribers get panel coordinates and
        /// see the same events as the handlers below.
        /// </summary>
        public new event MouseEventHandler MouseClick
        {
            add { panel.MouseClick += value; }
            remove { panel.MouseClick -= value; }
        }
        public new event MouseEventHandler MouseDown
        {
            add { panel.MouseDown += value; }
            remove { panel.MouseDown -= value; }
        }
        public new event MouseEventHandler MouseUp
        {
            add { panel.MouseUp += value; }
            remove { panel.MouseUp -= value; }
        }
        public new event MouseEventHandler MouseMove
        {
            add { panel.MouseMove += value; }
            remove { panel.MouseMove -= value; }
        }
        public Color backgroundColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // The setter can run before InitializeComponent has created the panel, hence the
                // null check.
                if (panel != null)
                    panel.BackColor = backColor;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.panel.Cursor = this.DesignMode ? System.Windows.Forms.Cursors.Cross : System.Windows.Forms.Cursors.Arrow;
        }
        /// <summary>
        /// matrice di trasformazione globale
        /// (original shape's coordinate -> view shape's coordinate)
        /// </summary>
        public Transform3d rotateTransf
        {
            get
            {
                // Without a rotation centre there is nothing to rotate about, so identity is
                // returned.
                if (rotationCenter == null || rotationCenter.isNull())
                    return new Transform3d();

                Angle a = null, c = null;
                // Goes through the viewPoint getter, i.e. the stored viewPointValue, whose angles
                // are added to the drag angles.
                viewPoint.getAngles(ref a, ref c);

                // Moves the centre to the origin, rotates about Z by horizontalAngle + a and about
                // X by verticalAngle + c, then moves back. Example: centre (5,2,1) goes to
                // (0,0,0), is left unchanged by both rotations and returns to (5,2,1).
                return
                    // ruota rispetto all'oggetto
                    Transform3d.translation(-rotationCenter)
                        .transformOf(Transform3d.rotationZ(horizontalAngle + a))
                        .transformOf(Transform3d.rotationX(verticalAngle + c))
                        // ritorna dove si trovava l'oggetto
                        .transformOf(Transform3d.translation(rotationCenter));
            }
        }
        /// <summary>
        /// torna la trasformazione effettuata dall'ultimo
        /// zoomExtents/zoomOrigin
        /// </summary>
        public Transform3d lastTransf
        {
            get
            {
                // Gives an identity fit while no shapeBounds exist. Otherwise it is the same
                // zoomExtents fit as the solid render path, followed by the pan/zoom in
                // viewTransform, lifted to 3D.
                return new Transform3d(((shapeBounds == null) ?
                        new Transform2d()
                        : Transform2d.zoomExtents(shapeBounds,
                                                  new DRect(0, 0, panel.Width, panel.Height),
                                                  Math.Min(panel.Width, panel.Height) / 1,
                                                  true,
                                                  0, 0)).postMultiplyBy(viewTransform));
            }
        }
        public DRect shapeBounds
        {
            get { return extents; }
            private set { extents = value; }
        }
        /// <summary>
        /// Both paths call drawAction with a DrawArgs whose plot may collect pick polygons, then
        /// record the plot extent in boundsMin and boundsMax.
        /// </summary>
        private void Render(Graphics graphics, Action<DrawArgs> drawAction)
        {
            if (!useSolid)
            {
                // The scene is drawn only when no cached bitmap exists; otherwise the old picture
                // is reused, possibly shifted.
                if (cacheBitmap == null)
                {
                    // Bitmap sized to the panel and compatible with the paint Graphics. OnResize
                    // clears it, so the next one matches the new size.
                    cacheBitmap = new Bitmap(panel.Width, panel.Height, graphics);
                    using (BitmapPlot plot = new BitmapPlot(cacheBitmap, backgroundColor))
                    {
                        plot.smoothingMode = smoothingMode;
                        plot.font = Font;
                        // Without fastMove, a middle drag is built into the transform, so the
                        // cache must be rebuilt on each move (OnPanelMouseMove clears it). Y is
                        // negated because the plot's Y axis points up while panel Y points down.
                        plot.transf = new Transform3d(viewTransform)
                            .transformOf(plot.transf)
                            .transformOf(new Transform3d(Transform2d.translation(
                                fastMove || pressedButton != MouseButtons.Middle ? 0 : dragOffset.X,
                                fastMove || pressedButton != MouseButtons.Middle ? 0 : -dragOffset.Y)));
                        DrawArgs args = new DrawArgs { owner = this };
                        args.width = panel.Width;
                        args.height = panel.Height;
                        args.plot = plot;
                        drawAction(args);
                        boundsMin = plot.min;
                        boundsMax = plot.max;
                    }
                }
                // With fastMove, the cached image is only shifted by the drag offset in panel
                // pixels, with no redraw. Example: dragging 30 px right and 10 px down draws the
                // bitmap at (30, 10).
                int offsetX = fastMove && pressedButton == MouseButtons.Middle ? dragOffset.X : 0;
                int offsetY = fastMove && pressedButton == MouseButtons.Middle ? dragOffset.Y : 0;
                graphics.DrawImage(cacheBitmap, offsetX, offsetY);
            }
            else
            {
                DoubleBuffered = false;
                // A new GL plot is created for every paint on this path; nothing is cached.
                using (GLPlot plot = new GLPlot(this, graphics, panel.Width, panel.Height, zMin, zMax))
                {
                    plot.smoothingMode = smoothingMode;
                    plot.backgroundColor = backgroundColor;
                    plot.lighting = true;
                    // autoCentrate reads useSolid, which is true in this branch. The first choice
                    // is therefore taken and the transform starts as identity; placement comes
                    // from the fit below.
                    plot.transf = autoCentrate
                        ? new Transform3d()
                        : Transform3d.viewFrom(viewPoint)
                            .transformOf(new Transform3d(viewTransform))
                            .transformOf(plot.transf)
                            .transformOf(new Transform3d(Transform2d.translation(
                                fastMove ? 0 : dragOffset.X,
                                fastMove ? 0 : -dragOffset.Y)));
                    // Holds the dictionary reference across the measuring pass, whose AddShape
                    // calls update that same dictionary.
                    Dictionary<string, ShapeInfo> savedShapes = shapes;
                    DrawArgs args = new DrawArgs { owner = this };
                    args.width = panel.Width;
                    args.height = panel.Height;
                    args.plot = plot;
                    if (autoCentrate)
                    {
                        // Centre and bounds are measured once and then kept. A PlotNoDraw pass
                        // with the rotation applied supplies the extent.
                        if (rotationCenter == null || shapeBounds == null)
                        {
                            PlotNoDraw measure = new PlotNoDraw();
                            measure.transf = rotateTransf;
                            args.plot = measure;
                            drawAction(args);
                            // Nothing was measured, so the method returns without drawing, without
                            // raising AfterDraw and without the sweep of undrawn shapes at the
                            // end.
                            if (measure.min.isNull())
                                return;
                            if (rotationCenter == null)
                                rotationCenter = (measure.min + measure.max) / 2.0;
                            if (shapeBounds == null)
                                shapeBounds = new DRect(measure.min.x, measure.min.y, measure.max.x, measure.max.y);
                        }
                        shapes = savedShapes;
                        args.plot = plot;
                        // Fits shapeBounds into the panel rectangle, then applies the identity
                        // transform set above.
                        plot.transf = new Transform3d(Transform2d.zoomExtents(shapeBounds,
                                                                              new DRect(0, 0, panel.Width, panel.Height),
                                                                              Math.Min(panel.Width, panel.Height) / 1,
                                                                              true,
                                                                              0, 0)).transformOf(plot.transf);
                    }
                    // This is the real drawing pass. ShapeInfo.Draw clears each shape's parts, so
                    // the parts from the measuring pass are replaced.
                    drawAction(args);
                    boundsMin = plot.min;
                    boundsMax = plot.max;
                    // Flush runs before AfterDraw handlers, and only when at least one is
                    // attached.
                    if (afterDrawHandler != null)
                    {
                        plot.Flush();
                        AfterDrawEvent handler = afterDrawHandler;
                        if (handler != null)
                        {
                            AfterDrawArgs afterArgs = new AfterDrawArgs { owner = this };
                            afterArgs.plot = plot;
                            afterArgs.width = panel.Width;
                            afterArgs.height = panel.Height;
                            handler(this, afterArgs);
                        }
                    }
                }
            }
            // Drops entries whose shape was not set again by AddShape during this render.
            foreach (KeyValuePair<string, ShapeInfo> pair in ReflectUti.Secure(shapes.Where(p => p.Value.shape == null)))
                shapes.Remove(pair.Key);
        }
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
            // With no Draw subscriber nothing is painted at all, not even the cached bitmap.
            if (drawHandler == null)
                return;

            // Marks every entry as not drawn. AddShape sets shape again for each shape drawn in
            // Render, and the sweep below removes the rest.
            foreach (ShapeInfo info in shapes.Values)
                info.shape = null;

            Render(e.Graphics, OnDraw);

            foreach (KeyValuePair<string, ShapeInfo> pair in ReflectUti.Secure(shapes.Where(p => p.Value.shape == null)))
                shapes.Remove(pair.Key);

            // Rubber-band overlay while the left button is held. It is drawn over the scene
            // without touching the cache.
            if (mouseDownLocation.HasValue && pressedButton == MouseButtons.Left)
            {
                using (Bitmap overlay = new Bitmap(panel.Width, panel.Height))
                {
                    Point start = mouseDownLocation.Value;
                    // Flips Y with the panel height to match the plot's Y-up axes. Example: height
                    // 300, press at (40, 50) and drag (30, 20) give corners (40, 250) and (70,
                    // 230).
                    Point2d first = new Point2d(start.X, panel.Height - start.Y);
                    Point2d second = first + new Point2d(dragOffset.X, -dragOffset.Y);
                    // Dragging leftwards sets inside: a blue frame and, in FindShapesIn, full
                    // containment. Dragging rightwards gives a green frame and any-vertex
                    // matching.
                    bool inside = first.x > second.x;
                    using (PlotBitmap plot = new PlotBitmap(overlay, Color.Transparent))
                    {
                        plot.lineStyle.Set(inside ? Color.Blue : Color.Green, 1.0);
                        plot.Rectangle(first, second, false);
                    }
                    ColorMatrix matrix = new ColorMatrix();
                    // Matrix33 scales alpha, so the overlay is drawn at half opacity.
                    matrix.Matrix33 = 0.5f;
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    e.Graphics.DrawImage(overlay,
                                         new Rectangle(0, 0, panel.Width, panel.Height),
                                         0, 0, panel.Width, panel.Height,
                                         GraphicsUnit.Pixel, attributes);
                    attributes.Dispose();
                }
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The cached picture has the old size, so the scene is drawn again at the new one.
            ClearCache();
            panel.Invalidate();
        }
        /// <summary>
        /// Disposes the bitmap so the next render rebuilds it.
        /// </summary>
        private void ClearCache()
        {
            if (cacheBitmap != null)
            {
                cacheBitmap.Dispose();
                cacheBitmap = null;
            }
        }
        /// <summary>
        /// Drops pan, zoom and any drag offset; rotation angles, viewpoint and measured bounds are
        /// kept.
        /// </summary>
        public void Reset()
        {
            viewTransform = new Transform2d();
            dragOffset = new Point();
            Refresh();
        }
        /// <summary>
        /// Clearing the cache first makes base.Refresh repaint from scratch instead of reusing the
        /// old bitmap.
        /// </summary>
        public override void Refresh()
        {
            ClearCache();
            base.Refresh();
        }
        private void OnPanelMouseDown(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            // Stored for every button, including ones not handled below, and cleared on MouseUp.
            pressedButton = e.Button;

            isClick = true;

            // Left starts a rubber band, with dragOffset restarting at zero. Capture keeps moves
            // and the release coming to the panel when the pointer leaves it. userInteracting
            // stays false for this button.
            if (e.Button == MouseButtons.Left)
            {
                mouseDownLocation = e.Location;
                dragOffset = new Point();
                panel.Capture = true;
                return;
            }

            // Middle starts a pan and reports it through BeginUserInteracting.
            if (e.Button == MouseButtons.Middle)
            {
                mouseDownLocation = e.Location;
                dragOffset = new Point();
                panel.Capture = true;
                panel.Cursor = Cursors.SizeAll;
                userInteracting = true;
                EventHandler handler = beginUserInteracting;
                if (handler != null)
                    handler(this, EventArgs.Empty);
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // Rotation needs a prior render so that boundsMin and boundsMax are set; otherwise
                // the right press does nothing.
                if (canRotate && boundsMin != null && boundsMax != null)
                {
                    mouseDownLocation = e.Location;
                    panel.Capture = true;
                    panel.Cursor = Cursors.Arrow;
                    // Runs the Draw handler into a PlotNoDraw with no rotation transform to find
                    // the scene centre, which becomes the rotation centre for this drag.
                    PlotNoDraw measure = new PlotNoDraw();
                    measure.smoothingMode = smoothingMode;
                    DrawArgs args = new DrawArgs { owner = this };
                    args.width = panel.Width;
                    args.height = panel.Height;
                    args.plot = measure;
                    drawHandler(this, args);
                    rotationCenter = (measure.min + measure.max) / 2.0;
                    // Drag angles are added to these start values, so a rotation continues from
                    // where the last one ended.
                    startVerticalAngle = verticalAngle;
                    startHorizontalAngle = horizontalAngle;
                    userInteracting = true;
                    EventHandler handler = beginUserInteracting;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                }
            }
        }
        private void OnPanelMouseMove(object sender, MouseEventArgs e)
        {
            if (canSelect)
            {
                // With no drag in progress (or in design mode), hover picking updates the
                // highlight.
                if (!mouseDownLocation.HasValue || DesignMode)
                {
                    ShapeInfo found = FindShapeAt(e.Location);

                    // Arrow over a pickable shape, cross elsewhere.
                    panel.Cursor = found != null ? Cursors.Arrow : Cursors.Cross;

                    // Re-selects only when the hovered shape differs from the first selected one,
                    // or when the pointer has left all shapes while something was selected;
                    // otherwise no repaint is needed. found may be null, and then the list holds a
                    // single null entry.
                    if ((found != null && (selectedShapes == null || selectedShapes.Count == 0 ||
                                           selectedShapes[0] != found)) ||
                        (found == null && selectedShapes != null && selectedShapes.Count > 0))
                    {
                        if (selectedShapes == null)
                            selectedShapes = new List<ShapeInfo>();

                        selectedShapes.Clear();
                        selectedShapes.Add(found);

                        ClearCache();
                        panel.Invalidate();
                    }
                    return;
                }

                // During a left drag with selection on, the selection becomes the shapes matched
                // by the current rubber band. dragOffset here is from the previous move and is
                // updated further down.
                if (mouseDownLocation.HasValue && pressedButton == MouseButtons.Left)
                {
                    Point start = mouseDownLocation.Value;
                    Point2d first = new Point2d(start.X, panel.Height - start.Y);
                    Point2d second = first + new Point2d(dragOffset.X, -dragOffset.Y);
                    DRect rect = new DRect(first, second);
                    bool inside = first.x > second.x;
                    selectedShapes = FindShapesIn(rect, inside).ToList();
                    panel.Invalidate();
                }
            }

            // Without fastMove, every move clears the cache, since highlights, rubber-band
            // selection and drag offsets are part of the drawn scene.
            if (!fastMove)
                ClearCache();

            // A rotation drag is active only between a right press that passed the checks in
            // OnPanelMouseDown and the next MouseUp.
            if (rotationCenter != null && startVerticalAngle != null)
            {
                if (mouseDownLocation.HasValue)
                {
                    // Both axes are divided by the control width, so a drag across the full width
                    // turns by π. Example: with width 400, 100 px right gives −0.25, so the
                    // horizontal angle becomes start − 45°; 100 px down adds 45° vertically.
                    double horizontal = -(double)(e.X - mouseDownLocation.Value.X) / Width;
                    double vertical = (double)(e.Y - mouseDownLocation.Value.Y) / Width;

                    // trasformazione sferica
                    verticalAngle = startVerticalAngle + new Angle(Math.PI * vertical, Angle.Rad);
                    horizontalAngle = startHorizontalAngle + new Angle(Math.PI * horizontal, Angle.Rad);
                    panel.Invalidate();
                    // Rotation drags do not update dragOffset.
                    return;
                }
            }

            if (mouseDownLocation.HasValue)
            {
                // save last coords
                dragOffset.X = e.X - mouseDownLocation.Value.X;
                dragOffset.Y = e.Y - mouseDownLocation.Value.Y;
                // More than one pixel on either axis makes this a drag: offset (1, 1) still counts
                // as a click, (2, 0) does not.
                if (Math.Max(Math.Abs(dragOffset.X), Math.Abs(dragOffset.Y)) > 1)
                    isClick = false;

                panel.Invalidate();
            }
        }
        private void OnPanelMouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            // Runs for every button, so EndUserInteracting also fires after a left or right
            // release, even without a preceding BeginUserInteracting.
            userInteracting = false;

            startVerticalAngle = null;
            startHorizontalAngle = null;

            // ferma la trasformazione
            EventHandler handler = endUserInteracting;
            if (handler != null)
                handler(this, EventArgs.Empty);

            panel.Capture = false;
            panel.Cursor = Cursors.Arrow;

            // A middle drag becomes permanent: the offset is added to viewTransform with Y negated
            // for the Y-up plot, then cleared so it is not applied twice.
            if (pressedButton == MouseButtons.Middle)
                viewTransform = viewTransform.postMultiplyBy(Transform2d.translation(dragOffset.X, -dragOffset.Y));
            dragOffset = new Point();

            mouseDownLocation = null;

            if (pressedButton == MouseButtons.Left)
            {
                // A click picks the topmost shape under the cursor, possibly none. Otherwise the
                // list from the last rubber-band update is reported. Null entries are filtered out
                // before SelectedChanged fires.
                if (isClick || selectedShapes != null)
                {
                    if (isClick)
                        selectedShapes = new List<ShapeInfo> { FindShapeAt(e.Location) };

                    SelectedChangedDelegate selHandler = selectedChanged;
                    if (selHandler != null)
                    {
                        SelectedChangedArgs args = new SelectedChangedArgs();
                        args.selected = selectedShapes.Where(s => s != null).Select(s => s.shape).ToList();
                        selHandler(this, args);
                    }
                }
            }

            isClick = false;
            // The selection highlight is not kept after release; listeners must keep their own
            // copy of the selected shapes.
            selectedShapes = null;
            pressedButton = MouseButtons.None;
            // Refresh rebuilds the cache so the final view and the cleared highlight are drawn.
            Refresh();
        }
        private void OnPanelMouseClick(object sender, MouseEventArgs e)
        {

        }
        private void OnPanelClick(object sender, EventArgs e)
        {

        }
        private void OnPanelMouseWheel(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            // Zooms about the cursor: translate the cursor point (Y flipped) to the origin, scale
            // by 1.1 (wheel up) or 1/1.1 ≈ 0.909 (wheel down), then translate back. Example:
            // height 200, cursor (50, 30) gives translations (−50, −170) and (50, 170).
            Transform2d zoom = Transform2d.translation(-e.X, e.Y - panel.Height)
                .postMultiplyBy(Transform2d.scale(e.Delta > 0 ? 1.1 : 1 / 1.1));
            viewTransform = viewTransform.postMultiplyBy(
                zoom.postMultiplyBy(Transform2d.translation(e.X, panel.Height - e.Y)));

            Refresh();
        }
        private void OnPanelMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Invalidates this control only, without clearing the cache.
            Invalidate();
        }
        private ShapeInfo FindShapeAt(Point location)
        {
            // Y is flipped with the panel height, as in the rectangle and overlay code.
            Point2d p = new Point2d(location.X, panel.Height - location.Y);
            ShapeInfo result = null;
            double maxZ = Defs.Null;
            // Tests only selectable shapes that still have a shape and whose bounds contain the
            // point. The one whose hit part lies highest in z wins; on a tie the earlier one
            // stays.
            foreach (ShapeInfo info in shapes.Values.Where(s => s.shape != null && s.shape.canSelect &&
                                                                 s.bounds.containsPoint(p)))
            {
                double maxDepth = double.NaN;

                // determina il max z
                foreach (ShapePart part in info.parts.Where(x => x.bounds.containsPoint(p) &&
                                                                 x.polygon.containsPoint(p)))
                {
                    // Depth of the part's plane at the point. Parts whose plane yields a null
                    // point are skipped.
                    Point3d pp = part.plane.pointAt(p);
                    if (pp.isNull())
                        continue;

                    if (double.IsNaN(maxDepth) || maxDepth < pp.z)
                    {
                        maxDepth = pp.z;
                    }
                }

                if (!double.IsNaN(maxDepth))
                    if (double.IsNaN(maxZ) || maxZ < maxDepth)
                    {
                        result = info;
                        maxZ = maxDepth;
                    }
            }
            return result;
        }
        private List<ShapeInfo> FindShapesIn(DRect rect, bool inside)
        {
            // With inside true, every part must meet the rectangle and all its vertices must lie
            // in it. Otherwise one vertex of any part inside the rectangle is enough. A shape with
            // no parts counts as found only when inside is true, since shFind starts from inside.
            List<ShapeInfo> alFoundObjects = new List<ShapeInfo>();
            foreach (ShapeInfo info in shapes.Values.Where(s => s.shape != null && s.shape.canSelect &&
                                                                 s.bounds.intersects(rect)))
            {
                bool shFind = inside;
                foreach (ShapePart part in info.parts)
                {
                    // include tutti i punti
                    if (inside)
                    {
                        if (!rect.intersects(part.bounds))
                        {
                            shFind = false;
                            break;
                        }
                        foreach (Point2d pp in part.polygon)
                            if (!rect.containsPoint(pp))
                            {
                                shFind = false;
                                // Leaves only the vertex loop; shFind is already false, so the
                                // shape is not added.
                                break;
                            }
                    }
                    else
                    {
                        if (rect.intersects(part.bounds))
                            foreach (Point2d pp in part.polygon)
                                if (rect.containsPoint(pp))
                                {
                                    shFind = true;
                                    break;
                                }
                        if (shFind)
                            break;
                    }
                }
                if (shFind)
                    alFoundObjects.Add(info);
            }
            return alFoundObjects;
        }
        /// <summary>
        /// viene scatenato quando si inizia un'interazione con l'utente
        /// (ad esempio il mouse è premuto e si sta spostando il punto di vista)
        /// </summary>
        public event EventHandler BeginUserInteracting
        {
            // Backed by a plain delegate field combined and removed by hand, and raised only from
            // the mouse handlers.
            add { beginUserInteracting = (EventHandler)Delegate.Combine(beginUserInteracting, value); }
            remove { beginUserInteracting = (EventHandler)Delegate.Remove(beginUserInteracting, value); }
        }
        /// <summary>
        /// viene scatenato quando finisce un'interazione con l'utente
        /// (ad esempio il mouse è premuto e si stava spostando il punto di vista,
        /// ora il mouse è stato rilasciato)
        /// </summary>
        public event EventHandler EndUserInteracting
        {
            add { endUserInteracting = (EventHandler)Delegate.Combine(endUserInteracting, value); }
            remove { endUserInteracting = (EventHandler)Delegate.Remove(endUserInteracting, value); }
        }
        /// <summary>
        /// viene scatenato quando cambia la selezione
        /// </summary>
        public event SelectedChangedDelegate SelectedChanged
        {
            add { selectedChanged = (SelectedChangedDelegate)Delegate.Combine(selectedChanged, value); }
            remove { selectedChanged = (SelectedChangedDelegate)Delegate.Remove(selectedChanged, value); }
        }
        /// <summary>
        /// indica variabili d'ambiente prima di disegnare i vettori
        /// </summary>
        public event DrawEvent Draw
        {
            // Draw handlers are raised through OnDraw on each render, and directly from the
            // right-button press for measuring.
            add { drawHandler = (DrawEvent)Delegate.Combine(drawHandler, value); }
            remove { drawHandler = (DrawEvent)Delegate.Remove(drawHandler, value); }
        }
        /// <summary>
        /// indica variabili d'ambiente dopo aver disegnato i vettori
        /// </summary>
        public event AfterDrawEvent AfterDraw
        {
            add { afterDrawHandler = (AfterDrawEvent)Delegate.Combine(afterDrawHandler, value); }
            remove { afterDrawHandler = (AfterDrawEvent)Delegate.Remove(afterDrawHandler, value); }
        }
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The cached bitmap is disposed together with the designer components.
                ClearCache();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            panel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(panel)).BeginInit();
            this.SuspendLayout();
            panel.Appearance.BackColor = Color.Transparent;
            panel.Appearance.Options.UseBackColor = true;
            panel.Cursor = System.Windows.Forms.Cursors.Arrow;
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 0);
            panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panel.LookAndFeel.UseDefaultLookAndFeel = false;
            panel.Name = "panel";
            panel.Size = new Size(150, 150);
            panel.TabIndex = 0;
            panel.Paint += OnPanelPaint;
            panel.MouseClick += OnPanelMouseClick;
            panel.MouseDoubleClick += OnPanelMouseDoubleClick;
            panel.MouseDown += OnPanelMouseDown;
            panel.Click += OnPanelClick;
            panel.MouseMove += OnPanelMouseMove;
            panel.MouseUp += OnPanelMouseUp;

            this.AutoScaleDimensions = new System.Drawing.SizeF(81F, 81F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(panel);
            this.Name = "DrawPanel";
            this.Size = new Size(150, 150);
            ((System.ComponentModel.ISupportInitialize)(panel)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Passed as the drawAction of Render; a local copy of the delegate is checked and then
        /// called.
        /// </summary>
        private void OnDraw(DrawArgs e)
        {
            DrawEvent handler = this.drawHandler;
            if (handler != null) handler(this, e);
        }
        public class SelectedChangedArgs : EventArgs
        {
            /// <summary>
            /// Filled from selectedShapes with null entries removed.
            /// </summary>
            public List<Plot.IShape> selected;

            public SelectedChangedArgs() { }
        }
        public delegate void SelectedChangedDelegate(object sender, SelectedChangedArgs e);
        public class DrawArgs : EventArgs
        {
            internal DrawPanel owner;
            public Plot plot;
            public int width;
            public int height;

            public DrawArgs() { }

            /// <summary>
            /// Skips null shapes. An existing entry for the same key is reused, which keeps the
            /// ShapeInfo instance stable across repaints so selectedShapes.Contains still matches
            /// it. A second shape with an already drawn key takes over that entry.
            /// </summary>
            public void AddShape(Plot.IShape shape)
            {
                if (shape == null)
                    return;

                if (owner.shapes.ContainsKey(shape.key) == false)
                    owner.shapes[shape.key] = new ShapeInfo
                    {
                        owner = owner,
                        shape = shape
                    };
                else
                    owner.shapes[shape.key].shape = shape;

                // Drawing through the entry records the shape's polygons as pick parts when the
                // plot collects them.
                owner.shapes[shape.key].Draw(this);

                // aggiunge tutte le shape
                foreach (Plot.IShape shape2 in shape.children())
                    AddShape(shape2);
            }

        }
        public delegate void DrawEvent(object sender, DrawArgs e);
        public class AfterDrawArgs : EventArgs
        {
            internal DrawPanel owner;
            public Plot plot;
            public int width;
            public int height;

            public AfterDrawArgs() { }
        }
        public delegate void AfterDrawEvent(object sender, AfterDrawArgs e);
        /// <summary>
        /// Plots that implement this receive the entry being drawn, so the polygons they emit can
        /// be attached to it.
        /// </summary>
        private interface IShapeCollector
        {
            void SetShapeInfo(ShapeInfo info);
        }
        private class BitmapPlot : PlotBitmap, IShapeCollector
        {
            private ShapeInfo current;

            internal BitmapPlot(Bitmap bitmap, Color background)
                : base(bitmap, background)
            {
            }
            void IShapeCollector.SetShapeInfo(ShapeInfo info)
            {
                this.current = info;
            }
            /// <summary>
            /// Draws as usual, then records the polygon only while a shape is being collected.
            /// </summary>
            protected override void DoPolyg(Polyg3d pol)
            {
                base.DoPolyg(pol);
                if (current == null)
                    return;

                current.AddPolygon(pol);
            }

            protected override void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
            {
                // Outside collection the circle is drawn normally.
                if (current == null)
                {
                    base.DoCircle(pSource, pTarget, radius, filled);
                    return;
                }
                // Circles are turned into 36-segment polygons so they can be picked. Like the other
                // pick polygons, they are built in screen space: round pTarget with the screen radius.
                Polyg3d pol = new Polyg3d(new Circle(new Point2d(pTarget.x, pTarget.y), radius, 36), 0.0);
                pol.filled = filled;
                // Goes through DoPolyg, so the polygon is both drawn and recorded.
                DoPolyg(pol);
            }

        }
        private class GLPlot : PlotGL, IShapeCollector
        {
            private DrawPanel owner;
            private ShapeInfo current = null;
            /// <summary>
            /// localTransf is what callers set and read back; fullTransf is the complete mapping
            /// used for transforms and picking.
            /// </summary>
            private Transform3d localTransf = new Transform3d();
            private Transform3d fullTransf = new Transform3d();

            internal GLPlot(DrawPanel owner, int width, int height, double zMin, double zMax)
                : base(width, height, zMin, zMax)
            {
                this.owner = owner;
            }
            internal GLPlot(DrawPanel owner, Graphics graphics,
                            int width, int height, double zMin,
                            double zMax)
                : base(graphics, width, height, zMin, zMax)
            {
                this.owner = owner;
            }

            /// <summary>
            /// posizione e rotazioni dell'oggetto rispetto al suo centro
            /// </summary>
            override public Transform3d transf
            {
                get { return localTransf; }
                set
                {
                    localTransf = value;
                    base.transf = value;
                    // Combines the rotation about the centre, the caller's transform and the
                    // pan/zoom. It then adds the live middle-drag offset unless fastMove is on,
                    // with Y negated for the Y-up plot.
                    Transform3d combined = owner.rotateTransf.transformOf(localTransf).transformOf(new Transform3d(owner.viewTransform));

                    int xOff = (!owner.fastMove && owner.pressedButton == MouseButtons.Middle) ?
                        owner.dragOffset.X : 0;

                    this.fullTransf = combined.transformOf(new Transform3d(
                        Transform2d.translation(xOff,
                                       (owner.fastMove || owner.pressedButton != MouseButtons.Middle) ?
                                       0 : -owner.dragOffset.Y)));
                }
            }

            public override Point3d ScreenToWorld(Point2d p)
            {
                // Takes the screen point at z = 0 and maps it back through the inverse of
                // fullTransf.
                return fullTransf.inverse().transform(new Point3d(p, 0));
            }
            public override double ScreenToWorld(double length)
            {
                // Lengths are divided by the single factor that fullTransf.scale() reports.
                return length / fullTransf.scale();
            }
            public override void DoTransform(ref Point3d p)
            {
                Point3d baseCopy = new Point3d(p);
                base.DoTransform(ref baseCopy);
                // p is replaced by its image under fullTransf; the base mapping runs on a separate
                // copy.
                p = fullTransf.transform(p);
            }

            public override void ReverseTransform(ref Point3d p)
            {
                p = fullTransf.inverse().transform(p);
            }

            public override double fullScale
            {
                get { return fullTransf.scale(); }
            }

            void IShapeCollector.SetShapeInfo(ShapeInfo info)
            {
                current = info;
            }

            protected override void DoPolyg(Polyg3d pol)
            {
                base.DoPolyg(pol);
                if (current == null)
                    return;
                current.AddPolygon(pol);
            }

            protected override void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
            {
                if (current == null)
                {
                    base.DoCircle(pSource, pTarget, radius, filled);
                    return;
                }
                Polyg3d pol = new Polyg3d(new Circle(new Point2d(pTarget.x, pTarget.y), radius, 36), 0.0);
                pol.filled = filled;
                DoPolyg(pol);
            }

            protected override void DoPolyFace(List<Point3d> points, List<Plot.Face> faces, bool smooth = false)
            {
                base.DoPolyFace(points, faces, smooth);
                // Pick polygons are built one per face from the vertices as passed in. A fourth
                // index of zero or more adds a fourth vertex.
                if (current == null)
                    return;
                foreach (Plot.Face f in faces)
                {
                    Polyg3d pol = new Polyg3d();
                    pol.Add(points[f.vertex[0]]);
                    pol.Add(points[f.vertex[1]]);
                    pol.Add(points[f.vertex[2]]);
                    if (f.vertex[3] >= 0)
                        pol.Add(points[f.vertex[3]]); // if is a face4
                    pol.filled = true;
                    current.AddPolygon(pol);
                }
            }
            public override void PolyFace(List<Point3d> points, List<Plot.Face> faces, IEnumerable<Color> verticesColor, bool smooth = false)
            {
                base.PolyFace(points, faces, verticesColor, smooth);
                if (current == null)
                    return;

                // Vertices are mapped through DoTransform first, so these pick polygons are in
                // screen space like the others.
                List<Point3d> screenPoints = new List<Point3d>();
                foreach (Point3d p in points)
                {
                    Point3d t = p;
                    DoTransform(ref t);
                    screenPoints.Add(t);
                }

                foreach (Plot.Face f in faces)
                {
                    Polyg3d pol = new Polyg3d();
                    pol.Add(screenPoints[f.vertex[0]]);
                    pol.Add(screenPoints[f.vertex[1]]);
                    pol.Add(screenPoints[f.vertex[2]]);
                    if (f.vertex[3] >= 0)
                        pol.Add(screenPoints[f.vertex[3]]);// if is a face4
                    pol.filled = true;
                    current.AddPolygon(pol);
                }
            }
            public override void Draw(IEnumerable<Plot.ColoredVertex3d> coloredVertex3d)
            {
                base.Draw(coloredVertex3d);
                if (current == null)
                    return;
                // All vertices form one filled pick polygon, each mapped through DoTransform.
                Polyg3d pol = new Polyg3d();
                pol.filled = true;
                foreach (Plot.ColoredVertex3d cv in coloredVertex3d)
                {
                    Point3d p = new Point3d(cv.p);
                    DoTransform(ref p);
                    pol.Add(p);
                }
                current.AddPolygon(pol);
            }
        }
        /// <summary>
        /// Per-shape pick data: the current IShape, the 2D parts collected while drawing it, and
        /// their combined bounds.
        /// </summary>
        private class ShapeInfo
        {
            internal DrawPanel owner;
            internal Plot.IShape shape;
            internal DRect bounds;
            private DrawArgs lastArgs;
            internal List<ShapePart> parts = new List<ShapePart>();

            public ShapeInfo() { }
            internal bool isLocked
            {
                // An entry whose shape has been cleared counts as not locked.
                get { return shape == null ? false : shape.locked; }
            }

            internal void Draw(DrawArgs args)
            {
                lastArgs = args;
                // Parts are rebuilt on every draw, so picking matches the last render.
                parts.Clear();
                IShapeCollector collector = (args.plot as IShapeCollector);
                // With lockView on, the collector is not attached, so no parts are recorded and
                // the shape cannot be picked or selected by rubber band.
                if (!this.owner.lockView)
                {
                    if (collector != null)
                        collector.SetShapeInfo(this);
                }

                // bounds restarts empty and grows through AddPolygon.
                bounds = new DRect();
                shape.draw(args.plot, state, this.owner.lockView);
                // Detached after drawing, so polygons drawn outside any shape are not recorded.
                if (collector != null)
                    collector.SetShapeInfo(null);

            }
            private bool isSelected
            {
                get
                {
                    if (owner.selectedShapes == null)
                        return false;
                    // Matches by ShapeInfo instance, which AddShape keeps stable per key.
                    return owner.selectedShapes.Contains(this);
                }
            }
            private Plot.ShapeState state
            {
                get
                {
                    // Flags combine: a shape that is both selected and locked gets IsSelected and
                    // IsLocked.
                    Plot.ShapeState ris = default(Plot.ShapeState);
                    if (isSelected)
                        ris |= Plot.ShapeState.IsSelected;
                    if (isLocked)
                        ris |= Plot.ShapeState.IsLocked;
                    return ris;
                }
            }

            internal void AddPolygon(Polyg3d polygon)
            {
                if (polygon == null)
                    return;

                Plane pl = polygon.plane();
                // Polygons with no plane, as returned by polygon.plane(), are skipped. They get no
                // pick part and do not widen the bounds.
                if (pl == null)
                    return;
                // The projection and its bounds serve the hit tests; the plane is kept so
                // FindShapeAt can recover depth.
                Polyg2d rp = polygon.projection();
                DRect rect = rp.bounds();
                ShapePart detail = new ShapePart
                {
                    polygon = rp,
                    plane = pl,
                    bounds = rect
                };
                parts.Add(detail);

                bounds = bounds.union(rect);
            }
        }
        /// <summary>
        /// One recorded polygon of a shape: its 2D outline, its bounds for a quick test, and its
        /// plane for depth.
        /// </summary>
        private class ShapePart
        {
            internal DRect bounds;
            internal Plane plane;
            internal Polyg2d polygon;
        }
    }
}
