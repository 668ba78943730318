using System.Numerics;
using System.Threading;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Holds one viewport - the camera and everything else that decides how a snapshot is
/// <see cref="Scene.Render">rendered</see>.
/// </summary>
/// <remarks>
/// Everything is internally synchronized and can be changed from any thread; <see cref="Changed"/>
/// is raised on the thread that made the change.
/// </remarks>
public sealed class View
{
    /// <summary>
    /// The pixel size keeps the width in the high 32 bits and the height in the low 32, so both
    /// change together in one 64-bit exchange.
    /// </summary>
    private long _packedPixelSize;

    /// <summary>
    /// The category bits being rendered, <see cref="Filter">packed</see> as a <see cref="Interlocked">number</see>.
    /// </summary>
    private long _filter = (long)CategoryMask.All.Bits;

    /// <summary>
    /// Whether outlines are drawn - one if they are, zero if not.
    /// </summary>
    private int _outlines;

    /// <summary>
    /// The interactive cube, or null for none.
    /// </summary>
    private ViewCube? _viewCube;

    /// <summary>
    /// The window's rectangle, or null for none.
    /// </summary>
    private ViewRectangle? _rectangle;

    /// <summary>
    /// The face of the cube being hovered over, <see cref="Interlocked">packed</see> as a number.
    /// </summary>
    private int _packedHighlight;

    /// <summary>
    /// The axes' lengths in device-independent pixels, as a <see cref="Interlocked">number</see>.
    /// </summary>
    private int _originAxesBits;

    /// <summary>
    /// The corner axes' length is stored as float bits, like _originAxesBits. All-zero bits read as
    /// 0, so by default no corner axes are drawn.
    /// </summary>
    private int _cornerAxesBits;

    /// <summary>
    /// The background, its two colours <see cref="PackColor">packed</see> together, the bottom one in the
    /// high 32 bits.
    /// </summary>
    private long _packedBackground = PackBackground(new ViewBackground(Vector4.One));

    /// <summary>
    /// The colour of the cube's hovered face, <see cref="Interlocked">packed</see> as a number.
    /// </summary>
    private int _packedHighlightColor = PackColor(new Vector4(0.45f, 0.7f, 1f, 1f));

    /// <summary>
    /// The camera.
    /// </summary>
    private Camera _camera;

    /// <summary>
    /// Whether the scene behind this view has focus.
    /// </summary>
    private int _hasFocus = 1;

    /// <summary>
    /// The DPI scale, as a <see cref="Interlocked">number</see>.
    /// </summary>
    private int _dpiScaleBits = BitConverter.SingleToInt32Bits(1f);

    /// <summary>
    /// The clip planes.
    /// </summary>
    private ClipPlanes _clipPlanes = new();

    /// <summary>
    /// Holds one viewport.
    /// </summary>
    /// <param name="scene">The scene being rendered.</param>
    /// <param name="camera">The camera the viewport starts with.</param>
    public View(Scene scene, Camera camera)
    {
        ArgumentNullException.ThrowIfNull(scene);
        ArgumentNullException.ThrowIfNull(camera);

        Scene = scene;
        _camera = camera;
    }

    /// <summary>
    /// Gets the scene being rendered.
    /// </summary>
    public Scene Scene { get; }

