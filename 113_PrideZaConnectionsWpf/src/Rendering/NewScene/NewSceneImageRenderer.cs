using System.Collections.Immutable;
using System.Drawing;
using System.Drawing.Imaging;
using CI.Common;
using CI.Common.Tools;
using CI.EyeshotStarter;
using CI.GraphicModel;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using CI.UI.Common;
using ConModeler.ConnectionPlugIn;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using SyneLin.Connections.Model;
using PrideZa.Common.EyeshotRenderer;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.Presentation3D.Labels;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Dimensions;
using PrideZa.Connections.PresentationLogic.Scene.Labels;
using PrideZa.Connections.PresentationLogic.Services.ReportScene;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Models;
using PrideZa.SteelCommon.Scene3D;
using PrideZa.SteelCommon.Scene3D.Dimensions;
using AnalysisModel;
using Graphics = PrideZa.SharedSettings.Models.Graphics;
using Plane = devDept.Geometry.Plane;
using Point3D = devDept.Geometry.Point3D;
using Vector3D = devDept.Geometry.Vector3D;

namespace PrideZa.Connections.Wpf.Rendering.NewScene;

/// <summary>
/// Renders report pictures of a connection off-screen with Eyeshot: the design, check, results and
/// clipping-box views are built as scenes, drawn by an <see cref="OffscreenSceneHost{TController}"/>
/// and returned as encoded image streams.
/// </summary>
public sealed class NewSceneImageRenderer : INewSceneImageRenderer, IDisposable
{
  /// <summary>Size the off-screen device is prepared at.</summary>
  private static readonly Size PictureSize = new(500, 500);

  /// <summary>Logger for a result picture that still shows design plates after the device was rebuilt.</summary>
  private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.newscene");

  /// <summary>Scale of the labels drawn in the off-screen scene.</summary>
  private const double LabelScale = 1;

  /// <summary>The flat-edge display used for the clipping-box and unclipped-box pictures.</summary>
  private static readonly FlatEdges ClippingBoxFlatEdges = new(
    ShowEdges: true,
    ColorMethod: edgeColorMethodType.SingleColor,
    Color: Color.FromArgb(128, 128, 128),
    Thickness: 3f,
    // Silhouette edges stay off, so the geometry edges are drawn as flat edges.
    SilhouettesMode: silhouettesDrawingType.Never,
    InternalWires: false);

  /// <summary>
  /// The design's flat-mode edge state, read before a picture changes it and applied back after it,
  /// because the host's design is shared between pictures.
  /// </summary>
  private readonly record struct FlatEdges(
    bool ShowEdges,
    edgeColorMethodType ColorMethod,
    Color Color,
    float Thickness,
    silhouettesDrawingType SilhouettesMode,
    bool InternalWires)
  {
    /// <summary>Reads the edge state off the design's flat display mode.</summary>
    public static FlatEdges Read(IdeaDesign design) => new(
      design.Flat.ShowEdges,
      design.Flat.EdgeColorMethod,
      design.Flat.EdgeColor,
      design.Flat.EdgeThickness,
      design.Flat.SilhouettesDrawingMode,
      design.Flat.ShowInternalWires);

    /// <summary>Applies the edge state to the design's flat display mode.</summary>
    public void ApplyTo(IdeaDesign design)
    {
      // All six fields are written, so that restoring a FlatEdges read earlier fully undoes a
      // picture's edge style.
      design.Flat.ShowEdges = ShowEdges;
      design.Flat.EdgeColorMethod = ColorMethod;
      design.Flat.EdgeColor = Color;
      design.Flat.EdgeThickness = Thickness;
      design.Flat.SilhouettesDrawingMode = SilhouettesMode;
      design.Flat.ShowInternalWires = InternalWires;
    }
  }

  private readonly OffscreenSceneHost<ConnectionSceneController> host;
  private readonly ConnectionSceneBuilder builder;
  private readonly ConnectionResultMeshBuilder resultMeshBuilder;
  private readonly ConnectionCheckSceneBuilder checkBuilder;
  private readonly IConnectionSceneLogger logger;

