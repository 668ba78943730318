/*
 * Projects each leader label's 3D anchor to screen space, lays out its leader segments and text
 * position, then draws all segments in one line batch before drawing each text through the model.
 * Labels and style are published together as one immutable snapshot by SetLabels and Clear, so
 * Draw reads a matching pair. Measurement reuses a cached font and a per-font dictionary of
 * measured text boxes, rebuilt when font family, size or TextScale change. Line width and leader
 * offsets follow GeometryScale times the style's pixel scale.
 */
using System.Drawing;
using devDept.Eyeshot;
using devDept.Graphics;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;
using PrideZa.Common.Presentation3D.Labels;
using PrideZa.Geometry;
using Point3D = devDept.Geometry.Point3D;
namespace PrideZa.Common.EyeshotRenderer.Core;
/// <summary>
/// Draws leader labels over the rendered scene.
/// </summary>
public sealed class LeaderLabelOverlay
{
    /// <summary>
    /// Initial and cleared state: with no labels, Draw returns before drawing anything.
    /// </summary>
    private static readonly Snapshot Empty = new(
        Array.Empty<LeaderLabel>(),
        LeaderLabelStyle.Legacy(Color.Black));
    private readonly IIdeaDesign _model;
    private TextMetrics? _metrics;
    /// <summary>
    /// Draw copies this reference once, so a concurrent SetLabels cannot mix one call's labels with
    /// another call's style.
    /// </summary>
    private volatile Snapshot _snapshot = Empty;
    /// <summary>
    /// Factor applied to the style's pixel scale for leader lines and offsets.
    /// </summary>
    public double GeometryScale { get; set; } = 1;
    /// <summary>
    /// Factor applied to the label font size.
    /// </summary>
    public double TextScale { get; set; } = 1;
    public LeaderLabelOverlay(IIdeaDesign model)
    {
        _model = model;
    }
    public void SetLabels(IReadOnlyList<LeaderLabel> labels, LeaderLabelStyle style)
    {
        // The array copy keeps later edits to the caller's list out of the drawn labels.
        _snapshot = new Snapshot(labels.ToArray(), style);
    }
    public void Clear()
    {
        _snapshot = Empty;
    }
    public SizeF MeasureText(string text, LeaderLabelStyle style)
    {
        float pixelsPerPoint = PixelSize(style);
        // The layout returns the legacy size in pixels, and dividing by pixelsPerPoint converts it
        // back to style units; for example, with a factor of 2 a width of 80 pixels becomes 40.
        SizeF pixels = LeaderLabelLayout.LegacyTextSize(MeasureDrawnBox(text, style),
            pixelsPerPoint);
        return new SizeF(pixels.Width / pixelsPerPoint, pixels.Height / pixelsPerPoint);
    }
    public void Draw(DrawSceneParams data)
    {
        Snapshot snapshot = _snapshot;
        LeaderLabelStyle style = snapshot.Style;
        var placed = new List<(LeaderLabelLayout Layout, string Text)>(snapshot.Labels.Count);
        var vertices = new List<Point3D>();
        foreach (LeaderLabel label in snapshot.Labels)
        {
            // Labels whose anchor fails to project are skipped, without lines or text.
            if (!TryPlace(label, style, out LeaderLabelLayout? layout))
                continue;
            placed.Add((layout, label.Text));
            foreach (LeaderSegment segment in layout.Segments)
            {
                // Segments are already in screen coordinates, so z is fixed at 0 and each segment
                // adds a start and end vertex pair.
                vertices.Add(new Point3D(segment.Start.X, segment.Start.Y, 0));
                vertices.Add(new Point3D(segment.End.X, segment.End.Y, 0));
            }
        }
        // When nothing was placed, the font is never fetched or created.
        if (placed.Count == 0)
            return;
        if (vertices.Count > 0)
            DrawLines(data, vertices, style.LineColor, PixelSize(style));
        Font font = GetMetrics(style).Font;
        foreach ((LeaderLabelLayout layout, string text) in placed)
        {
            _model.DrawText(layout.TextOrigin.X, layout.TextOrigin.Y, text, font,
                style.TextColor, style.FillColor, ContentAlignment.BottomLeft);
        }
    }
    internal bool TryPlace(LeaderLabel label, LeaderLabelStyle style,
        [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out LeaderLabelLayout? layout)
    {
        layout = null;
        if (!TryProjectToScreen(label.Anchor, out PointF anchor))
            return false;
        Size measuredSize = MeasureDrawnBox(label.Text, style);
        // The measured box is cached per text and colours, so repeated draws only measure new
        // texts.
        layout = LeaderLabelLayout.Create(anchor, label, measuredSize, style.WeldExtension,
            PixelSize(style));
        return true;
    }
    public float PixelSize(LeaderLabelStyle style)
    {
        // For example, GeometryScale 1.5 and PixelScale 2 give 3.
        return (float)(GeometryScale * style.PixelScale);
    }
    private Size MeasureDrawnBox(string text, LeaderLabelStyle style)
    {
        TextMetrics metrics = GetMetrics(style);
        // Colours are part of the key because the model's measurement receives them.
        var key = (text, style.TextColor, style.FillColor);
        if (!metrics.DrawnBoxes.TryGetValue(key, out Size size))
        {
            size = _model.MeasureText(text, metrics.Font, style.TextColor,
                style.FillColor, ContentAlignment.BottomLeft);
            metrics.DrawnBoxes.Add(key, size);
        }
        return size;
    }
    private TextMetrics GetMetrics(LeaderLabelStyle style)
    {
        double textScale = TextScale;
        TextMetrics? existing = _metrics;
        if (existing is not null &&
            existing.FontFamily == style.FontFamily &&
            existing.FontSizePoints == style.FontSizePoints &&
            existing.TextScale == textScale)
        {
            return existing;
        }
        // The old font is disposed before replacement, and its box dictionary is dropped with it,
        // so every text is measured again with the new font.
        _metrics?.Font.Dispose();
        _metrics = new TextMetrics(style.FontFamily, style.FontSizePoints, textScale);
        return _metrics;
    }
    private static void DrawLines(DrawSceneParams data, List<Point3D> vertices, Color color,
        float width)
    {
        RenderContextBase renderContext = data.RenderContext;
        // Shader and wire colour are saved so the scene's state is restored after the lines are
        // drawn.
        shaderType currentShader = renderContext.CurrentShader;
        Color currentColor = renderContext.CurrentWireColor;
        renderContext.SetShader(shaderType.FlatColor, data.ShaderParams, false);
        // Line size changes only for widths above 1, and the value SetLineSize returns is used to
        // restore it afterwards.
        float? previousLineSize = width > 1f
            ? renderContext.SetLineSize(width, true, false)
            : null;
        renderContext.SetColorWireframe(color, false);
        renderContext.DrawLinesOnTheFly(vertices.ToArray());
        renderContext.SetColorWireframe(currentColor, false);
        if (previousLineSize.HasValue)
            renderContext.SetLineSize(previousLineSize.GetValueOrDefault(), true, false);
        renderContext.SetShader(currentShader, data.ShaderParams, false);
    }
    public bool TryProjectToScreen(PrideZa.Geometry.Point3D position, out PointF screen)
    {
        // Projection uses the model's current model-view-projection matrix and viewport; the third
        // output is ignored.
        bool projected = MeasureGeometry.TryProjectToScreen(
            new Transformation(_model.GetModelViewProjectionMatrix(), true),
            position,
            _model.GetViewPortDimensions(),
            out double x,
            out double y,
            out _);
        if (!projected)
        {
            // On failure the output is PointF.Empty and callers are expected to check the result.
            screen = PointF.Empty;
            return false;
        }
        screen = new PointF((float)x, (float)y);
        return true;
    }
    private sealed record Snapshot(
        IReadOnlyList<LeaderLabel> Labels,
        LeaderLabelStyle Style);
    private sealed record TextMetrics(string FontFamily, float FontSizePoints,
        double TextScale)
    {
        /// <summary>
        /// The point size is multiplied by TextScale; for example, 10 points at scale 1.5 gives a
        /// 15-point font.
        /// </summary>
        public Font Font { get; } = new(FontFamily,
            (float)(FontSizePoints * TextScale));
        public Dictionary<(string Text, Color TextColor, Color Fill), Size> DrawnBoxes { get; } =
            new();
    }
}
