/*
 * Builds and owns every Direct3D 11 shader, input layout, blend, depth, rasterizer and sampler
 * state the renderer draws with, and binds them per pass. The constructor loads compiled shaders
 * from embedded resources, pairs vertex stages with pixel shaders into programs, and records each
 * created object so Dispose can release all of them in reverse order. Per frame, BindView sets the
 * shared view state, then Bind picks a program from a material's topology, colour source and
 * lighting plus the draw pass, and creates that material's band texture and constant buffer on
 * first use. Full-screen passes, the overlay and the labels each set up and issue their own draws.
 */
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using SharpGen.Runtime;
using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Every shader pair of the Direct3D 11 renderer and every fixed-function state the renderer
/// uses, gathered in one place so the pipeline state is visible as a whole.
/// </summary>
internal sealed class Pipelines : IDisposable
{
    /// <summary>
    /// The slot of the first custom vertex stream. Slot 0 holds position and normal, slot 1 the
    /// per-instance data.
    /// </summary>
    public const uint StreamSlot = 2;

    public const uint LineMeshSlot = 1;

    public const float SoftLineFringe = 1f;
    /// <summary>
    /// Bytes per overlay vertex, matching the overlay input layout: 16 position + 16 colour + 12 +
    /// 8 + 16 texture coordinates = 68.
    /// </summary>
    const uint OverlayStride = 68;
    /// <summary>
    /// Outline width before DPI scaling; DrawOverlay multiplies it by dpiScale, so 1.25 at scale 2
    /// becomes 2.5.
    /// </summary>
    const float HighlightOutlineWidth = 1.25f;
    const uint MaterialSlot = 1;
    const uint GlyphFieldsSlot = 2;
    const float BevelEms = 0.035f;

    static readonly Vector4 OverlayFaceTextColor = new(1f, 1f, 1f, 1f);

    /// <summary>
    /// Per-instance element read from vertex buffer slot 1 at byte 0; every generated layout and
    /// the line layout share it.
    /// </summary>
    static readonly InputElementDescription SlotElement = new()
    {
        SemanticName = "SLOT",
        Format = Format.R32_UInt,
        Slot = 1,
        Classification = InputClassification.PerInstanceData,
        InstanceDataStepRate = 1
    };

    /// <summary>
    /// Per-instance one-byte opacity at byte 4 of slot 1, directly after the 4-byte slot value;
    /// UNorm maps 0..255 to 0..1.
    /// </summary>
    static readonly InputElementDescription OpacityElement = new()
    {
        SemanticName = "OPACITY",
        Format = Format.R8_UNorm,
        AlignedByteOffset = sizeof(uint),
        Slot = 1,
        Classification = InputClassification.PerInstanceData,
        InstanceDataStepRate = 1
    };

    /// <summary>
    /// Serializes Register; lookups in _registered during Bind take no lock and rely on the
    /// concurrent dictionary.
    /// </summary>
    readonly Lock _gate = new();
    /// <summary>
    /// Every object passed through Own, in creation order; Dispose walks it backwards.
    /// </summary>
    readonly List<IDisposable> _resources = new();
    /// <summary>
    /// Programs for custom materials, keyed by the program object the material refers to.
    /// </summary>
    readonly ConcurrentDictionary<ShaderProgram, Program> _registered = new();
    /// <summary>
    /// Per-material GPU resources, created lazily by ResourcesOf and removed by ReleaseUnused.
    /// </summary>
    readonly Dictionary<Material, MaterialResources> _materials = new();

    readonly ID3D11Device _device;

    readonly Program _instanceColorLit;
    readonly Program _instanceColorUnlit;
    readonly Program _vertexColorLit;
    readonly Program _vertexColorUnlit;
    readonly Program _texture1DLit;
    readonly Program _texture1DUnlit;
    readonly Program _text;
    readonly Program _raisedText;
    readonly ID3D11Buffer _glyphConstants;
    readonly Program _line;
    readonly Program _pick;
    readonly ID3D11VertexShader _fullScreen;
    readonly ID3D11PixelShader _background;
    readonly ID3D11PixelShader _outlinesMultisample;
    readonly ID3D11PixelShader _outlinesSingleSample;
    readonly ID3D11PixelShader _compositeMultisample;
    readonly ID3D11PixelShader _compositeSingleSample;
    readonly ID3D11BlendState _over;
    readonly ID3D11BlendState _accumulate;
    readonly ID3D11DepthStencilState _depthTestOnly;
    readonly ID3D11SamplerState _nearest;

    readonly ID3D11RasterizerState _rasterizerState;

    readonly ID3D11DepthStencilState _depthState;

    readonly ID3D11VertexShader _overlayVertex;
    readonly ID3D11PixelShader _overlayPixel;
    readonly ID3D11InputLayout _overlayLayout;
    readonly ID3D11Buffer _overlayVertices;
    readonly ID3D11Buffer _overlayConstants;
    readonly ID3D11DepthStencilState _depthAlways;
    readonly ID3D11DepthStencilState _overlayDepth;

    /// <summary>
    /// Tests against the scene depth but writes nothing.
    /// </summary>
    readonly ID3D11DepthStencilState _overlayDepthTestOnly;