  public NewSceneImageRenderer(IConnectionSceneLogger logger)
  {
    this.logger = logger;
    builder = new ConnectionSceneBuilder(logger);
    resultMeshBuilder = new ConnectionResultMeshBuilder(logger);
    checkBuilder = new ConnectionCheckSceneBuilder(logger);
    // One host, and with it one design and one controller, is shared by every picture this
    // renderer draws. This is why each picture resets the state it changes.
    host = new OffscreenSceneHost<ConnectionSceneController>(CreateController, PictureSize, LabelScale, logger, "ConnectionReportSceneRenderer");
  }

  /// <inheritdoc />
  public Task<Stream> RenderDesignImageAsync(
    IConnectionModel model,
    ConnectionHeaderData.AnalysisCheckType analysisType,
    ConnectionSceneLoads loads,
    IReadOnlyList<ConnectionDimension> dimensions,
    ConnectionSceneOptions options,
    ViewportSettings settings,
    Graphics graphics,
    CancellationToken cancellationToken)
  {
    // Only the design picture follows settings.BlackAndWhite.
    return RenderPictureAsync(
      settings,
      graphics,
      (controller, _) => RenderComponentsAsync(
        controller,
        settings,
        graphics,
        settings.BlackAndWhite,
        scene =>
        {
          builder.Add(scene, model, analysisType, loads, graphics.Colors, options);
          // No anchor filter is passed here, unlike the clipping-box picture, which tests each
          // anchor against the box.
          builder.AddDimensions(scene, dimensions, ConnectionDimensionStyle.Report, null);
        }),
      cancellationToken);
  }

  /// <inheritdoc />
  public async Task<Stream> RenderCheckImageAsync(
    IConnectionModel model,
    ConnectionSceneCheck check,
    ConnectionSceneBoltForces boltForces,
    ConnectionSceneOptions options,
    ViewportSettings settings,
    Graphics graphics,
    IResultsData resultsData,
    IResultsSettingsGlobal resultsSettingsGlobal,
    CancellationToken cancellationToken)
  {
    // This runs once per picture before the host is called, not inside the render callback, so
    // every retry renders with the same results settings.
    ConnectionResultMeshBuilder.ApplyReportSettings(resultsData, resultsSettingsGlobal);

    // Check pictures are always drawn in colour, whatever settings.BlackAndWhite says.
    return await RenderPictureAsync(
      settings,
      graphics,
      (controller, _) => RenderComponentsAsync(
        controller,
        settings,
        graphics,
        false,
        scene =>
        {
          checkBuilder.Add(scene, model, check, graphics.Colors, options);
          builder.AddBoltForces(scene, boltForces);
        }),
      cancellationToken);
  }

  /// <inheritdoc />
  public async Task<Stream> RenderResultsImageAsync(
    IConnectionModel model,
    ConnectionSceneLoads loads,
    ConnectionSceneBoltForces boltForces,
    ViewportSettings settings,
    Graphics graphics,
    IAnalysisModel analysisModel,
    IResultsData resultsData,
    IResultsSettingsGlobal resultsSettingsGlobal,
    CancellationToken cancellationToken)
  {
    // This runs once per picture before the host is called, not inside the render callback, so
    // every retry renders with the same results settings.
    ConnectionResultMeshBuilder.ApplyReportSettings(resultsData, resultsSettingsGlobal);

    return await RenderPictureAsync(
      settings,
      graphics,
      (controller, isFinalAttempt) =>
        RenderResultsAsync(controller, model, loads, boltForces, settings, graphics, analysisModel, resultsData, isFinalAttempt),
      cancellationToken);
  }

  /// <inheritdoc />
  public Task<Stream> RenderClippingBoxImageAsync(
    IConnectionModel model,
    ClippingBoxSceneGeometry box,
    ClippingBoxLabels labels,
    IReadOnlyList<ConnectionDimension> dimensions,
    ViewportSettings settings,
    Graphics graphics,
    CancellationToken cancellationToken)
  {
    // The attempt flag is ignored: box pictures have no design-plate check and never ask for a
    // retry.
    async Task<Bitmap> Render(ConnectionSceneController controller, bool _)
      => await RenderClippingBoxAsync(controller, model, box, labels, dimensions, settings, graphics);

    return RenderTrimmedPictureAsync(settings, graphics, Render, cancellationToken);
  }

