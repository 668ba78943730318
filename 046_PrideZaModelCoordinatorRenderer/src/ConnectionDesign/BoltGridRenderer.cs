using System;
using System.Globalization;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;
using Numerics = System.Numerics;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>Draws a <see cref="BoltGridViewModel3D"/> — every bolt of the grid stands at its grid position on its sheet's local z = 0.</summary>
/// <remarks>Each bolt occupies six consecutive ids, <c>PartsPerBolt</c> * boltIndex + part:<code>
///  0 head (hexagon)   2 shank            4 nut                 
///  1 washer at head   3 washer at nut    5 marking on the head</code></remarks>
public sealed class BoltGridRenderer(AdapterContext context, ChangeList changes, BoltGridViewModel3D viewModel) :
    DescribedRendererBase<BoltGridViewModel3D>(context, changes, viewModel)
{
    /// <summary>
    /// Ids are PartsPerBolt * boltIndex + part, so changing this count renumbers every bolt after
    /// the first.
    /// </summary>
    private const int PartsPerBolt = 6;

    /// <summary>The scale of the smallest size the marking keeps on screen, in pixels.</summary>
    private const float MinimumLetterPixels = 8;

    /// <summary>The height of the letters against the head's across-the-flats, as a fraction of one.</summary>
    private const double LetterHeightPerAcrossFlats = 0.3;

    /// <summary>How much of the flats, across the axis the text is written along, the mark may use up, as a fraction of one.</summary>
    private const double TextSpanPerAcrossFlats = 0.9;

    /// <summary>How far from the head's top the mark stands off, as a fraction of the head's height.</summary>
    /// <remarks>Only the small over-hang keeping the letters off the flat they are pressed into.</remarks>
    private const double LiftPerHeadHeight = 0.01;

    /// <summary>The share of the bolt's colour the mark keeps, so it reads darker on the head.</summary>
    private const float InkShade = 0.55f;

    private static readonly TextFormat MarkingFormat = new("Segoe UI", 20) { Weight = TextWeight.Bold };

    /// <summary>A quarter turn about the <c>Z</c> axis, applied to every part of the bolt.</summary>
    private static readonly CoordinateSystem QuarterTurned = new()
    {
        Origin = new(0, 0, 0),
        AxisX = new(0, 1, 0),
        AxisY = new(-1, 0, 0),
        AxisZ = new(0, 0, 1),
    };

    /// <summary>The text mark currently cached, rebuilt only once its text changes.</summary>
    private MarkingMesh? _marking;

    protected override void Describe(Description description)
    {
        description.Reads(ViewModel.Root);
        var scene = (ConnectionDesignPartViewModel3DBase)ViewModel;
        var sceneSettings = description.Reads(scene.Scene.LabelSettings);
        var palette = description.Reads(Context.Presentation.PaletteSettings);

        // A grid without a diameter has nothing to show.
        double d = ViewModel.Diameter;

        if (d <= 0)
        {
            return;
        }

        double halfLength = ViewModel.Length / 2;      // the grip reaches this far to either side of z = 0
        double headDiameter = ViewModel.HeadDiameter;  // across the corners
        double headHeight = ViewModel.HeadHeight;
        double nutThickness = ViewModel.NutThickness;
        double washerThickness = ViewModel.WasherThickness;
        // Without its own diameter the washer takes 2 d, so d = 0.02 gives 0.04.
        double washerDiameter = ViewModel.WasherDiameter > 0 ? ViewModel.WasherDiameter : d * 2.0;
        // With L = 0.03 and d = 0.02 the shank runs from -0.015 to 0.023, which is 0.008 past the
        // nut's top at 0.015.
        double shankHeight = ViewModel.Length + d * 0.4; // the grip and a little past the nut

        // Six sides make the head a hexagon whose radius is half the across-the-corners. The nut
        // reuses the same size.
        var head = new Cylinders.Inputs(headDiameter / 2, headHeight, 6);
        var washer = new Cylinders.Inputs(washerDiameter / 2, washerThickness, 24);
        var shank = new Cylinders.Inputs(d / 2, shankHeight, 24);
        var nut = new Cylinders.Inputs(headDiameter / 2, nutThickness, 6);

        var colour = ColorVectors.Of(FastenerColors.Of(ViewModel, palette));
        bool visible = sceneSettings.ConnectionDesignVisible;
        var positions = ViewModel.Positions.ToArray();
        var marking = headDiameter > 0 && headHeight > 0 ? MarkingOf(d) : null;
        // The label frame is worked out once and only moved for each bolt.
        var label = marking == null ? null : Marking(marking, headDiameter, headHeight, halfLength);

        // The mark keeps a minimum size on screen, so it stays readable as the camera pulls back.
        var fastener = marking == null || label == null
            ? SizeOnScreen.Default
            : new(MinimumPixels(marking, label), 0);

        // The mark is a darker shade of the bolt's colour.
        var paint = new Numerics.Vector4(colour.X * InkShade, colour.Y * InkShade, colour.Z * InkShade, colour.W);
        for (int i = 0; i < positions.Length; i++)
        {
            int at = PartsPerBolt * i;
            var position = positions[i];

            if (headDiameter > 0 && headHeight > 0)
            {
                // The head lies below the grip, from -halfLength - headHeight to -halfLength.
                Part(description, at, position, -halfLength - headHeight, head, colour, visible);
            }

            if (ViewModel.WasherAtHead && washerThickness > 0)
            {
                Part(description, at + 1, position, -halfLength, washer, colour, visible);
            }

            if (shankHeight > 0)
            {
                Part(description, at + 2, position, -halfLength, shank, colour, visible);
            }

            // The nut is threaded onto the protruding end and the washer sits under it.
            if (ViewModel.WasherAtNut && washerThickness > 0 && nutThickness > 0)
            {
                // The nut's top is at +halfLength and the washer sits right under it.
                Part(description, at + 3, position, halfLength - nutThickness - washerThickness, washer, colour, visible);
            }

            if (headDiameter > 0 && nutThickness > 0)
            {
                Part(description, at + 4, position, halfLength - nutThickness, nut, colour, visible);
            }

            if (marking != null && label != null)
            {
                // The mark is laid out once and moved onto each bolt's position, keeping its height above the head.
                var at2 = new Geometry.Point3D(position.X, position.Y, position.Z + label.Origin.Z);

                // The mesh is already built, so the builder passes it through unchanged. The key
                // comes from the text, so every bolt with the same marking shares one mesh.
                description.Part(at + 5, marking.Key, marking.Data, static data => data,
                                 label with { Origin = at2 }, paint, SceneCategories.Physical, Material.RaisedText, fastener,
                                 pickable: true, visible);
            }
        }
    }

    /// <summary>Gets the diameter marking as a <see cref="MarkingMesh"/>, rebuilt only when its text changes.</summary>
    private MarkingMesh? MarkingOf(double diameter)
    {
        // The diameter is written times 1000 with at most one decimal: 0.02 gives "⌀20" and 0.0165
        // gives "⌀16.5".
        string text = ("⌀" + (diameter * 1000).ToString("0.#", CultureInfo.InvariantCulture));
        // If the build returned null, the cache stays null and the next call tries again.
        if (_marking?.Text != text)
        {
            _marking = Context.Engine.BuildTextMesh(Context.SharedText(text, MarkingFormat), height: 1,
                                                    anchor: TextAnchor.Bottom)
                is { } data
                    ? new MarkingMesh(text, data)
                    : null;
        }

        return _marking;
    }

    /// <summary>Describes where the text mark stands on the head and how large it is.</summary>
    /// <remarks>The letters are sized to the head's across-the-flats, <code>√3 / 2</code> of its diameter, so that the whole text
    /// fits within the flats.</remarks>
    private CoordinateSystem Marking(MarkingMesh marking, double headDiameter, double headHeight, double halfLength)
    {
        static Geometry.Vector3D OnFace(Geometry.Vector3D vector) => new(vector.DirectionX, vector.DirectionY, 0);

        // Across the flats is cos 30° times across the corners, so D = 0.03 gives about 0.026.
        double acrossFlats = headDiameter * Math.Cos(Math.PI / 6);
        // The letters get 0.3 of the across-the-flats, shrunk if the text is long. Span is the
        // mesh diagonal at unit letter size, so AF = 0.026 and Span = 4 give min(0.0078, 0.00585)
        // = 0.00585.
        double height = Math.Min(LetterHeightPerAcrossFlats * acrossFlats, TextSpanPerAcrossFlats * acrossFlats / marking.Span);

        // The letters stand upright against the starting camera's up direction, laid onto the head's face; where that direction
        // runs nearly along the bolt, the camera's forward direction is used instead.
        var camera = ViewModelScene.Start;
        var across = OnFace(ViewModel.LCS.ToLocal(new Geometry.Vector3D(camera.Up.X, camera.Up.Y, camera.Up.Z)));

        // A projection shorter than 0.1 means the camera's up runs almost along the bolt, which
        // leaves no usable direction on the face.
        if (across.Magnitude < 0.1)
        {
            across = OnFace(ViewModel.LCS.ToLocal(new Geometry.Vector3D(camera.Forward.X, camera.Forward.Y, camera.Forward.Z)));
        }

        var acrossAxis = across.Normalize;
        // The mark faces away from the bolt, since the head lies on the negative z side.
        var normal = new Geometry.Vector3D(0, 0, -1);
        // The writing runs at right angles to the up direction, within the face.
        var text = new Geometry.Vector3D(-acrossAxis.DirectionY, acrossAxis.DirectionX, 0);

        return new()
        {
            Origin = new(0, 0, -halfLength - headHeight * (1 + LiftPerHeadHeight)),
            AxisX = text * height,
            AxisY = acrossAxis * height,
            AxisZ = normal * height
        };
    }

    /// <summary>Gets the smallest size of the marking on the screen, scaled by <see cref="MinimumLetterPixels"/>.</summary>
    private float MinimumPixels(MarkingMesh marking, CoordinateSystem frame)
    {
        var lcs = ViewModel.LCS;
        var axes = Geometry.Matrix44.FromAxes(new Geometry.Point3D(0, 0, 0), lcs.ToGlobal(frame.AxisX), lcs.ToGlobal(frame.AxisY), lcs.ToGlobal(frame.AxisZ));

        // The pixel floor grows with the mark's diagonal in the world, measured against the letter
        // height.
        return (float)(MinimumLetterPixels * WorldBounds.Of(marking.Data.Bounds, axes).Size.Magnitude / frame.AxisY.Magnitude);
    }

    /// <summary>Lays one part out at its grid position, moved along the bolt by <paramref name="along"/>.</summary>
    private void Part(Description description, int id, Geometry.Point3D at, double along, Cylinders.Inputs cylinder,
                      Numerics.Vector4 color, bool wanted) =>
        description.Part(id, Cylinders.Key(cylinder), cylinder, Cylinders.Build,
                         QuarterTurned with { Origin = new(at.X, at.Y, at.Z + along) }, color, SceneCategories.Physical, Material.Lit,
                         SizeOnScreen.Default, pickable: true, wanted: wanted);

    /// <summary>The rasterized bolt-diameter marking.</summary>
    private sealed class MarkingMesh
    {
        public MarkingMesh(string text, MeshData data)
        {
            Text = text;
            Data = data;

            var key = new MeshKeyBuilder("bolt-marking");
            // The length goes in first and then every character code, so two different texts never
            // produce the same key.
            key.Add(text.Length);
            foreach (char symbol in text)
            {
                key.Add((int)symbol);
            }

            Key = key.Build();
            Span = data.Bounds.Size.Length();
        }

        /// <summary>The exact text of the marking, with <c>⌀</c> prepended.</summary>
        public string Text { get; }

        /// <summary>The actual mesh of the rasterized text (per vertices, triangles, etc.)</summary>
        public MeshData Data { get; }

        /// <summary>The mesh key built from the text of the marking.</summary>
        public MeshKey Key { get; }

        /// <summary>The length of the diagonal of the mesh's bounds.</summary>
        public double Span { get; }
    }
}