    readonly ID3D11DepthStencilState _overlayDepthEqual;
    readonly ID3D11BlendState _depthOnly;
    readonly ID3D11DepthStencilState _noDepth;
    readonly ID3D11SamplerState _linear;
    readonly Overlay.Vertex[] _overlay;
    readonly OverlayLabels _overlayLabels;
    readonly ID3D11VertexShader _labelSingleSample;
    readonly ID3D11VertexShader _labelMultisample;
    readonly ID3D11PixelShader _labelPixel;
    readonly ID3D11InputLayout _labelLayout;
    readonly ID3D11Buffer _labelConstants;
    readonly ID3D11BlendState _overPremultiplied;

    public Pipelines(ID3D11Device device, IEnumerable<D3D11Program> registered)
    {
        _device = device;

        // The lit and unlit pixel pairs are each shared by the instance-colour and vertex-colour
        // programs; only the vertex stage differs.
        Pixels lit = PixelPair("InstanceColorLitPixel.cso", "InstanceColorLitTransparentPixel.cso");
        Pixels unlit = PixelPair("InstanceColorUnlitPixel.cso", "InstanceColorUnlitTransparentPixel.cso");

        (ID3D11VertexShader vertex, ID3D11InputLayout layout) = VertexStage(LoadShader("InstanceColorVertex.cso"), []);
        // Lit and unlit share one vertex shader and layout; Own was called once for them, so they
        // are released once.
        _instanceColorLit = new Program(vertex, layout, lit);
        _instanceColorUnlit = new Program(vertex, layout, unlit);

        (vertex, layout) = VertexStage(LoadShader("VertexColorVertex.cso"), [VertexStream.ColorLayout]);
        _vertexColorLit = new Program(vertex, layout, lit);
        _vertexColorUnlit = new Program(vertex, layout, unlit);

        (vertex, layout) = VertexStage(LoadShader("Texture1DVertex.cso"), [VertexStream.ValueLayout]);
        _texture1DLit = new Program(vertex, layout, PixelPair("Texture1DLitPixel.cso", "Texture1DLitTransparentPixel.cso"));
        _texture1DUnlit = new Program(vertex, layout, PixelPair("Texture1DUnlitPixel.cso", "Texture1DUnlitTransparentPixel.cso"));

        (vertex, layout) = VertexStage(LoadShader("TextVertex.cso"), Material.Text.Streams);
        // Text and raised text share the text vertex stage; the `with` copy adds a fringe shader
        // to the opaque and transparent pair.
        _text = new Program(vertex, layout, PixelPair("TextPixel.cso", "TextTransparentPixel.cso") with
        {
            Fringe = Own(device.CreatePixelShader(LoadShader("TextFringePixel.cso")))
        });
        _raisedText = new Program(vertex, layout, PixelPair("TextRaisedPixel.cso", "TextRaisedTransparentPixel.cso") with
        {
            Fringe = Own(device.CreatePixelShader(LoadShader("TextRaisedFringePixel.cso")))
        });

        // Glyph constants are built once and never change, so the buffer below is immutable.
        Vector4 glyph = new(
            4f,
            1.12f,
            0,
            0);

        _glyphConstants = Own(device.CreateBuffer(new ReadOnlySpan<Vector4>(in glyph), new BufferDescription(
            (uint)Marshal.SizeOf<Vector4>(), BindFlags.ConstantBuffer, ResourceUsage.Immutable)));

        // The line layout is created from the same bytecode the line vertex shader uses, since
        // input layouts are validated against a shader signature.
        byte[] lineCode = LoadShader("LineVertex.cso");

        // Only the two per-instance elements: no position or normal, so the line vertex shader
        // reads no per-vertex buffer input.
        ID3D11InputLayout lineLayout = Own(device.CreateInputLayout(new[]
        {
            SlotElement,
            OpacityElement
        }, lineCode));

        // Lines are the only program here with both a fringe and a pick pixel shader, so a lines
        // material can go through every pass.
        _line = new Program(
            Own(device.CreateVertexShader(lineCode)),
            lineLayout,
            PixelPair(
                "LinePixel.cso",
                "LineTransparentPixel.cso") with
            {
                Fringe = Own(device.CreatePixelShader(LoadShader("LineFringePixel.cso"))),
                Pick = Own(device.CreatePixelShader(LoadShader("LinePickPixel.cso")))
            });

        (vertex, layout) = VertexStage(LoadShader("PickVertex.cso"), []);

        // The pick program's opaque and pick slots hold the same shader, so it works whether Bind
        // resolves the shader by Opaque or by Pick.
        ID3D11PixelShader pick = Own(device.CreatePixelShader(LoadShader("PickPixel.cso")));
        _pick = new Program(vertex, layout, new Pixels(pick, null!) { Pick = pick });

        _fullScreen = Own(device.CreateVertexShader(LoadShader("FullScreenVertex.cso")));
        _background = Own(device.CreatePixelShader(LoadShader("BackgroundPixel.cso")));
        _outlinesMultisample = Own(device.CreatePixelShader(LoadShader("OutlinesMultisamplePixel.cso")));
        _outlinesSingleSample = Own(device.CreatePixelShader(LoadShader("OutlinesSingleSamplePixel.cso")));
        _compositeMultisample = Own(device.CreatePixelShader(LoadShader("CompositeMultisamplePixel.cso")));
        _compositeSingleSample = Own(device.CreatePixelShader(LoadShader("CompositeSingleSamplePixel.cso")));

        // Straight alpha over: colour = src × srcAlpha + dst × (1 − srcAlpha); the alpha factors
        // Zero and One leave the target's alpha unchanged.
        _over = Own(device.CreateBlendState(new BlendDescription(
            Blend.SourceAlpha, Blend.InverseSourceAlpha,
            Blend.Zero, Blend.One)));

        _accumulate = Own(device.CreateBlendState(Accumulating()));

        _depthTestOnly = Own(device.CreateDepthStencilState(DepthStencilDescription.DepthReadReverseZ));

        // Point sampling with clamping, so each band texel is read exactly without blending into
        // its neighbours.
        _nearest = Own(device.CreateSamplerState(new SamplerDescription(Filter.MinMagMipPoint,
            TextureAddressMode.Clamp, TextureAddressMode.Clamp, TextureAddressMode.Clamp,
            0f, 1, ComparisonFunction.Never, float.MinValue, float.MaxValue)));

        // Culling is off, so both faces of every triangle are drawn.
        _rasterizerState = Own(device.CreateRasterizerState(
            new RasterizerDescription(CullMode.None, FillMode.Solid)
            {
                MultisampleEnable = true,
                DepthClipEnable = true
            }));
        _depthState = Own(device.CreateDepthStencilState(DepthStencilDescription.DepthReverseZ));

        byte[] overlayVertex = LoadShader("OverlayVertex.cso");
        _overlayVertex = Own(device.CreateVertexShader(overlayVertex));
        _overlayPixel = Own(device.CreatePixelShader(LoadShader("OverlayPixel.cso")));
        // Offsets 0, 16, 32, 44 and 52 pack the five elements into the 68-byte OverlayStride with
        // no gaps.
        _overlayLayout = Own(device.CreateInputLayout(new[]
        {
            new InputElementDescription("POSITION", 0, Format.R32G32B32A32_Float, 0, 0,
                InputClassification.PerVertexData, 0),
            new InputElementDescription("COLOR", 0, Format.R32G32B32A32_Float, 16, 0,
                InputClassification.PerVertexData, 0),
            new InputElementDescription("TEXCOORD", 0, Format.R32G32B32_Float, 32, 0,
                InputClassification.PerVertexData, 0),
            new InputElementDescription("TEXCOORD", 1, Format.R32G32_Float, 44, 0,
                InputClassification.PerVertexData, 0),
            new InputElementDescription("TEXCOORD", 2, Format.R32G32B32A32_Float, 52, 0,
                InputClassification.PerVertexData, 0)
        }, overlayVertex));

        // Room for 4096 overlay vertices, the same count as the CPU-side _overlay array that
        // DrawOverlay copies from.
        _overlayVertices = Own(device.CreateBuffer(new BufferDescription(
            (uint)(OverlayStride * 4096), BindFlags.VertexBuffer)));
        _overlayConstants = Own(device.CreateBuffer(new BufferDescription(
            (uint)Unsafe.SizeOf<OverlayConstants>(), BindFlags.ConstantBuffer)));

        // Reverse-Z: the far plane is depth zero, so the overlay's depth test is `GREATER_EQUAL`.
        _depthAlways = Own(device.CreateDepthStencilState(
            new DepthStencilDescription(true, DepthWriteMask.All, ComparisonFunction.Always)));
        _overlayDepth = Own(device.CreateDepthStencilState(
            new DepthStencilDescription(true, DepthWriteMask.All, ComparisonFunction.GreaterEqual)));
        _overlayDepthTestOnly = Own(device.CreateDepthStencilState(
            new DepthStencilDescription(true, DepthWriteMask.Zero, ComparisonFunction.GreaterEqual)));
        // Test-only equality, used for the second edge pass to colour only the fragments that won
        // the depth-only pass.
        _overlayDepthEqual = Own(device.CreateDepthStencilState(
            new DepthStencilDescription(true, DepthWriteMask.Zero, ComparisonFunction.Equal)));
        // A blend state whose write mask is None, so draws under it change depth alone.
        BlendDescription writeNothing = new();
        writeNothing.RenderTarget[0] = new RenderTargetBlendDescription { RenderTargetWriteMask = ColorWriteEnable.None };
        _depthOnly = Own(device.CreateBlendState(writeNothing));
        _noDepth = Own(device.CreateDepthStencilState(DepthStencilDescription.None));
        _linear = Own(device.CreateSamplerState(new SamplerDescription(Filter.MinMagMipLinear,
            TextureAddressMode.Clamp, TextureAddressMode.Clamp, TextureAddressMode.Clamp,
            0f, 1, ComparisonFunction.Never, float.MinValue, float.MaxValue)));

        // Filled by Overlay.Build every frame and uploaded to _overlayVertices.
        _overlay = new Overlay.Vertex[4096];
        _overlayLabels = new(device);

        byte[] labelSingleSample = LoadShader("LabelSingleSampleVertex.cso");
        _labelSingleSample = Own(device.CreateVertexShader(labelSingleSample));
        _labelMultisample = Own(device.CreateVertexShader(LoadShader("LabelMultisampleVertex.cso")));
        _labelPixel = Own(device.CreatePixelShader(LoadShader("LabelPixel.cso")));

        // Every label element is per instance with 16-byte offsets 0 to 64, giving the 80-byte
        // stride DrawLabels binds; one instance is one label quad.
        _labelLayout = Own(device.CreateInputLayout(new[]
        {
            new InputElementDescription("RECT", 0, Format.R32G32B32A32_Float, 0, 0,
                InputClassification.PerInstanceData, 1),
            new InputElementDescription("COLOR", 0, Format.R32G32B32A32_Float, 16, 0,
                InputClassification.PerInstanceData, 1),
            new InputElementDescription("BORDER", 0, Format.R32G32B32A32_Float, 32, 0,
                InputClassification.PerInstanceData, 1),
            new InputElementDescription("SHAPE", 0, Format.R32G32B32A32_Float, 48, 0,
                InputClassification.PerInstanceData, 1),
            new InputElementDescription("ANCHOR", 0, Format.R32G32B32A32_Float, 64, 0,
                InputClassification.PerInstanceData, 1)
        }, labelSingleSample));

        _labelConstants = Own(device.CreateBuffer(new BufferDescription(
            (uint)Unsafe.SizeOf<LabelConstants>(), BindFlags.ConstantBuffer)));

        // Premultiplied over: colour = src + dst × (1 − srcAlpha), for sources whose colour is
        // already multiplied by coverage.
        _overPremultiplied = Own(device.CreateBlendState(new BlendDescription(
            Blend.One, Blend.InverseSourceAlpha,
            Blend.Zero, Blend.One)));

        // Registration goes last, after _device is set, because Register creates shaders through
        // it.
        foreach (D3D11Program program in registered)
        {
            Register(program);
        }
    }