  /// <inheritdoc />
  public Task<Stream> RenderUnclippedBoxImageAsync(
    IConnectionModel model,
    bool memberLabels,
    ViewportSettings settings,
    Graphics graphics,
    CancellationToken cancellationToken)
  {
    // The attempt flag is ignored, as on the clipping-box picture.
    async Task<Bitmap> Render(ConnectionSceneController controller, bool _)
      => await RenderUnclippedBoxAsync(controller, model, memberLabels, settings, graphics);

    return RenderTrimmedPictureAsync(settings, graphics, Render, cancellationToken);
  }

  /// <summary>
  /// Builds the off-screen controller with presentation settings taken from the off-screen graphics.
  /// </summary>
  private ConnectionSceneController CreateController(OffscreenGraphics graphics)
  {
    // The presentation settings are created once per controller and then reused by every picture,
    // so each pass has to apply its own display.
    var presentationSettings = new PresentationSettingsViewModel(logger);
    graphics.ApplyTo(presentationSettings);
    return new ConnectionSceneController(presentationSettings, logger);
  }

  /// <summary>
  /// Renders a picture with <paramref name="render"/> and saves it in the requested image format.
  /// </summary>
  private async Task<Stream> RenderPictureAsync(
    ViewportSettings settings,
    Graphics graphics,
    Func<ConnectionSceneController, bool, Task<Bitmap>> render,
    CancellationToken cancellationToken)
  {
    using Bitmap picture = await CapturePictureAsync(settings, graphics, render, cancellationToken);
    // The bitmap is disposed when this method returns. The stream holds its own encoded copy.
    return Save(picture, settings.Format);
  }

  /// <summary>
  /// Like <see cref="RenderPictureAsync"/>, but trims the transparent border off the picture
  /// (<see cref="BitmapFactory.CreateTrimmedBitmap"/>) and sets its resolution to 300 DPI.
  /// </summary>
  private async Task<Stream> RenderTrimmedPictureAsync(
    ViewportSettings settings,
    Graphics graphics,
    Func<ConnectionSceneController, bool, Task<Bitmap>> render,
    CancellationToken cancellationToken)
  {
    using Bitmap picture = await CapturePictureAsync(settings, graphics, render, cancellationToken);
    using Bitmap trimmed = BitmapFactory.CreateTrimmedBitmap(picture, 10);
    // This changes only the resolution metadata, not the pixel size of the trimmed picture.
    trimmed.SetResolution(300, 300);
    return Save(trimmed, settings.Format);
  }

  /// <summary>
  /// Renders a picture with <paramref name="render"/> through the host, using the renderer type and
  /// adapter mode from the graphics settings, and returns it at the capture size for the requested size.
  /// </summary>
  private async Task<Bitmap> CapturePictureAsync(
    ViewportSettings settings,
    Graphics graphics,
    Func<ConnectionSceneController, bool, Task<Bitmap>> render,
    CancellationToken cancellationToken)
  {
    var offscreen = new OffscreenGraphics(
      SteelCommon.Scene3D.SceneRendererType.From(graphics.Scene3d),
      graphics.Scene3d.ModeForIncompatibleGraphicAdapters);

    Bitmap? capture = null;
    await host.RenderAsync(
      new OffscreenRender<ConnectionSceneController>(
        async (controller, isFinalAttempt) =>
        {
          // The host may call this callback more than once, once per attempt, so the bitmap from
          // an earlier attempt is disposed before it is replaced and only the last capture
          // survives.
          capture?.Dispose();
          capture = await render(controller, isFinalAttempt);
        }),
      offscreen,
      cancellationToken);

    // Bitmap.Save does not resize, so a picture of another size is resized before it is returned.
    Size captured = OffscreenSceneHost<ConnectionSceneController>.CaptureSize(new Size(settings.Width, settings.Height));
    // When the capture already has the size computed for the requested width and height, it is
    // returned as is and the caller owns it.
    if (capture!.Size == captured)
    {
      return capture;
    }

    // Otherwise the resized bitmap is a new object returned to the caller, and the using block
    // disposes the original capture.
    using (capture)
    {
      return BitmapHelper.ResizeBitmap(capture, captured);
    }
  }

