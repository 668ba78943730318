/*
 * Keeps a lock-guarded list of 3D labels and, on a background loop that waits 50 ms between
 * passes, projects each shown label to screen pixels. Each label is placed in a grid of cells
 * about 70×50 pixels, scaled by PixelScale, and each cell keeps one winner, chosen by priority and
 * then by depth. The grid is built in a spare buffer and swapped with the live one under a lock,
 * so UpdateScreenPositions copies a consistent grid into the caller's array. OnViewportResize must
 * run before projection gives useful coordinates, because it sets the viewport size and the grid
 * shape. Subclasses supply the world-to-screen matrix.
 */
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels
{
    public abstract class Label3DManagerBase : ILabel3DManager, IAsyncDisposable
    {
        private readonly FontManager _fontManager;
        private readonly IIdeaDesign _model;
        private readonly ILabel3DManagerLogger _logger;
        private readonly IScreenUpdateManager _screenUpdateManager;
        /// <summary>
        /// Mirrors _fastLabels.Count and is changed only under _fastLabelsLock, so LabelCount can
        /// read it without taking the lock.
        /// </summary>
        private int _fastLabelsCount;
        /// <summary>
        /// When set, Update reprojects every shown label, not only those flagged RequireRecompute.
        /// It is set by RequestRefresh, by OnViewportResize, and when a rendered label becomes
        /// hidden.
        /// </summary>
        private bool _needUpdate = false;
        /// <summary>
        /// Set when labels are added or removed or a label's shown state flips; Update consumes it
        /// and asks the screen update manager for a render.
        /// </summary>
        private bool _redrawNeeded = false;
        /// <summary>
        /// Stays null when background updates are not started, and DisposeAsync then skips awaiting
        /// it.
        /// </summary>
        private readonly Task _updateTask;
        /// <summary>
        /// Grid cell size in pixels before PixelScale. _gridResY also serves as the loop delay in
        /// milliseconds. At scale 1, a 1920×1080 viewport gives 1920/70+1 = 28 by 1080/50+1 = 22
        /// cells.
        /// </summary>
        private const int _gridResX = 70;
        private const int _gridResY = 50;

        /// <summary>
        /// Tolerance added to the label depth when comparing against the surface under the cursor,
        /// to avoid flicker due to floating-point noise on the same geometry.
        /// </summary>
        private const double OcclusionDepthTolerance = 0.002;

        private readonly List<Label3D> _fastLabels = new List<Label3D>();
        /// <summary>
        /// Live grid read by UpdateScreenPositions; _occupiedSwap is filled by Update and then
        /// exchanged with it, so readers never see a half-built grid.
        /// </summary>
        private Label3D?[,] _occupied = new Label3D[0, 0];
        private Label3D?[,] _occupiedSwap = new Label3D[0, 0];
        /// <summary>
        /// Update and UpdateScreenPositions take _fastLabelsLock first and then _occupiedLock; code
        /// that takes both should keep that order.
        /// </summary>
        private readonly object _occupiedLock = new();
        private readonly object _fastLabelsLock = new();
        private readonly System.Threading.CancellationTokenSource _cts = new();


        /// <summary>
        /// Additional scaling of point offset. 
        /// Use when the shown pixel size is smaller / bigger than expected and the positions are wrong. 
        /// For example high-resolution monitors where the actually device pixels are larger than what are returned from the HW.
        /// </summary>
        private double _pixelScale = 1.0;

        protected Label3DManagerBase(FontManager fontManager, 
            IIdeaDesign model,
            ILabel3DManagerLogger logger, 
            IScreenUpdateManager screenUpdateManager,
            bool disableOverlapCulling = false,
            bool startBackgroundUpdates = true)
        {
            _fontManager = fontManager;
            _model = model;
            _logger = logger;
            _screenUpdateManager = screenUpdateManager;
            _disableOverlapCulling = disableOverlapCulling;

            if (startBackgroundUpdates)
            {
                // LongRunning asks for a dedicated thread. StartNew with an async lambda returns a
                // nested task, and Unwrap makes _updateTask finish when the loop ends rather than
                // at its first await.
                _updateTask = Task.Factory.StartNew(() => UpdateTask(_cts.Token), TaskCreationOptions.LongRunning).Unwrap();
            }
        }

        public int LabelCount => _fastLabelsCount; 

        /// <summary>
        /// Setting the scale rebuilds the grid. Only labels added afterwards get the scaled font
        /// size, while every label gets the scaled offset.
        /// </summary>
        public double PixelScale
        {
            get => _pixelScale;
            set
            {
                _pixelScale = value;
                OnViewportResize();
            }
        }

        /// <summary>
        /// At a scale of 1.5, cells become Math.Round(105) × Math.Round(75) pixels.
        /// </summary>
        private int GridCellWidth => (int)Math.Round(_gridResX * PixelScale);
        private int GridCellHeight => (int)Math.Round(_gridResY * PixelScale);
        public Label3D AddLabel(Point3D position, string text, bool visible, System.Drawing.Color color, System.Drawing.Color backgroundFillColor, string fontFamily, double fontSize, System.Drawing.ContentAlignment contentAlignment, System.Drawing.FontStyle fontStyle)
        {
            // Font size is given in pixels and scaled, so 12 at scale 1.5 becomes 18 px.
            // RequireRecompute makes the next Update project the label, and Render stays false
            // until it wins a grid cell.
            var label3D = new Label3D(_fontManager.GetFont(fontFamily, (float)(fontSize * PixelScale), fontStyle, System.Drawing.GraphicsUnit.Pixel))
            {
                Position = position,
                RequireRecompute = true,
                Text = text,
                Render = false,
                Visible = visible,
                OriginalColor = color,
                OriginalFillColor = backgroundFillColor,
                Alignment = contentAlignment
            };
            lock (_fastLabelsLock)
            {
                _fastLabels.Add(label3D);
                _fastLabelsCount++;
                _redrawNeeded = true;
            }
            return label3D;
        }

        public void RemoveLabel(Label3D label)
        {
            lock (_fastLabelsLock)
            {
                // Remove returns false for a label that is not in the list, so removing twice does
                // not decrement the count twice.
                if (_fastLabels.Remove(label))
                {
                    _fastLabelsCount--;
                    _redrawNeeded = true;
                }                
            }
        }

        /// <summary>
        /// Only AutoHide labels are tested. The snapshot is taken under the lock so that surface
        /// picking runs without holding it.
        /// </summary>
        public void HideOccludedLabels()
        {
            List<Label3D> fastLabels;
            lock (_fastLabelsLock)
            {
                fastLabels = _fastLabels.Where(label => label.AutoHide).ToList();
            }

            var transformation = GetWorldToScreenTransformation();
            foreach (var label in fastLabels)
            {
                label.Occluded = IsOccluded(transformation, label.Position);
            }
        }

        public void HideOffScreenLabels()
        {
            List<Label3D> fastLabels;
            lock (_fastLabelsLock)
            {
                fastLabels = _fastLabels.ToList();
            }

            var transformation = GetWorldToScreenTransformation();
            foreach (var label in fastLabels)
            {
                label.OffScreen = IsOffScreen(transformation, label.Position);
            }
        }

        /// <summary>
        /// A point that cannot be projected (behind the camera) counts as off-screen. Exactly 0 or
        /// exactly the width or height still counts as on screen.
        /// </summary>
        private bool IsOffScreen(Transformation transformation, Point3D position)
        {
            var screenPos = WorldToScreen(transformation, position);
            if (screenPos is null)
            {
                return true;
            }
            return screenPos.X < 0 || screenPos.X > _viewPortSize.Width ||
                   screenPos.Y < 0 || screenPos.Y > _viewPortSize.Height;
        }

        /// <summary>
        /// Filters on Visible rather than IsShown, so occluded or off-screen labels may still
        /// contribute corners.
        /// </summary>
        public IReadOnlyList<Point3D> GetLabelBoxCorners()
        {
            List<Label3D> labelsSnapshot;
            lock (_fastLabelsLock)
            {
                labelsSnapshot = _fastLabels.Where(l => l.Visible).ToList();
            }

            Transformation transformation = GetWorldToScreenTransformation();
            devDept.Eyeshot.IViewport activeViewport = _model.ActiveViewport;

            // Two corners per label: world points on the view-aligned plane that passes through
            // the label position, at the screen-space bounding box built around its position.
            var corners = new List<Point3D>(2 * labelsSnapshot.Count);

            foreach (Label3D label in labelsSnapshot)
            {
                Point3D? labelScreenPos = LabelOnScreen(transformation, label);
                if (labelScreenPos is null)
                {
                    continue;
                }

                // The anchor is moved by a share of the measured size. For MiddleCenter text of
                // 100×20 at (400, 300), left is 350 and top is 290, and the corners are (350, 290)
                // and (450, 310).
                var size = _model.MeasureText(label.Text, label.Font, label.OriginalColor, label.OriginalFillColor, label.Alignment);

                double left = labelScreenPos.X - size.Width * HorizontalShare(label.Alignment);
                double top = labelScreenPos.Y - size.Height * VerticalShare(label.Alignment);

                var plane = new Plane(label.Position, activeViewport.Camera.ViewNormal);

                foreach ((double sx, double sy) in new[] { (left, top), (left + size.Width, top + size.Height) })
                {
                    // WorldToScreen yields Y growing upward from the bottom, so Y is flipped to
                    // the top-origin pixel coordinates passed to ScreenToPlane.
                    var screenPoint = new System.Drawing.Point((int)Math.Round(sx), (int)Math.Round(_viewPortSize.Height - sy));
                    var worldPoint = new Point3D();
                    // A corner whose ray misses the plane is dropped, so the result can hold fewer
                    // than two points per label.
                    if (activeViewport.ScreenToPlane(screenPoint, plane, ref worldPoint))
                    {
                        corners.Add(worldPoint);
                    }
                }
            }

            return corners;
        }

        /// <summary>
        /// Fraction of the text width that lies left of the anchor; the default branch covers the
        /// Left alignments, which give 0.
        /// </summary>
        private static double HorizontalShare(System.Drawing.ContentAlignment alignment) => alignment switch
        {
            System.Drawing.ContentAlignment.TopCenter or System.Drawing.ContentAlignment.MiddleCenter or System.Drawing.ContentAlignment.BottomCenter => 0.5,
            System.Drawing.ContentAlignment.TopRight or System.Drawing.ContentAlignment.MiddleRight or System.Drawing.ContentAlignment.BottomRight => 1.0,
            _ => 0.0,
        };

        /// <summary>
        /// Fraction of the text height subtracted from the upward-growing anchor Y. Top alignments
        /// give 1.0, placing the whole box below the anchor, and the Bottom alignments fall to 0.
        /// </summary>
        private static double VerticalShare(System.Drawing.ContentAlignment alignment) => alignment switch
        {
            System.Drawing.ContentAlignment.TopLeft or System.Drawing.ContentAlignment.TopCenter or System.Drawing.ContentAlignment.TopRight => 1.0,
            System.Drawing.ContentAlignment.MiddleLeft or System.Drawing.ContentAlignment.MiddleCenter or System.Drawing.ContentAlignment.MiddleRight => 0.5,
            _ => 0.0,
        };

        /// <summary>
        /// Reports not occluded when the label cannot be projected or no surface lies under its
        /// pixel.
        /// </summary>
        private bool IsOccluded(Transformation transformation, Point3D position)
        {
            var screenPos = WorldToScreen(transformation, position);
            if (screenPos is null)
            {
                return false;
            }

            // Flips to top-origin pixels for the surface pick, as in GetLabelBoxCorners.
            var pointOnScreen = new System.Drawing.Point((int)Math.Round(screenPos.X), (int)Math.Round(_viewPortSize.Height - screenPos.Y));
            Geometry.Point3D surface;
            if(_model.GetWorldPointUnderCursor(pointOnScreen)  is Geometry.Point3D point)
            {
                surface = point;
            }
            else
            {
                return false;
            }
            
            // The picked surface point is reprojected so both depths are compared in the same
            // space. With the label at depth 0.500 and the surface at 0.499, 0.499 is not below
            // 0.498, so the label stays visible.
            var surfaceScreenPos = WorldToScreen(transformation, new Point3D(surface.X, surface.Y, surface.Z));

            // the point on the surface is closer to the camera than the label position
            return surfaceScreenPos != null && surfaceScreenPos.Z < screenPos.Z - OcclusionDepthTolerance;
        }


        /// <summary>
        /// Two modes. With culling disabled, the array is one row holding each shown, projectable
        /// label at its list index. Otherwise it is a copy of the live grid. The array is
        /// reallocated through ref only when its shape differs, so callers should keep the returned
        /// reference.
        /// </summary>
        public void UpdateScreenPositions(ref Label3D[,] targetArray)
        {
            lock(_fastLabelsLock)
            {
                if (_fastLabels.Count > 0)
                {
                    Transformation transformation = GetWorldToScreenTransformation();

                    if (_disableOverlapCulling)
                    {
                        if(targetArray.GetLength(0) != 1 || targetArray.GetLength(1) != _fastLabels.Count)
                        {
                            targetArray = new Label3D[1, _fastLabels.Count];
                        }

                        for (int i = 0; i < _fastLabels.Count; i++)
                        {
                            var label = _fastLabels[i];
                            // Cleared first so hidden or unprojectable labels leave null slots;
                            // readers must expect nulls.
                            targetArray[0, i] = null!;
                            if (label.IsShown)
                            {
                                Point3D? point = LabelOnScreen(transformation, label);
                                if (point is not null)
                                {
                                    // Expose the resolved screen position on the label so 3D connectors can be
                                    // drawn between 2D-offset labels and their anchor points.
                                    label.RenderPosX = (int)point.X;
                                    label.RenderPosY = (int)point.Y;
                                    targetArray[0, i] = label;
                                }
                            }
                        }
                        return;
                    }

                    lock (_occupiedLock)
                    {
                        // The grid shape changes only through OnViewportResize, so the caller's
                        // array is normally reused frame to frame.
                        if (targetArray.GetLength(0) != _occupied.GetLength(0) || targetArray.GetLength(1) != _occupied.GetLength(1))
                        {
                            targetArray = new Label3D[_occupied.GetLength(0), _occupied.GetLength(1)];
                        }

                        for (int x = 0; x < _occupied.GetLength(0); x++)
                        {
                            for (int y = 0; y < _occupied.GetLength(1); y++)
                            {
                                var label = _occupied[x, y];
                                if (label is not null)
                                {
                                    // Positions are recomputed here with the current matrix rather
                                    // than taken from Update, so a camera move between passes is
                                    // reflected.
                                    Point3D? point = LabelOnScreen(transformation, label);
                                    if (point is not null)
                                    {
                                        label.RenderPosX = (int)point.X;
                                        label.RenderPosY = (int)point.Y;
                                    }
                                    else
                                    {
                                        // A label whose anchor has moved behind the camera stops
                                        // rendering until the next Update decides again.
                                        label.Render = false;
                                    }
                                }
                                // Null cells are copied too, so entries left from an earlier frame
                                // are cleared.
                                targetArray[x, y] = label!;
                            }
                        }
                    }                    
                }
                else if (targetArray.Length != 0)
                {
                    // With no labels, the caller gets an empty array instead of stale entries.
                    targetArray = new Label3D[0, 0];
                }
            }
        }

        /// <summary>
        /// The next Update pass reprojects all shown labels.
        /// </summary>
        protected void RequestRefresh()
        {
            _needUpdate = true;
        }

        /// <summary>
        /// The +1 gives partly covered cells at the right and bottom edges a slot. A 100-pixel
        /// width with 70-pixel cells gives 2 columns.
        /// </summary>
        protected void OnViewportResize()
        {
            lock (_occupiedLock)
            {
                _viewPortSize = _model.GetViewPortDimensions();
                int gridCellCountX = _viewPortSize.Width / GridCellWidth + 1;
                int gridCellCountY = _viewPortSize.Height / GridCellHeight + 1;

                _occupied = new Label3D[gridCellCountX, gridCellCountY];
                _occupiedSwap = new Label3D[gridCellCountX, gridCellCountY];
                // Both buffers are new and empty, so nothing appears in UpdateScreenPositions
                // until the next Update fills and swaps them.
                _needUpdate = true;
            }
        }

        /// <summary>
        /// Cancellation ends the loop through the swallowed OperationCanceledException and the loop
        /// condition. Other exceptions are logged and the loop retries at once, without the delay.
        /// </summary>
        private async Task UpdateTask(System.Threading.CancellationToken cancellationToken)
        {
            _logger.StartedLabelUpdateTask();
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    Update();
                    await Task.Delay(_gridResY, cancellationToken);
                }
                catch (System.OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    _logger.ErrorDuringLabelUpdate(ex);
                }
            }
            _logger.FinishedLabelUpdateTask();
        }

        /// <summary>
        /// Runs in three steps: track changes in the shown state, project labels that need it, then
        /// rebuild and swap the occlusion grid. A render is requested only after both locks are
        /// released.
        /// </summary>
        internal void Update()
        {
            bool needReRender = false;
            lock (_fastLabelsLock)
            {
                if (_fastLabels.Count > 0)
                {
                    Transformation transformation = GetWorldToScreenTransformation();

                    for (int i = 0; i < _fastLabels.Count; i++)
                    {
                        Label3D current = _fastLabels[i];
                        // RenderedVisible remembers the last shown state, so only a transition
                        // triggers a redraw.
                        if (current.IsShown != current.RenderedVisible)
                        {
                            _redrawNeeded = true;
                            current.RenderedVisible = current.IsShown;
                        }

                        if (!current.IsShown)
                        {
                            if (current.Render)
                            {
                                _needUpdate = true;
                            }
                            current.Render = false;
                        }

                        else if (_needUpdate || current.RequireRecompute)
                        {
                                // The offset is included, so the grid cell follows where the text
                                // is drawn rather than the anchor.
                                Point3D? screenPos = LabelOnScreen(transformation, current);
                            if (screenPos is not null)
                            {                                
                                current.ScreenPosX = (int) screenPos.X;
                                current.ScreenPosY = (int) screenPos.Y;

                                // C# integer division truncates toward zero. A position of (150,
                                // 120) with 70×50 cells lands in cell (2, 2), while x = -10 still
                                // lands in column 0 and only x ≤ -70 gives a negative column.
                                int gridX = (int) screenPos.X / GridCellWidth;
                                int gridY = (int) screenPos.Y / GridCellHeight;

                                current.ScreenPosZ = screenPos.Z;
                                current.GridX = gridX;
                                current.GridY = gridY;
                            }
                            else
                            {
                                current.ScreenPosZ = -9999.0;
                            }

                            // Cleared so the label is not projected again until this flag or
                            // _needUpdate is set.
                            current.RequireRecompute = false;
                        }
                    }

                    // Build the occlusion grid: at each cell keep the highest-priority label, then most
                    // in-front, then first encountered (stable tiebreak). This puts important labels first
                    // so they win cells and shift unimportant ones when space is tight.
                    lock (_occupiedLock)
                    {
                    // The spare buffer still holds the grid from two passes ago, so it is emptied
                    // before reuse.
                    for (int x = 0; x < _occupiedSwap.GetLength(0); x++)
                    {
                        for (int y = 0; y < _occupiedSwap.GetLength(1); y++)
                        {
                            _occupiedSwap[x, y] = null!;
                        }
                    }

                    // Labels are visited in list order, and Outranks is strict, so on equal
                    // priority and depth the earlier label keeps the cell.
                    foreach (var label in _fastLabels)
                    {
                        // Labels whose cell lies outside the current grid, including negative
                        // cells, never render.
                        if (label.IsShown && label.GridX >= 0 && label.GridY >= 0 && label.GridX < _occupiedSwap.GetLength(0) && label.GridY < _occupiedSwap.GetLength(1))
                        {
                            var current = _occupiedSwap[label.GridX, label.GridY];
                            if(current is null || Outranks(label, current))
                            {
                                if (current is not null)
                                {
                                    // The previous winner is demoted, so each cell ends with at
                                    // most one label whose Render is true.
                                    current.Render = false;
                                }
                                label.Render = true;
                                _occupiedSwap[label.GridX, label.GridY] = label;
                            }
                            else
                            {
                                label.Render = false;
                            }
                        }
                        else
                        {
                            label.Render = false;
                        }
                    }
                    // C# locks are reentrant, so taking _occupiedLock again on the same thread is
                    // allowed. The swap publishes the new grid and turns the old one into the next
                    // spare buffer.
                    lock(_occupiedLock)
                    {
                        var tmp = _occupied;
                        var tmpSwap = _occupiedSwap;
                        _occupiedSwap = tmp;
                        _occupied = tmpSwap;
                    }
                    }
                }

                // The flag is consumed under the lock, but RequestRender is called after the lock
                // is released.
                if(_redrawNeeded)
                {
                    needReRender = true;
                    _redrawNeeded = false;
                }
            }

            if (needReRender)
            {
                _screenUpdateManager.RequestRender();
            }
        }

        /// <summary>
        /// Higher Priority always wins, so priority 2 beats 1 at any depth. On equal priority, the
        /// smaller projected depth wins.
        /// </summary>
        private static bool Outranks(Label3D label, Label3D current)
        {
            if (label.Priority == current.Priority)
            {
                return label.ScreenPosZ < current.ScreenPosZ;
            }
            return label.Priority > current.Priority;
        }

        private System.Drawing.Size _viewPortSize;
        private bool _disposedValue;
        private readonly bool _disableOverlapCulling;

        /// <summary>
        /// _disposedValue makes repeated calls do nothing. The loop is awaited before the token
        /// source is disposed, so the loop ends before its source is released.
        /// </summary>
        protected virtual async ValueTask DisposeAsync(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _cts.Cancel();
                    if(_updateTask is not null)
                        await _updateTask;
                    _cts.Dispose();
                }

                _disposedValue = true;
            }
        }

        protected abstract Point3D GetCameraPosition();

        /// <summary>
        /// The matrix is applied as a row vector times the matrix: row 3 holds the translation and
        /// column 3 yields w, as WorldToScreen reads it.
        /// </summary>
        protected abstract Transformation GetWorldToScreenTransformation();

        /// <summary>
        /// Adds the label's pixel offset, scaled by PixelScale, to its projected anchor. Y is
        /// subtracted because screen Y grows upward here. An offset of (10, 5) at scale 2 moves the
        /// point by +20 in X and -10 in Y.
        /// </summary>
        private Point3D? LabelOnScreen(Transformation transformation, Label3D label)
        {
            var screenPos = WorldToScreen(transformation, label.Position); 
            if (screenPos is null)
            {
                return null;
            }
            return !(label.Offset == System.Numerics.Vector2.Zero)
                ? new Point3D(screenPos.X + label.Offset.X * PixelScale, screenPos.Y - label.Offset.Y * PixelScale, screenPos.Z)
                : screenPos;
        }

        /// <summary>
        /// Maps normalized device coordinates to pixels: X runs 0..width from left to right, and Y
        /// runs 0 at the bottom to height at the top. NDC (0, 0) gives (W/2, H/2), and NDC y = 1
        /// gives H. Z stays as normalized depth.
        /// </summary>
        private Point3D? WorldToScreen(Transformation m, Point3D point)
        {
            double x = (point.X * m[0, 0]) + (point.Y * m[1, 0]) + (point.Z * m[2, 0]) + (1 * m[3, 0]);
            double y = (point.X * m[0, 1]) + (point.Y * m[1, 1]) + (point.Z * m[2, 1]) + (1 * m[3, 1]);
            double z = (point.X * m[0, 2]) + (point.Y * m[1, 2]) + (point.Z * m[2, 2]) + (1 * m[3, 2]);
            double w = (point.X * m[0, 3]) + (point.Y * m[1, 3]) + (point.Z * m[2, 3]) + (1 * m[3, 3]);

            x /= w;
            y /= w;
            z /= w;
            if (w < 0)
            {
                // negative W means its behind us, projection isn't valid
                return null;
            }
            var screenX = (x + 1) / 2.0 * _viewPortSize.Width;
            var screenY = _viewPortSize.Height - (1 - y) / 2.0 * _viewPortSize.Height;
            return new Point3D(screenX, screenY, z);
        }

        /// <summary>
        /// Cancels and awaits the loop, then logs disposal.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            await DisposeAsync(true);
            _logger.DisposedLabelManager();
            GC.SuppressFinalize(this);
        }
    }
}