    public void Register(D3D11Program program)
    {
        // The concurrent dictionary makes each write atomic; the lock also keeps shader and layout
        // creation from running on two threads at once.
        using (_gate.EnterScope())
        {
            ShaderProgramDescription description = program.Description;
            (ID3D11VertexShader vertex, ID3D11InputLayout layout) = VertexStage(description.VertexCode.ToArray(), description.Streams);
            // Registering the same program again replaces its entry; the earlier shaders stay in
            // _resources until Dispose.
            _registered[program] = new Program(vertex, layout,
                new Pixels(Own(_device.CreatePixelShader(description.PixelCode.ToArray())), null!));
        }
    }

    /// <summary>
    /// Sets the view constants at slot 0 of both stages plus the rasterizer and reverse-Z depth
    /// state that the draws following Bind assume.
    /// </summary>
    public void BindView(ID3D11DeviceContext context, ID3D11Buffer viewConstants)
    {
        context.IASetPrimitiveTopology(PrimitiveTopology.TriangleList);
        context.VSSetConstantBuffer(0, viewConstants);
        context.PSSetConstantBuffer(0, viewConstants);
        context.RSSetState(_rasterizerState);
        context.OMSetDepthStencilState(_depthState);
    }

    /// <summary>
    /// Binds the program, pixel shader and material resources for one draw; BindView, and the blend
    /// and depth states for the pass, are set separately.
    /// </summary>
    public void Bind(ID3D11DeviceContext context, Material material, DrawPass pass)
    {
        Program program;

        // Topology is checked before the pass, so a lines material uses the line program even in
        // the pick pass, through its own pick shader.
        if (material.Topology == MeshTopology.Lines)
        {
            program = _line;
        }
        else if (pass == DrawPass.Pick)
        {
            program = _pick;
        }
        else
        {
            // Colour source and lighting pick one of the built-in programs; for text, lit selects
            // the raised variant. A custom material whose program was never registered throws from
            // the dictionary indexer.
            program = (material.Color, material.IsLit) switch
            {
                (MaterialColor.InstanceColor, true) => _instanceColorLit,
                (MaterialColor.InstanceColor, false) => _instanceColorUnlit,
                (MaterialColor.VertexStream, true) => _vertexColorLit,
                (MaterialColor.VertexStream, false) => _vertexColorUnlit,
                (MaterialColor.Texture1D, true) => _texture1DLit,
                (MaterialColor.Texture1D, false) => _texture1DUnlit,
                (MaterialColor.Text, true) => _raisedText,
                (MaterialColor.Text, false) => _text,
                (MaterialColor.Custom, _) => _registered[material.Program],
                _ => throw new ArgumentOutOfRangeException(nameof(material), material.Color, "No program draws this material."),
            };
        }

        context.IASetInputLayout(program.Layout);
        context.VSSetShader(program.Vertex);
        // The pass chooses one of the program's pixel shaders; fringe and pick exist only on
        // programs that were given them.
        context.PSSetShader(pass switch
        {
            DrawPass.Transparent => program.Pixel.Transparent,
            DrawPass.LineFringes => program.Pixel.Fringe!,
            DrawPass.Pick => program.Pixel.Pick!,
            _ => program.Pixel.Opaque
        });

        // Materials with neither bands nor constants skip ResourcesOf entirely, so no cache entry
        // is made and nothing is bound at slot 1.
        if (material.Bands.Count == 0 && material.Constants.IsEmpty)
        {
            return;
        }

        MaterialResources resources = ResourcesOf(context, material);
        ID3D11ShaderResourceView? bandsView = resources.BandsView;
        ID3D11Buffer? constants = resources.Constants;

        // Bands go to pixel shader resource slot 1 with the point sampler at sampler slot 0.
        if (bandsView is not null)
        {
            context.PSSetShaderResource(1, bandsView);
            context.PSSetSampler(0, _nearest);
        }

        if (constants is not null)
        {
            // Material constants go to slot 1 of both stages; slot 0 keeps the view constants from
            // BindView.
            context.VSSetConstantBuffer(1, constants);
            context.PSSetConstantBuffer(1, constants);
        }
    }