  /// <summary>Encodes <paramref name="picture"/> in <paramref name="format"/> into a stream ready to be read.</summary>
  private static Stream Save(Bitmap picture, ImageFormat format)
  {
    // The stream is not disposed here. The caller owns it.
    var stream = new MemoryStream();
    picture.Save(stream, format);
    // The position is rewound so the caller reads the image from its first byte.
    stream.Position = 0;
    return stream;
  }

  /// <summary>
  /// Renders a picture of the components <paramref name="addComponents"/> adds to the scene, framed by the
  /// viewport settings, with the labels fitted and hidden where they are occluded or off-screen.
  /// </summary>
  private async Task<Bitmap> RenderComponentsAsync(
    ConnectionSceneController controller,
    ViewportSettings settings,
    Graphics graphics,
    bool blackAndWhite,
    Action<ConnectionSceneViewModel3D> addComponents)
  {
    ConnectionSceneViewModel3D scene = await SetSceneAsync(controller, settings, graphics);

    // Applied per attempt: the presentation settings are shared, so a result picture's mode could otherwise leak in.
    ReportSceneDisplay.Apply(controller.PresentationSettings, blackAndWhite);

    addComponents(scene);

    // The scene control must be an IdeaDesign, or the cast throws.
    IdeaDesign design = (IdeaDesign)controller.GetSceneControl();
    // The coordinate system icon is shown unless settings.HideCoordinates is set.
    design.ActiveViewport.CoordinateSystemIcon.Visible = !settings.HideCoordinates;
    await FrameAsync(settings);
    // The viewport size from the settings is the fallback size used for every capture of this
    // picture.
    Size fallbackSize = new(settings.ViewportWidth, settings.ViewportHeight);
    await FitAndHideLabelsAsync(controller, settings, fallbackSize);
    return host.CaptureViewport(fallbackSize);
  }

  /// <summary>
  /// Renders the connection with its analysis results (<see cref="RenderResultsImageAsync"/>): the result
  /// mesh in the Results presentation, plus the loads and the bolt forces.
  /// </summary>
  private async Task<Bitmap> RenderResultsAsync(
    ConnectionSceneController controller,
    IConnectionModel model,
    ConnectionSceneLoads loads,
    ConnectionSceneBoltForces boltForces,
    ViewportSettings settings,
    Graphics graphics,
    IAnalysisModel analysisModel,
    IResultsData resultsData,
    bool isFinalAttempt)
  {
    ConnectionSceneViewModel3D scene = await SetSceneAsync(controller, settings, graphics);

    // Applied per attempt: the presentation settings are shared between pictures.
    ReportSceneDisplay.ApplyResults(controller.PresentationSettings, settings.DisplayTypeMode);

    resultMeshBuilder.Add(scene, model, analysisModel, resultsData);
    builder.AddLoads(scene, model, loads);
    builder.AddBoltForces(scene, boltForces);

    IdeaDesign design = (IdeaDesign)controller.GetSceneControl();
    design.ActiveViewport.CoordinateSystemIcon.Visible = !settings.HideCoordinates;
    await FrameAsync(settings);

    // Design plates in a result picture mean the device leaked the previous model: while a retry is left
    // the attempt fails so the device is rebuilt; on the final attempt the picture is captured anyway.
    int leaked = DesignPlatesLeakedCount(controller);
    // Design plates are counted after the camera is framed and before the labels are fitted, so a
    // failed attempt skips the label captures.
    if (leaked > 0)
    {
      if (!isFinalAttempt)
      {
        // The exception ends this attempt. Only a non-final attempt throws, so the final attempt
        // always returns a picture.
        throw new InvalidOperationException(
          $"Connection report: {leaked} design plate(s) bled into a result picture; rebuilding the render device and retrying.");
      }

      ideaLogger.LogError($"Connection report: {leaked} design plate(s) in a result picture after a device rebuild (should be 0) - capturing anyway.");
    }

    Size fallbackSize = new(settings.ViewportWidth, settings.ViewportHeight);
    await FitAndHideLabelsAsync(controller, settings, fallbackSize);
    return host.CaptureViewport(fallbackSize);
  }