    /// <summary>
    /// Gets or sets the camera.
    /// </summary>
    public Camera Camera
    {
        // Every setter below follows one pattern: swap the new value in atomically, then raise
        // Changed only when the old value differed. Setting the same value again raises nothing,
        // and when two threads set the same value only the first raises it.
        get => Volatile.Read(in _camera);
        set
        {
            ArgumentNullException.ThrowIfNull(value);
            // The comparison uses the old value returned by the exchange rather than a separate
            // read, so a change made by another thread in between is never missed.
            if (Interlocked.Exchange(ref _camera, value) != value)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the clip planes applied to the rendering.
    /// </summary>
    public ClipPlanes ClipPlanes
    {
        get => Volatile.Read(in _clipPlanes);
        set
        {
            ArgumentNullException.ThrowIfNull(value);
            if (Interlocked.Exchange(ref _clipPlanes, value) != value)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets which <see cref="SceneObject.Hidden">shown</see> geometries are rendered - the ones in
    /// a <see cref="Scene">scene</see> that carry none of the bits left unset, compared by their
    /// <see cref="SceneObject.Category">category</see>. The default renders everything.
    /// </summary>
    public CategoryMask Filter
    {
        // Interlocked.Read keeps the 64-bit read whole on 32-bit processes too. The casts between
        // ulong and long keep every bit, including the top one.
        get => new((ulong)Interlocked.Read(in _filter));

        set
        {
            if (Interlocked.Exchange(ref _filter, (long)value.Bits) != (long)value.Bits)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the background - a skydome over the whole viewport, its colour blending from
    /// <see cref="ViewBackground.Top">the top</see> of the viewport to
    /// <see cref="ViewBackground.Bottom">the bottom</see> of it.
    /// </summary>
    public ViewBackground Background
    {
        get
        {
            var packed = Interlocked.Read(in _packedBackground);
            // The low half holds the top colour and the high half the bottom one. Colours come
            // back rounded to bytes, so a top of 0.3 reads back as 77/255, about 0.302.
            return new ViewBackground(UnpackColor((int)packed), UnpackColor((int)(packed >> 32)));
        }

        set
        {
            // Packing checks the range first, so an out-of-range colour throws before anything is
            // stored.
            var packed = PackBackground(value);

            // Colours are compared after rounding, so a change smaller than half a byte step
            // raises no Changed.
            if (Interlocked.Exchange(ref _packedBackground, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets whether outlines are drawn.
    /// </summary>
    public bool Outlines
    {
        // This is stored as an int because Interlocked.Exchange has no bool overload. Any value
        // other than 1 reads as false.
        get => Volatile.Read(in _outlines) is 1;

        set
        {
            var packed = value ? 1 : 0;

            if (Interlocked.Exchange(ref _outlines, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the interactive cube - or null to show no cube.
    /// </summary>
    public ViewCube? ViewCube
    {
        get => Volatile.Read(in _viewCube);
        set
        {
            if (Interlocked.Exchange(ref _viewCube, value) != value)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the face of the <see cref="ViewCube">cube</see> being hovered over,
    /// <see cref="ViewCube.Face">as its normal</see> - or null for no face.
    /// </summary>
    public Vector3? ViewCubeHighlight
    {
        get => Unpack(Volatile.Read(in _packedHighlight));

        set
        {
            var packed = Pack(value);

            if (Interlocked.Exchange(ref _packedHighlight, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the colour of the <see cref="ViewCube">cube's</see> face being hovered over while the
    /// scene has <see cref="HasFocus">focus</see>, from 0 to 1 in each channel - opacity the last one.
    /// </summary>
    public Vector4 ViewCubeHighlightColor
    {
        get => UnpackColor(Volatile.Read(in _packedHighlightColor));

        set
        {
            // The range check throws before the exchange, leaving the old colour in place.
            var packed = PackColor(InRange(value));

            if (Interlocked.Exchange(ref _packedHighlightColor, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets whether the scene has focus - it is <c>true</c> by default.
    /// </summary>
    public bool HasFocus
    {
        get => Volatile.Read(in _hasFocus) is 1;

        set
        {
            var packed = value ? 1 : 0;

            if (Interlocked.Exchange(ref _hasFocus, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the length of the origin axes in device-independent pixels - zero for none.
    /// </summary>
    public float OriginAxes
    {
        get => BitConverter.Int32BitsToSingle(Volatile.Read(in _originAxesBits));
        set => SetLength(ref _originAxesBits, value);
    }

    /// <summary>
    /// Gets or sets the length of each of the corner axes in device-independent pixels - zero for none.
    /// </summary>
    public float CornerAxes
    {
        get => BitConverter.Int32BitsToSingle(Volatile.Read(in _cornerAxesBits));
        set => SetLength(ref _cornerAxesBits, value);
    }

    /// <summary>
    /// Sets a length <see cref="OriginAxes">packed</see> as a number, and raises <see cref="Changed"/>.
    /// </summary>
    private void SetLength(ref int field, float value)
    {
        // NaN, infinities and negatives are rejected before anything is stored. Zero is allowed
        // and means no axes.
        if (!float.IsFinite(value) || value < 0f)
        {
            throw new ArgumentOutOfRangeException(nameof(value), value,
                "The length must be a finite number of device-independent pixels, zero or more.");
        }

        var packed = BitConverter.SingleToInt32Bits(value);

        // Lengths are compared as bits, so setting the same length again raises nothing.
        if (Interlocked.Exchange(ref field, packed) != packed)
        {
            Changed?.Invoke(this);
        }
    }

    /// <summary>
    /// Gets or sets the DPI scale - it is 1.0 by default.
    /// </summary>
    public float DpiScale
    {
        get => BitConverter.Int32BitsToSingle(Volatile.Read(in _dpiScaleBits));

        set
        {
            // Zero, negatives, NaN and infinities are rejected. There is no upper bound.
            if (!float.IsFinite(value) || value <= 0f)
            {
                throw new ArgumentOutOfRangeException(nameof(value), value,
                    "The scale must be a finite number above zero.");
            }

            var packed = BitConverter.SingleToInt32Bits(value);

            if (Interlocked.Exchange(ref _dpiScaleBits, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the window's rectangle - or null to draw none.
    /// </summary>
    public ViewRectangle? Rectangle
    {
        get => Volatile.Read(in _rectangle);
        set
        {
            if (Interlocked.Exchange(ref _rectangle, value) != value)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Gets or sets the size, in pixels.
    /// </summary>
    public PixelSize PixelSize
    {
        get
        {
            var packed = Interlocked.Read(in _packedPixelSize);
            // The casts to int split the halves back out: the shift brings the width down, and
            // truncation keeps the height.
            return new PixelSize((int)(packed >> 32), (int)packed);
        }

        set
        {
            // The height goes in as uint so that a negative height's sign bits cannot spill into
            // the width. A width of 800 and a height of 600 pack as 0x00000320_00000258.
            var packed = (long)value.Width << 32 | (uint)value.Height;

            if (Interlocked.Exchange(ref _packedPixelSize, packed) != packed)
            {
                Changed?.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Raised, on the thread that made the change, whenever a value changes.
    /// </summary>
    public event Action<View>? Changed;

    /// <summary>
    /// Gets the objects inside a rectangle with two opposite corners.
    /// </summary>
    /// <param name="corner">One corner, in device-independent pixels.</param>
    /// <param name="oppositeCorner">The opposite one.</param>
    /// <param name="mode">What picks.</param>
    /// <returns>The <see cref="SceneObject.PickId">pick identifiers</see> of the objects inside.</returns>
    public IReadOnlySet<uint> PickRectangle(Vector2 corner, Vector2 oppositeCorner, RectangleMode mode) =>
        RectanglePicking.Pick(Scene, Camera.State, PixelSize, Filter, ClipPlanes.Planes, corner, oppositeCorner,
            mode);

    /// <summary>
    /// Gets the size of the objects with the given pick identifiers from the current camera's viewpoint.
    /// </summary>
    /// <param name="pickIds">The <see cref="SceneObject.PickId">pick identifiers</see>, such as
    /// <see cref="PickRectangle">picked</see> ones.</param>
    /// <returns>The smallest rectangle around the objects on the screen - or null when none of them are
    /// <see cref="Scene.TryFindSceneObject">known</see> or <see cref="SceneObject.Hidden">shown</see>.
    /// </returns>
    public ScreenFootprint? FootprintOf(IReadOnlySet<uint> pickIds) =>
        RectanglePicking.Footprint(Scene, Camera.State, PixelSize, Filter, ClipPlanes.Planes, pickIds);

    /// <summary>
    /// Moves this view's camera to fit the whole visible model - asking the scene for the bounds and the
    /// reach of the objects this view's <see cref="Filter">filter</see> shows, and moving the camera until
    /// they just fit.
    /// </summary>
    public void ZoomFit() => Fit(Camera);

    /// <summary>
    /// Moves a camera, not necessarily this view's own, to fit the whole visible model.
    /// </summary>
    internal void Fit(Camera camera)
    {
        // When nothing is visible through the filter, the bounds are empty and the camera is left
        // where it is.
        // The bounds and the reach are both measured by this view's filter, read once here.
        var filter = Filter;
        var bounds = Scene.VisibleBoundsOf(filter);

        if (bounds.IsEmpty)
        {
            return;
        }

        // The camera is fitted around the bounds' centre and sized by this view's PixelSize,
        // whichever camera is being moved.
        camera.FitTo(bounds.Center,
            (Point3D origin, ReadOnlySpan<Vector3> directions, Span<float> reach, Span<Vector3> farthest) =>
                Scene.VisibleReachOf(filter, origin, directions, reach, farthest),
            PixelSize);
    }

    /// <summary>
    /// Packs a cube's hovered direction as a <see cref="Interlocked">number</see>, two bits per component
    /// holding the component plus one, and a marker bit above them - all zeros for none.
    /// </summary>
    /// <param name="value">The direction - every component -1, 0 or 1, and not all zero.</param>
    private static int Pack(Vector3? value)
    {
        // Null packs as 0, which Unpack reads back as no face.
        if (value is not { } direction)
        {
            return 0;
        }

        // The marker bit, 64, keeps every real direction non-zero. (-1, -1, -1) puts zero in every
        // pair and would otherwise pack as 0, the same as null.
        var packed = 1 << 6;

        for (var axis = 0; axis < 3; axis++)
        {
            var component = ViewCube.Component(direction, axis);

            // Only exactly -1, 0 or 1 passes, so 0.5 or NaN throws.
            if (component is not (-1f or 0f or 1f))
            {
                throw new ArgumentException(
                    "Each component of a view cube direction is -1, 0 or 1.", nameof(value));
            }

            // Component plus one is 0, 1 or 2, held in two bits with X lowest. For example, (1, 0,
            // -1) packs as 64 | 2 | 4 = 70.
            packed |= ((int)component + 1) << (2 * axis);
        }

        // 64 | 16 | 4 | 1 = 85 is the packing of (0, 0, 0), and a zero direction names no face.
        return packed is not (1 << 6 | 1 << 4 | 1 << 2 | 1)
            ? packed
            : throw new ArgumentException(
                "A view cube direction cannot be zero.", nameof(value));
    }

    /// <summary>
    /// Unpacks a <see cref="ViewCubeHighlight">packed</see> direction - null for none.
    /// </summary>
    private static Vector3? Unpack(int packed) =>
        packed is 0
            ? null
            : new Vector3(
                (packed & 3) - 1,
                (packed >> 2 & 3) - 1,
                (packed >> 4 & 3) - 1);

    /// <summary>
    /// Packs a background - top in the low bits, bottom in the high ones.
    /// </summary>
    private static long PackBackground(ViewBackground background) =>
        (uint)PackColor(InRange(background.Top)) |
        (long)PackColor(InRange(background.Bottom)) << 32;

    /// <summary>
    /// Checks that every channel is from 0 to 1, which is how the renderer converts colours.
    /// </summary>
    private static Vector4 InRange(Vector4 color)
    {
        // Clamping changes any channel outside 0 to 1, so the two vectors then differ. A NaN
        // channel never equals anything, so it is rejected too.
        if (color != Vector4.Clamp(color, Vector4.Zero, Vector4.One))
        {
            // The parameter is named "value" because the setters that call this take their colour
            // as value.
            throw new ArgumentOutOfRangeException("value", color,
                "Each channel of a colour is from 0 to 1.");
        }

        return color;
    }

    /// <summary>
    /// Packs a colour - red in the low bits, opacity in the high ones, each channel rounded to the
    /// nearest byte.
    /// </summary>
    private static int PackColor(Vector4 color)
    {
        // Adding 0.5 before truncating rounds to the nearest byte: 0.3 scales to about 76.5, and
        // adding 0.5 gives 77. Channels must already be in 0 to 1, so each fits a byte, with 1
        // giving 255.
        var scaled = color * 255f + new Vector4(0.5f);

        // An opacity byte of 128 or more sets the sign bit, so the result can be negative. This is
        // why PackBackground casts it to uint and UnpackColor masks each byte.
        return (int)scaled.X | (int)scaled.Y << 8 | (int)scaled.Z << 16 | (int)scaled.W << 24;
    }

    /// <summary>
    /// Unpacks a colour.
    /// </summary>
    private static Vector4 UnpackColor(int packed) =>
        new Vector4(packed & 0xFF, packed >> 8 & 0xFF, packed >> 16 & 0xFF, packed >> 24 & 0xFF) / 255f;
}