    /// <summary>
    /// Three vertices with no vertex buffer form one full-screen triangle; depth is off so the
    /// background never writes or tests depth.
    /// </summary>
    public void DrawBackground(ID3D11DeviceContext context, ID3D11Buffer viewConstants)
    {
        context.IASetPrimitiveTopology(PrimitiveTopology.TriangleList);
        context.VSSetShader(_fullScreen);
        context.PSSetShader(_background);
        context.PSSetConstantBuffer(0, viewConstants);
        context.OMSetDepthStencilState(_noDepth);
        context.Draw(3, 0);
    }

    /// <summary>
    /// Draws the outline pass over the depth buffer as a full-screen triangle, blending the
    /// outline over the back buffer. Multisampled buffers have a shader of their own.
    /// </summary>
    public void DrawOutlines(ID3D11DeviceContext context, ID3D11ShaderResourceView depth, bool multisampled)
    {
        // No input layout: the full-screen vertex shader builds its triangle without a vertex
        // buffer.
        context.IASetInputLayout(null);
        context.VSSetShader(_fullScreen);
        context.PSSetShader(multisampled ? _outlinesMultisample : _outlinesSingleSample);
        context.PSSetShaderResource(0, depth);
        context.OMSetBlendState(_over);
        context.Draw(3, 0);
        // Unbinds the depth view and resets the blend state afterwards, because Direct3D 11 will
        // not bind a resource as a shader input and a depth target together.
        context.PSSetShaderResource(0, (ID3D11ShaderResourceView?)null);
        context.OMSetBlendState(null);
    }