  /// <summary>
  /// Renders the connection clipped to its box: the six clipping planes set on the box faces, the camera
  /// along the box's view axis, with the optional member labels, dimensions and leader labels.
  /// </summary>
  private async Task<Bitmap> RenderClippingBoxAsync(
    ConnectionSceneController controller,
    IConnectionModel model,
    ClippingBoxSceneGeometry box,
    ClippingBoxLabels labels,
    IReadOnlyList<ConnectionDimension> dimensions,
    ViewportSettings settings,
    Graphics graphics)
  {
    var colors = ClippingBoxPalette.From(graphics.Colors);

    // Box pictures are always drawn in parallel projection, whatever settings.CameraProjection
    // says.
    ConnectionSceneViewModel3D scene = await SetSceneAsync(controller, colors, ProjectionType.Parallel);
    scene.ShowEdgesInFlat = true;
    controller.PresentationSettings.DisplayMode = DisplayMode.Flat;

    builder.AddClippingBoxContent(scene, model);

    if (labels.MemberLabels)
    {
      // The predicate tests each label anchor against the box.
      builder.AddMemberLabels(scene, model, colors, anchor => box.Contains(new CI.Geometry3D.Point3D(anchor.X, anchor.Y, anchor.Z)));
    }

    // The predicate tests each dimension anchor against the box.
    builder.AddDimensions(scene, dimensions, ConnectionDimensionStyle.Report, anchor => box.Contains(new CI.Geometry3D.Point3D(anchor.X, anchor.Y, anchor.Z)));

    IdeaDesign design = (IdeaDesign)controller.GetSceneControl();

    // The icon is always hidden on box pictures, whatever settings.HideCoordinates says.
    design.ActiveViewport.CoordinateSystemIcon.Visible = false;
    // This must be read before ClippingBoxFlatEdges is applied. Otherwise the finally block would
    // restore the box style instead of the shared one.
    FlatEdges sharedFlatEdges = FlatEdges.Read(design);

    // The overlay is fetched before the try so the finally block can always clear it, even when
    // framing or capture throws.
    LeaderLabelOverlay overlay = design.OverlayRenderer.LeaderLabels;
    try
    {
      // This is applied inside the try so that a failure after this point still restores the
      // shared edges.
      ClippingBoxFlatEdges.ApplyTo(design);

      SetClippingPlanes(design, box);

      await host.FrameCameraAsync(design => PlaceClippingBoxCamera(design, box));

      Size viewport = new(settings.ViewportWidth, settings.ViewportHeight);
      // With no 3D labels and no leader labels there is nothing to place, so a single capture is
      // enough.
      bool captureNeeded = controller.Label3DManager.LabelCount > 0 || labels.LeaderLabels.Count > 0;
      if (captureNeeded)
      {
        // A first capture places the labels; the picture itself is not kept.
        Bitmap fitted = host.CaptureViewport(viewport);
        fitted.Dispose();
        // Hiding relies on the label positions from the capture just taken, so these calls must
        // follow it.
        controller.Label3DManager.HideOccludedLabels();
        controller.Label3DManager.HideOffScreenLabels();
        LeaderLabelStyle leaderStyle = ReportLeaderLabelStyle(colors.LeaderLine);
        // The arrangement projects points through the overlay with the current camera, so it runs
        // after the box camera is placed and the labels are captured.
        overlay.SetLabels(ArrangeLeaderLabels(overlay, leaderStyle, model, box, labels.LeaderLabels), leaderStyle);
      }

      return host.CaptureViewport(viewport);
    }
    finally
    {
      // The design is reused across pictures: withdraw the overlay labels, switch the clip off and
      // restore the flat edge display.
      overlay.Clear();
      // All six planes are switched off, matching the six that SetClippingPlanes turns on, so the
      // next picture on the shared design is unclipped.
      foreach (ClippingPlane plane in ClippingPlanes(design))
      {
        plane.Active = false;
      }

      sharedFlatEdges.ApplyTo(design);
    }
  }

