using System;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;
using Numerics = System.Numerics;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>Draws an <see cref="AnchorGridViewModel3D"/> — every anchor of the grid stands at its grid position on its shape's local z = 0.</summary>
/// <remarks>Each anchor occupies ten consecutive ids, <c>PartsPerAnchor</c> * anchorIndex + part:<code>
///  0 head                  4 tail                       
///  1 washer at the head    5 return leg                 
///  2 shank                 6 nut washer                 
///  3 hook bend             7 nut                        
///                          8 jam nut washer             
///                          9 jam nut                    </code></remarks>
public sealed class AnchorGridRenderer(AdapterContext context, ChangeList changes, AnchorGridViewModel3D viewModel) :
    DescribedRendererBase<AnchorGridViewModel3D>(context, changes, viewModel)
{
    /// <summary>
    /// Ids are PartsPerAnchor * anchorIndex + part, so changing this count renumbers the parts of
    /// every anchor after the first.
    /// </summary>
    private const int PartsPerAnchor = 10;

    private const int Head = 0;
    private const int HeadWasher = 1;
    private const int Shank = 2;
    private const int Bend = 3;
    private const int Tail = 4;
    private const int ReturnLeg = 5;
    private const int NutWasher = 6;
    private const int Nut = 7;
    private const int JamWasher = 8;
    private const int JamNut = 9;

    protected override void Describe(Description description)
    {
        description.Reads(ViewModel.Root);
        var scene = (ConnectionDesignPartViewModel3DBase)ViewModel;
        var sceneSettings = description.Reads(scene.Scene.LabelSettings);
        var palette = description.Reads(Context.Presentation.PaletteSettings);

        double d = ViewModel.Diameter;

        if (d <= 0)
        {
            return;
        }

        // With a nut, the rod sticks out a little past it.
        double l = ViewModel.Length;
        double headDiameter = ViewModel.HeadDiameter;
        double nutThickness = ViewModel.NutThickness;
        // The washer falls back to the head diameter, then to 1.5 d, so d = 0.02 with no head
        // gives a 0.03 washer.
        double washerOuter = ViewModel.WasherOuterDiameter > 0 ? ViewModel.WasherOuterDiameter
                                                               : (headDiameter > 0 ? headDiameter : d * 1.5);
        // Only a rod carrying a nut is lengthened, by 0.4 d: with d = 0.02 the rod ends 0.008
        // above the nut's top at l.
        double rodTop = nutThickness > 0 ? d * 0.4 : 0;

        var head = new Cylinders.Inputs(headDiameter / 2, ViewModel.HeadHeight, 12);
        var washer = new Cylinders.Inputs(washerOuter / 2, ViewModel.WasherThickness, 12);
        var rod = new Cylinders.Inputs(d / 2, l + rodTop, 12);
        // Six sides make the nut a hexagon. Without its own diameter it takes the head's.
        var nut = new Cylinders.Inputs((ViewModel.NutDiameter > 0 ? ViewModel.NutDiameter : headDiameter) / 2, nutThickness, 6);
        var hook = new Hook(l, d / 2, ViewModel.BendRadius, ViewModel.HookLength,
                            ViewModel.HookShape == ReinforcementAnchorShape.Uplift);
        // Besides a hook shape and a positive bend radius, the rod must be longer than the bend
        // radius, because the shank runs from l down to one radius above the foot.
        bool hooked = ViewModel.HookShape != null && hook.BendRadius > 0 && l > hook.BendRadius;
        var rotations = ViewModel.HookRotations;
        var colour = ColorVectors.Of(FastenerColors.Of(ViewModel, palette));
        bool visible = sceneSettings.ConnectionDesignVisible;
        var positions = ViewModel.Positions.ToArray();
        for (int i = 0; i < positions.Length; i++)
        {
            int at = PartsPerAnchor * i;
            var position = positions[i];

            if (head.Radius > 0 && head.Height > 0)
            {
                // The head hangs below z = 0, spanning -HeadHeight to 0.
                Cylinders.Upright(description, at + Head, position, -head.Height, head, colour, visible);
            }

            if (ViewModel.WasherAtHead && washer.Height > 0)
            {
                Cylinders.Upright(description, at + HeadWasher, position, 0, washer, colour, visible);
            }

            if (hooked)
            {
                // A missing or too short rotation list leaves the hook at rotation 0.
                HookedRod(description, at, position, rotations != null && i < rotations.Count ? rotations[i] : 0, hook, colour, visible);
            }
            else if (rod.Height > 0)
            {
                Cylinders.Upright(description, at + Shank, position, 0, rod, colour, visible);
            }

            // The nut is threaded onto the protruding end and the washer sits under it.
            if (ViewModel.WasherAtNut && washer.Height > 0 && nut.Height > 0)
            {
                // The nut's top is at l and the washer sits right under it: l = 0.5, nut 0.02 and
                // washer 0.005 put the washer at 0.475 to 0.48.
                Cylinders.Upright(description, at + NutWasher, position, l - nut.Height - washer.Height, washer, colour, visible);
            }

            if (nut.Radius > 0 && nut.Height > 0)
            {
                Cylinders.Upright(description, at + Nut, position, l - nut.Height, nut, colour, visible);

                // A jam nut stands at its own height, with a washer on top of it when the nut has washers.
                if (ViewModel.JamNutZ is { } jamNutZ)
                {
                    if (ViewModel.WasherAtNut && washer.Height > 0)
                    {
                        // This washer sits on top of the jam nut, from jamNutZ + nut height
                        // upward.
                        Cylinders.Upright(description, at + JamWasher, position, jamNutZ + nut.Height, washer, colour, visible);
                    }

                    // The jam nut is drawn only when the main nut is, and it shares the nut's
                    // size.
                    Cylinders.Upright(description, at + JamNut, position, jamNutZ, nut, colour, visible);
                }
            }
        }
    }

    /// <summary>Draws a hooked rod: the shank, the quarter bend at its foot, the tail and, for an uplift hook, the leg returning up.</summary>
    /// <remarks>The hook points along <paramref name="rotation"/>, measured about the vertical.</remarks>
    private static void HookedRod(Description description, int first, Geometry.Point3D at, double rotation, in Hook hook,
                                  Numerics.Vector4 color, bool wanted)
    {
        // The shank ends one bend radius above the foot; the bend is centred one radius further out along the hook …
        var end = new Geometry.Vector3D(System.Math.Cos(rotation), System.Math.Sin(rotation), 0);
        var endCentre = new Geometry.Point3D(at.X, at.Y, at.Z + hook.BendRadius);
        var endFoot = endCentre + end * hook.BendRadius;

        // … and the tail starts below that centre, at the foot.
        var startFoot = new Geometry.Point3D(endFoot.X, endFoot.Y, at.Z);

        Rod(description, first + Shank, new Geometry.Point3D(at.X, at.Y, at.Z + hook.Length), endCentre, hook.RodRadius, color, wanted);

        var bend = new BendInputs(hook.BendRadius, hook.RodRadius);
        // The frame's X points back towards the shank's end and its Y points straight down towards
        // the tail's start, each one radius from the origin.
        var frame = new CoordinateSystem
        {
            Origin = endFoot,
            AxisX = -end,
            AxisY = new(0, 0, -1),
            AxisZ = new(end.DirectionY, -end.DirectionX, 0),
        };
        // Bends with equal radii share one mesh through BendKey.
        description.Part(first + Bend, BendKey(bend), bend, BuildBend, frame, color, SceneCategories.Physical, Material.Lit,
                         SizeOnScreen.Default, true, wanted);

        // With no tail length, neither the tail nor the return leg is drawn.
        if (hook.TailLength > 0)
        {
            var tail = startFoot + end * hook.TailLength;
            Rod(description, first + Tail, startFoot, tail, hook.RodRadius, color, wanted);

            if (hook.ReturnsUp)
            {
                // The return leg rises as far as the rod's full length l.
                Rod(description, first + ReturnLeg, tail, tail + new Geometry.Vector3D(0, 0, hook.Length), hook.RodRadius, color,
                    wanted);
            }
        }
    }

    /// <summary>Lays a cylinder from <paramref name="from"/> to <paramref name="to"/>.</summary>
    private static void Rod(Description description, int id, Geometry.Point3D from, Geometry.Point3D to, double radius,
                            Numerics.Vector4 color, bool wanted)
    {
        var line = to - from;
        var rod = new Cylinders.Inputs(radius, line.Magnitude, 12);

        var axis = line.Normalize;
        // The helper is vertical unless the rod runs within about 26° of vertical (|z| of 0.9 or
        // more). In that case x is used, so crossing it with the axis never gives a near-zero
        // vector.
        var axisY = ((Math.Abs(axis.DirectionZ) < 0.9 ? new Geometry.Vector3D(0, 0, 1) : new Geometry.Vector3D(1, 0, 0)) * axis).Normalize;
        var frame = new CoordinateSystem { Origin = from, AxisX = axisY, AxisY = axis * axisY, AxisZ = axis };
        description.Part(id, Cylinders.Key(rod), rod, Cylinders.Build, frame, color, SceneCategories.Physical, Material.Lit,
                         SizeOnScreen.Default, true, wanted);
    }

    private readonly record struct Hook(double Length, double RodRadius, double BendRadius, double TailLength, bool ReturnsUp);

    private readonly record struct BendInputs(double Radius, double RodRadius);

    private static MeshKey BendKey(in BendInputs bend)
    {
        var key = new MeshKeyBuilder("anchor bend");
        // Radii that agree within 1e-6 give the same key and so share a mesh.
        key.Add(bend.Radius, 1e-6);
        key.Add(bend.RodRadius, 1e-6);
        return key.Build();
    }

    /// <summary>
    /// The π/2 sweep matches the quarter bend between the shank and the tail.
    /// </summary>
    private static MeshData BuildBend(BendInputs bend) =>
        Meshes.ToMeshData(Common.MeshGeometry.Primitives.TorusSegment(bend.Radius, bend.RodRadius, Math.PI / 2,
                                                                     16, 4, 0));
}