    /// <summary>
    /// Binds what every text and raised-text draw reads past its program - the glyph fields,
    /// their sampler and the glyph constants - and leaves them bound.
    /// </summary>
    public void BindGlyphFields(ID3D11DeviceContext context, ID3D11ShaderResourceView fields)
    {
        context.PSSetShaderResource(2, fields);
        context.PSSetSampler(1, _linear);
        context.PSSetConstantBuffer(2, _glyphConstants);
    }

    /// <summary>
    /// Lines blend straight-alpha over the scene and keep the current depth state, which after
    /// BindView writes depth.
    /// </summary>
    public void BindLines(ID3D11DeviceContext context)
    {
        context.OMSetBlendState(_over);
    }

    /// <summary>
    /// Fringes blend over the lines and test depth without writing it, so overlapping fringes do
    /// not hide one another.
    /// </summary>
    public void BindLineFringes(ID3D11DeviceContext context)
    {
        context.OMSetBlendState(_over);
        context.OMSetDepthStencilState(_depthTestOnly);
    }

    /// <summary>
    /// Sets the weighted blended accumulation blend state and test-only depth, so transparent
    /// fragments are all summed and none occludes another.
    /// </summary>
    public void BindTransparency(ID3D11DeviceContext context)
    {
        context.OMSetBlendState(_accumulate);
        context.OMSetDepthStencilState(_depthTestOnly);
    }

    /// <summary>
    /// Resolves the accumulation and revealage targets with one full-screen triangle blended over
    /// the opaque image.
    /// </summary>
    public void Composite(ID3D11DeviceContext context, ID3D11ShaderResourceView accumulation,
        ID3D11ShaderResourceView revealage, bool multisampled)
    {
        context.IASetInputLayout(null);
        context.VSSetShader(_fullScreen);
        context.PSSetShader(multisampled ? _compositeMultisample : _compositeSingleSample);
        context.PSSetShaderResource(0, accumulation);
        context.PSSetShaderResource(1, revealage);
        context.OMSetBlendState(_over);
        context.Draw(3, 0);
    }

    /// <summary>
    /// Draws the overlay - the view cube, its axes and the view rectangle - over the scene.
    /// </summary>
    /// <param name="highlight">The face of <paramref name="cube"/> to highlight, if any.</param>
    /// <param name="highlightColor">Its fill colour.</param>
    public void DrawOverlay(ID3D11DeviceContext context, ID3D11RenderTargetView color,
        ID3D11DepthStencilView depth, ViewCube? cube, Vector3? highlight, Vector4 highlightColor,
        bool cubeHasFocus, float axesLength, float cornerAxesLength, ViewRectangle? rectangle,
        CameraState camera, PixelSize size, float dpiScale, Matrix4x4 viewProjection, Point3D sceneOrigin)
    {
        // Build packs the six ranges back to back in the order axes, clear, edges, faces, ground,
        // rectangle; the offsets computed below rely on that order.
        Overlay.Ranges ranges = Overlay.Build(_overlay, cube, cubeHasFocus, axesLength,
            cornerAxesLength, rectangle, camera, size, dpiScale, viewProjection, sceneOrigin);
        int total = ranges.Axes + ranges.Clear + ranges.Edges + ranges.Faces + ranges.Ground + ranges.Rectangle;

        if (total == 0)
        {
            return;
        }

        // Glyphs are needed only when the cube or either axis set is shown; otherwise a null view
        // is bound at slot 0.
        ID3D11ShaderResourceView? glyphs = cube is not null || axesLength > 0 || cornerAxesLength > 0
            ? _overlayLabels.For(context, cube)
            : null;

        context.OMSetRenderTargets(color, depth);
        context.RSSetViewport(0, 0, size.Width, size.Height);
        // The box is measured in bytes: 100 vertices give a right edge of 68 × 100 = 6800, so only
        // the vertices built this frame are uploaded.
        context.UpdateSubresource<Overlay.Vertex>(_overlay.AsSpan(0, total), _overlayVertices,
            0, 0, 0, new Box(0, 0, 0, (int)(OverlayStride * total), 1, 1));

        context.UpdateSubresource(new OverlayConstants
        {
            Highlighted = highlight is { } face ? new Vector4(face, 1) : Vector4.Zero,
            HighlightColor = highlightColor,
            FaceTextColor = OverlayFaceTextColor,
            HighlightOutline = new Vector4(HighlightOutlineWidth * dpiScale, 0, 0, 0)
        }, _overlayConstants);

        context.IASetPrimitiveTopology(PrimitiveTopology.TriangleList);
        context.IASetInputLayout(_overlayLayout);
        context.IASetVertexBuffer(0, _overlayVertices, OverlayStride);
        context.VSSetShader(_overlayVertex);
        context.PSSetShader(_overlayPixel);
        context.PSSetConstantBuffer(0, _overlayConstants);
        context.PSSetShaderResource(0, glyphs);
        context.PSSetSampler(0, _linear);
        context.RSSetState(_rasterizerState);

        context.OMSetBlendState(_over);
        // Axes ignore depth, so they show regardless of the scene.
        DrawRange(context, _noDepth, ranges.Axes, 0);
        DrawRange(context, _depthAlways, ranges.Clear, ranges.Axes);

        int firstEdges = ranges.Axes + ranges.Clear;
        int firstFaces = firstEdges + ranges.Edges;
        int firstGround = firstFaces + ranges.Faces;

        // Edges are drawn twice: first depth only, then colour with an Equal test, so each pixel
        // gets one edge fragment, the nearest, and overlapping edges do not blend twice.
        context.OMSetBlendState(_depthOnly);
        DrawRange(context, _overlayDepth, ranges.Edges, firstEdges);
        context.OMSetBlendState(_over);
        DrawRange(context, _overlayDepthEqual, ranges.Edges, firstEdges);
        DrawRange(context, _overlayDepth, ranges.Faces, firstFaces);
        // Ground tests depth but writes none, and the rectangle goes last with no depth test, on
        // top of everything.
        DrawRange(context, _overlayDepthTestOnly, ranges.Ground, firstGround);
        DrawRange(context, _noDepth, ranges.Rectangle, firstGround + ranges.Ground);
    }