  /// <summary>
  /// Renders the whole connection without clipping, in the flat display with flat edges, optionally
  /// with the member labels.
  /// </summary>
  private async Task<Bitmap> RenderUnclippedBoxAsync(
    ConnectionSceneController controller,
    IConnectionModel model,
    bool memberLabels,
    ViewportSettings settings,
    Graphics graphics)
  {
    ConnectionSceneViewModel3D scene = await SetSceneAsync(controller, graphics.Colors, ProjectionType.Parallel);

    scene.ShowEdgesInFlat = true;
    controller.PresentationSettings.DisplayMode = DisplayMode.Flat;

    builder.AddClippingBoxContent(scene, model);

    if (memberLabels)
    {
      // Unclipped, so every member gets its label.
      builder.AddMemberLabels(scene, model, graphics.Colors, _ => true);
    }

    IdeaDesign design = (IdeaDesign)controller.GetSceneControl();
    // The icon is always hidden here, as on the clipping-box picture.
    design.ActiveViewport.CoordinateSystemIcon.Visible = false;

    // The flat edges are set for this picture and restored after it, as on the clipping-box one.
    FlatEdges sharedFlatEdges = FlatEdges.Read(design);
    try
    {
      // This is applied inside the try so the finally block restores the shared edges even when
      // framing or capture throws.
      ClippingBoxFlatEdges.ApplyTo(design);
      await FrameAsync(settings);
      Size fallbackSize = new(settings.ViewportWidth, settings.ViewportHeight);
      await FitAndHideLabelsAsync(controller, settings, fallbackSize);
      return host.CaptureViewport(fallbackSize);
    }
    finally
    {
      sharedFlatEdges.ApplyTo(design);
    }
  }

  /// <summary>
  /// The report's leader-label style: the legacy style in <paramref name="textColor"/> at 5 points and half pixel scale.
  /// </summary>
  private static LeaderLabelStyle ReportLeaderLabelStyle(Color textColor)
  {
    // The with expression copies the legacy style and overrides only the font size and the pixel
    // scale.
    return LeaderLabelStyle.Legacy(textColor) with { FontSizePoints = 5f, PixelScale = 0.5f };
  }

  /// <summary>
  /// Arranges the leader labels around the box, projecting points and measuring text with the overlay.
  /// </summary>
  private static IReadOnlyList<LeaderLabel> ArrangeLeaderLabels(
    LeaderLabelOverlay overlay,
    LeaderLabelStyle style,
    IConnectionModel model,
    ClippingBoxSceneGeometry box,
    IReadOnlyList<LeaderLabel> labels)
  {
    return LeaderLabelArrangement.Arrange(
      box,
      labels,
      LeaderLabelObstacles.From(model),
      point => overlay.TryProjectToScreen(new PrideZa.Geometry.Point3D(point.X, point.Y, point.Z), out PointF projected)
        ? new System.Windows.Point(projected.X, projected.Y)
        : new System.Windows.Point(double.NaN, double.NaN),
      text =>
      {
        SizeF size = overlay.MeasureText(text, style);
        return new System.Windows.Size(size.Width, size.Height);
      },
      overlay.PixelSize(style));
  }

  /// <summary>
  /// Sets the design's six clipping planes on <paramref name="box"/>'s planes, each capped and turned on.
  /// </summary>
  private static void SetClippingPlanes(IdeaDesign design, ClippingBoxSceneGeometry box)
  {
    ClippingPlane[] planes = ClippingPlanes(design);

    // box.Planes is read at indices 0 to 5 and paired with ClippingPlane1 to ClippingPlane6 in
    // order, so it must hold at least six entries.
    for (int i = 0; i < planes.Length; i++)
    {
      CI.Geometry3D.IMatrix44 onto = box.Planes[i];
      // The X axis of each box-face matrix is used as the plane's normal, and its origin as the
      // point on the plane.
      planes[i].Plane = new Plane(ToEyeshotPoint(onto.Origin), ToEyeshotVector(onto.AxisX));
      planes[i].Capping = true;
      planes[i].CappingColor = ClippingBoxPalette.Cap;
      planes[i].Active = true;
    }
  }

  /// <summary>The design's six clipping planes.</summary>
  private static ClippingPlane[] ClippingPlanes(IdeaDesign design)
    => [design.ClippingPlane1, design.ClippingPlane2, design.ClippingPlane3, design.ClippingPlane4, design.ClippingPlane5, design.ClippingPlane6];

  /// <summary>
  /// Points the camera along the box's view normal with its view up, and fits the view to the box corners.
  /// </summary>
  private static void PlaceClippingBoxCamera(IdeaDesign design, ClippingBoxSceneGeometry box)
  {
    // The view direction is set before the zoom fit because the fit depends on the direction the
    // camera looks along.
    design.SetView(ToEyeshotVector(box.ViewNormal), ToEyeshotVector(box.ViewUp), false);

    // Regenerated: the fit reads the outline entity's vertices.
    var outline = new LinearPath(box.Corners.Select(ToEyeshotPoint).ToArray());
    outline.Regen(0);
    // This uses the host's margin, so box pictures are padded like the model framings.
    design.ZoomFit([outline], false, OffscreenSceneHost<ConnectionSceneController>.ZoomFitMarginPixels);
  }

  private static Point3D ToEyeshotPoint(CI.Geometry3D.IPoint3D point) => new(point.X, point.Y, point.Z);

  private static Vector3D ToEyeshotVector(CI.Geometry3D.Vector3D vector) => new(vector.DirectionX, vector.DirectionY, vector.DirectionZ);

  /// <summary>
  /// Captures once so the label extents are known, fits the labels unless a stored camera frames the
  /// picture, then hides the occluded and the off-screen labels.
  /// </summary>
  private async Task FitAndHideLabelsAsync(ConnectionSceneController controller, ViewportSettings settings, Size fallbackSize)
  {
    // With no labels, there are no extents to measure or labels to hide, and no extra captures are
    // taken.
    if (controller.Label3DManager.LabelCount == 0)
    {
      return;
    }

    // The first capture only measures label extents. The bitmap is discarded at once.
    host.CaptureViewport(fallbackSize).Dispose();

    // With a stored camera, fitting the labels would move the camera off the stored view, so the
    // fit is skipped.
    if (!HasStoredCamera(settings))
    {
      await host.FitLabelsAsync();

      // This recaptures after the fit so the occlusion and off-screen checks see label positions
      // for the new camera.
      host.CaptureViewport(fallbackSize).Dispose();
    }

    controller.Label3DManager.HideOccludedLabels();

    controller.Label3DManager.HideOffScreenLabels();
  }

  /// <summary>Applies the camera the picture is rendered at.</summary>
  /// <param name="settings">Standard settings with a view type, or custom settings with or without a stored camera.</param>
  private Task FrameAsync(ViewportSettings settings)
  {
    switch (settings)
    {
      case StandardViewportSettings standard:
      {
        return host.FrameModelAsync(ToEyeshotView(standard.ViewType));
      }
      // The guarded case must come before the plain CustomViewportSettings case, or every custom
      // setting would be framed isometric.
      case CustomViewportSettings custom when GalleryCamera.IsStored(custom):
      {
        return host.FrameCameraAsync(design => PlaceStoredCamera(design, custom));
      }
      // Custom settings without a stored camera are framed isometric.
      case CustomViewportSettings:
      {
        return host.FrameModelAsync(viewType.Isometric);
      }
      // Any other ViewportSettings type throws instead of falling back to a default camera.
      default:
        throw new ArgumentOutOfRangeException(
          nameof(settings),
          settings.GetType().Name,
          "No camera for these viewport settings.");
    }
  }

  /// <summary>Whether the picture is framed with a stored camera rather than Eyeshot's view presets.</summary>
  private static bool HasStoredCamera(ViewportSettings settings) => settings is CustomViewportSettings custom && GalleryCamera.IsStored(custom);

  /// <summary>
  /// Sets the viewport camera to the stored camera of <paramref name="settings"/>, after a zoom fit.
  /// The fields are copied by value rather than sharing the camera object.
  /// </summary>
  private static void PlaceStoredCamera(IdeaDesign design, CustomViewportSettings settings)
  {
    // The stored camera is resolved for the current viewport dimensions.
    GalleryCamera gallery = GalleryCamera.For(settings, design.GetViewPortDimensions());
    // The zoom fit runs first so that the stored fields copied below are not overwritten by it.
    design.ZoomFit();
    Camera live = design.ActiveViewport.Camera;
    live.Distance = gallery.Distance;
    live.Rotation.X = gallery.Rotation.X;
    live.Rotation.Y = gallery.Rotation.Y;
    live.Rotation.Z = gallery.Rotation.Z;
    live.Rotation.W = gallery.Rotation.W;
    live.Location = new Point3D(gallery.Location.X, gallery.Location.Y, gallery.Location.Z);
    live.Target = new Point3D(gallery.Target.X, gallery.Target.Y, gallery.Target.Z);
    live.ZoomFactor = gallery.ZoomFactor;
  }