    /// <summary>
    /// Draws the label quads in one instanced draw; the vertex shader reads the scene depth.
    /// </summary>
    public void DrawLabels(ID3D11DeviceContext context, ID3D11Buffer quads, int count,
        ID3D11ShaderResourceView glyphs, ID3D11ShaderResourceView depth, bool multisampled,
        Matrix4x4 inverseProjection, PixelSize size, TextGamma gamma)
    {
        // The label constants are rewritten in full every call, before they are bound to both
        // stages at slot 0.
        context.UpdateSubresource(new LabelConstants
        {
            ViewportSize = new(size.Width, size.Height),
            GrayscaleEnhancedContrast = gamma.GrayscaleEnhancedContrast,
            GammaRatios = gamma.Ratios,
            InverseProjection = inverseProjection
        }, _labelConstants);

        context.RSSetViewport(0, 0, size.Width, size.Height);
        context.IASetPrimitiveTopology(PrimitiveTopology.TriangleStrip);
        context.IASetInputLayout(_labelLayout);
        // 80 bytes per instance, the five 16-byte elements of the label layout.
        context.IASetVertexBuffer(0, quads, 80);
        context.VSSetShader(multisampled ? _labelMultisample : _labelSingleSample);
        context.VSSetConstantBuffer(0, _labelConstants);
        // The scene depth is read by the vertex shader at slot 1 and stays bound after the draw.
        context.VSSetShaderResource(1, depth);
        context.PSSetShader(_labelPixel);
        context.PSSetConstantBuffer(0, _labelConstants);
        context.PSSetShaderResource(0, glyphs);
        context.RSSetState(_rasterizerState);

        // The glyphs are premultiplied coverage.
        context.OMSetBlendState(_overPremultiplied);
        context.OMSetDepthStencilState(_noDepth);
        // Four strip vertices make one quad per instance; the topology is set back to a triangle
        // list because the other draws expect it.
        context.DrawInstanced(4, (uint)count, 0, 0);
        context.IASetPrimitiveTopology(PrimitiveTopology.TriangleList);
    }

    /// <summary>
    /// The resident bytes of the overlay labels.
    /// </summary>
    public long OverlayLabelBytes => _overlayLabels.ByteSize;

    /// <summary>
    /// The bytes the materials' band textures and constant buffers take, and that
    /// <see cref="ReleaseUnused{TState}"/> returns.
    /// </summary>
    public long MaterialBytes { get; private set; }

    /// <summary>
    /// Releases the overlay label resources <paramref name="isUsed"/> no longer accepts.
    /// </summary>
    public void ReleaseUnusedOverlayLabels<TState>(Func<object, TState, bool> isUsed, TState state) =>
        _overlayLabels.ReleaseUnused(isUsed, state);

    /// <summary>
    /// Releases the materials <paramref name="isUsed"/> no longer accepts.
    /// </summary>
    public void ReleaseUnused<TState>(Func<Material, TState, bool> isUsed, TState state)
    {
        foreach ((Material material, MaterialResources resources) in _materials)
        {
            if (!isUsed(material, state))
            {
                _materials.Remove(material);
                resources.Dispose();
                MaterialBytes -= resources.ByteSize;
            }
        }
    }

    public void Dispose()
    {
        // Material and overlay-label resources are released first, since they are not recorded in
        // _resources.
        foreach (MaterialResources resources in _materials.Values)
        {
            resources.Dispose();
        }

        _materials.Clear();
        _overlayLabels.Dispose();

        // Reverse order releases objects before anything created earlier, such as a shader created
        // before a layout built from the same bytecode.
        for (int i = _resources.Count - 1; i >= 0; i--)
        {
            _resources[i].Dispose();
        }

        _resources.Clear();
    }