  /// <summary>
  /// Builds the controller's scene model and presentation settings for a rendering pass, with the
  /// request's colours and camera projection.
  /// </summary>
  private Task<ConnectionSceneViewModel3D> SetSceneAsync(
    ConnectionSceneController controller,
    ViewportSettings settings,
    Graphics graphics)
  {
    return SetSceneAsync(
      controller,
      graphics.Colors,
      settings.CameraProjection == CameraProjection.Perspective ? ProjectionType.Perspective : ProjectionType.Parallel);
  }

  /// <summary>Builds the controller's scene model and presentation settings for a rendering pass, with explicit colours and projection.</summary>
  private async Task<ConnectionSceneViewModel3D> SetSceneAsync(ConnectionSceneController controller, Colors colors, ProjectionType projection)
  {
    ScenePalette.Apply(controller.PresentationSettings, colors);

    // Set on every pass: the presentation settings are reused for every picture of a model.
    controller.PresentationSettings.Background.BackgroundStyle = BackgroundStyle.GradientTwoColor;
    controller.PresentationSettings.Background.TopColor = Color.White;

    controller.PresentationSettings.Camera.ProjectionType = projection;

    // A new scene model is built on every pass, so a retry does not reuse entities from the failed
    // attempt.
    ConnectionSceneViewModel3D scene = new(logger) { ViewType = SceneViewType.Model, OffsetFacesBehindEdges = true };
    await controller.SetScene(scene);
    return scene;
  }

  /// <summary>
  /// How many design plates are in the scene controller's model.
  /// </summary>
  private static int DesignPlatesLeakedCount(ConnectionSceneController controller) => controller.Model.Entities
    .OfType<PrideZa.Common.EyeshotRenderer.Core.Entities.IdeaBlockReference>()
    .Count(r => r.ViewModel is PrideZa.SteelCommon.Presentation3D.ViewModels.PlateViewModel3D);

  /// <summary>
  /// <paramref name="viewType"/> as Eyeshot's <see cref="devDept.Eyeshot.viewType"/>.
  /// </summary>
  private static viewType ToEyeshotView(CI.GraphicModel.ViewType viewType)
  {
    devDept.Eyeshot.viewType isometric;
    switch (viewType)
    {
      case CI.GraphicModel.ViewType.Bottom:
      {
        isometric = devDept.Eyeshot.viewType.Bottom;
        break;
      }
      case CI.GraphicModel.ViewType.Front:
      {
        isometric = devDept.Eyeshot.viewType.Front;
        break;
      }
      case CI.GraphicModel.ViewType.Rear:
      {
        isometric = devDept.Eyeshot.viewType.Rear;
        break;
      }
      case CI.GraphicModel.ViewType.Left:
      {
        isometric = devDept.Eyeshot.viewType.Left;
        break;
      }
      case CI.GraphicModel.ViewType.Right:
      {
        isometric = devDept.Eyeshot.viewType.Right;
        break;
      }
      case CI.GraphicModel.ViewType.Isometric:
      {
        isometric = devDept.Eyeshot.viewType.Isometric;
        break;
      }
      case CI.GraphicModel.ViewType.Trimetric:
      {
        isometric = devDept.Eyeshot.viewType.Trimetric;
        break;
      }
      case CI.GraphicModel.ViewType.Dimetric:
      {
        isometric = devDept.Eyeshot.viewType.Dimetric;
        break;
      }
      default:
      {
        // Top and any unlisted view type map to Top, without throwing.
        isometric = devDept.Eyeshot.viewType.Top;
        break;
      }
    }

    return isometric;
  }

  public void Dispose()
  {
    // Only the host is disposed. The builders hold nothing that this class disposes.
    host.Dispose();
  }
}