    /// <summary>
    /// Skips empty ranges so their depth state is not bound and no zero-count draw is issued.
    /// </summary>
    static void DrawRange(ID3D11DeviceContext context, ID3D11DepthStencilState depth, int count, int first)
    {
        if (count > 0)
        {
            context.OMSetDepthStencilState(depth);
            context.Draw((uint)count, (uint)first);
        }
    }

    /// <summary>
    /// Shaders are embedded resources named "Shaders." plus the file name; a missing one throws
    /// rather than returning empty bytecode.
    /// </summary>
    static byte[] LoadShader(string name)
    {
        using Stream stream = typeof(Pipelines).Assembly.GetManifestResourceStream("Shaders." + name)
            ?? throw new InvalidOperationException("Shader resource '" + name + "' is missing.");
        byte[] code = new byte[stream.Length];
        // Reads the whole stream, so the array holds exactly the compiled shader.
        stream.ReadExactly(code);
        return code;
    }

    /// <summary>
    /// Weighted blended order independent transparency: the accumulation target sums the
    /// fragments' colours, the revealage target keeps the product of what is left of the
    /// background.
    /// </summary>
    static BlendDescription Accumulating()
    {
        // Independent blending gives the two targets different equations.
        BlendDescription description = new() { IndependentBlendEnable = true };
        // Target 0 adds colour and alpha without weighting, so the result does not depend on draw
        // order.
        description.RenderTarget[0] = new RenderTargetBlendDescription
        {
            BlendEnable = true,
            SourceBlend = Blend.One,
            DestinationBlend = Blend.One,
            BlendOperation = BlendOperation.Add,
            SourceBlendAlpha = Blend.One,
            DestinationBlendAlpha = Blend.One,
            BlendOperationAlpha = BlendOperation.Add,
            RenderTargetWriteMask = ColorWriteEnable.All
        };
        // Target 1 multiplies the destination by one minus the source: from 1, fragments writing
        // 0.3 then 0.5 leave 1 × 0.7 × 0.5 = 0.35.
        description.RenderTarget[1] = new RenderTargetBlendDescription
        {
            BlendEnable = true,
            SourceBlend = Blend.Zero,
            DestinationBlend = Blend.InverseSourceColor,
            BlendOperation = BlendOperation.Add,
            SourceBlendAlpha = Blend.Zero,
            DestinationBlendAlpha = Blend.InverseSourceAlpha,
            BlendOperationAlpha = BlendOperation.Add,
            RenderTargetWriteMask = ColorWriteEnable.All
        };
        return description;
    }

    /// <summary>
    /// Loads both shaders of a pair and records them for disposal.
    /// </summary>
    Pixels PixelPair(string opaque, string transparent) =>
        new(Own(_device.CreatePixelShader(LoadShader(opaque))),
            Own(_device.CreatePixelShader(LoadShader(transparent))));

    (ID3D11VertexShader Vertex, ID3D11InputLayout Layout) VertexStage(byte[] code, IReadOnlyList<StreamLayout> streams)
    {
        ID3D11VertexShader vertex = Own(_device.CreateVertexShader(code));
        // Four fixed elements plus one per custom stream: two streams give six elements, read from
        // slots 2 and 3.
        InputElementDescription[] elements = new InputElementDescription[4 + streams.Count];
        // Slot 0 holds 24 bytes per vertex: position at 0, normal at 12.
        elements[0] = new InputElementDescription("POSITION", 0, Format.R32G32B32_Float, 0, 0,
            InputClassification.PerVertexData, 0);
        elements[1] = new InputElementDescription("NORMAL", 0, Format.R32G32B32_Float, 12, 0,
            InputClassification.PerVertexData, 0);
        elements[2] = SlotElement;
        elements[3] = OpacityElement;

        for (int i = 0; i < streams.Count; i++)
        {
            // Each custom stream has its own buffer slot from StreamSlot upwards, so every stream
            // element starts at offset 0.
            elements[4 + i] = new InputElementDescription(streams[i].Semantic, 0, StreamFormats.Dxgi(streams[i].Format), 0,
                StreamSlot + (uint)i, InputClassification.PerVertexData, 0);
        }

        return (vertex, Own(_device.CreateInputLayout(elements, code)));
    }

    /// <summary>
    /// Returns the cached resources of a material, creating them on first use; the cache is keyed
    /// by material equality.
    /// </summary>
    MaterialResources ResourcesOf(ID3D11DeviceContext context, Material material)
    {
        if (_materials.TryGetValue(material, out MaterialResources resources))
        {
            return resources;
        }

        ID3D11Texture1D? bands = null;
        ID3D11ShaderResourceView? bandsView = null;

        if (material.Bands.Count > 0)
        {
            // One RGBA float texel per band, with a single mip level and a single array slice.
            bands = _device.CreateTexture1D(new Texture1DDescription(Format.R32G32B32A32_Float,
                (uint)material.Bands.Count, 1, 1, BindFlags.ShaderResource));
            context.UpdateSubresource<Vector4>(material.Bands.ToArray(), bands);
            bandsView = _device.CreateShaderResourceView(bands);
        }

        ID3D11Buffer? constants = null;
        int constantBytes = 0;

        if (!material.Constants.IsEmpty)
        {
            // Constant buffers must be a multiple of 16 bytes: 20 bytes round up to 32, 16 stays
            // 16; the added bytes are zero.
            byte[] padded = new byte[(material.Constants.Length + 15) & -16];
            material.Constants.CopyTo(padded);
            constants = _device.CreateBuffer<byte>(padded, new BufferDescription(
                (uint)padded.Length, BindFlags.ConstantBuffer, ResourceUsage.Immutable));
            constantBytes = padded.Length;
        }

        // Size counts 16 bytes per band plus the padded constants: 3 bands and 20 constant bytes
        // make 48 + 32 = 80.
        resources = new MaterialResources(bands, bandsView, constants,
            Unsafe.SizeOf<Vector4>() * (long)material.Bands.Count + constantBytes);
        _materials.Add(material, resources);
        MaterialBytes += resources.ByteSize;
        return resources;
    }

    /// <summary>
    /// Records a created object so Dispose releases it, and returns it so creation and recording
    /// fit in one expression.
    /// </summary>
    T Own<T>(T resource) where T : IDisposable
    {
        _resources.Add(resource);
        return resource;
    }

    /// <summary>
    /// A shader pair and its input layout: everything a state change between draws rebinds.
    /// </summary>
    sealed record Program(ID3D11VertexShader Vertex, ID3D11InputLayout Layout, Pixels Pixel);

    /// <summary>
    /// The pixel shader of the opaque pass and the one of the transparency pass.
    /// </summary>
    sealed record Pixels(ID3D11PixelShader Opaque, ID3D11PixelShader Transparent)
    {
        /// <summary>
        /// The fringe pixel shader. Only line and text programs carry one; everything else
        /// leaves it absent.
        /// </summary>
        public ID3D11PixelShader? Fringe { get; init; }

        /// <summary>
        /// The hit-test pixel shader; the vertex shader and input layout are the same the
        /// other passes use.
        /// </summary>
        public ID3D11PixelShader? Pick { get; init; }
    }

    /// <summary>
    /// A material's GPU-side resources, created once per material.
    /// </summary>
    readonly record struct MaterialResources(
        ID3D11Texture1D? Bands, ID3D11ShaderResourceView? BandsView, ID3D11Buffer? Constants, long ByteSize)
        : IDisposable
    {
        /// <summary>
        /// The view is released before its texture; every member may be null.
        /// </summary>
        public void Dispose()
        {
            BandsView?.Dispose();
            Bands?.Dispose();
            Constants?.Dispose();
        }
    }

    /// <summary>
    /// The view's clip planes, six at most.
    /// </summary>
    [InlineArray(6)]
    public struct ClipPlaneConstants
    {
        /// <summary>
        /// The single field is repeated six times by the inline array, 6 × 16 = 96 bytes.
        /// </summary>
        Vector4 _plane;
    }

    /// <summary>
    /// A view's constants, laid out as the shaders read them.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 320)]
    public struct ViewConstants
    {
        /// <summary>
        /// Offsets follow the shader packing rule that a vector never straddles a 16-byte boundary.
        /// </summary>
        [FieldOffset(0)] public Matrix4x4 ViewProjection;

        /// <summary>
        /// xyz is the camera position.
        /// </summary>
        [FieldOffset(64)] public Vector4 Eye;

        /// <summary>
        /// The 8-byte viewport size fills its own 16-byte register, so the next field starts at 96.
        /// </summary>
        [FieldOffset(80)] public Vector2 ViewportSize;
        [FieldOffset(96)] public Matrix4x4 InverseProjection;

        [FieldOffset(160)] public Vector4 SceneDepth;

        /// <summary>
        /// Up to six clip planes; the first <see cref="ClipPlaneCount"/> are in use.
        /// </summary>
        [FieldOffset(176)] public ClipPlaneConstants ClipPlanes;
        /// <summary>
        /// The planes take bytes 176 to 272; the count and the fringe share the next register at
        /// 272 and 276.
        /// </summary>
        [FieldOffset(272)] public uint ClipPlaneCount;

        /// <summary>
        /// The line fringe width, in pixels.
        /// </summary>
        [FieldOffset(276)] public float LineFringe;
        /// <summary>
        /// Both colours start on 16-byte boundaries, ending at 320, the declared size.
        /// </summary>
        [FieldOffset(288)] public Vector4 BackgroundTop;
        [FieldOffset(304)] public Vector4 BackgroundBottom;
    }

    /// <summary>
    /// The overlay pass's constants.
    /// </summary>
    struct OverlayConstants
    {
        /// <summary>
        /// Four Vector4 fields laid out in order, 64 bytes in all, as the overlay pixel shader
        /// reads them.
        /// </summary>
        public Vector4 Highlighted;

        /// <summary>
        /// The highlighted face's fill colour.
        /// </summary>
        public Vector4 HighlightColor;
        public Vector4 FaceTextColor;

        /// <summary>
        /// <c>x</c> is the behind-text outline's width.
        /// </summary>
        public Vector4 HighlightOutline;
    }

    /// <summary>
    /// The label pass's constants. Explicit so the matrix sits at byte 32.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    struct LabelConstants
    {
        /// <summary>
        /// The viewport size and the contrast share the first 16-byte register at 0 and 8; the
        /// gamma ratios take the next.
        /// </summary>
        [FieldOffset(0)] public Vector2 ViewportSize;

        [FieldOffset(8)] public float GrayscaleEnhancedContrast;
        [FieldOffset(16)] public Vector4 GammaRatios;

        [FieldOffset(32)] public Matrix4x4 InverseProjection;
    }
}
