/*
 * Builds the scene geometry for a plate with slotted fastener holes cut into it. Create starts
 * from the base plate geometry and returns it unchanged when there is no LCS or no slots.
 * Otherwise it subtracts every existing opening and every slot from the bare outline, one cutter
 * at a time, and returns one geometry per remaining piece with the same name, LCS, thickness and
 * timber flag. GetSlots maps each slotted fastener into plate-local coordinates, and
 * CreateSlotOutline draws the rounded slot.
 */
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Scene3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

internal static class ConnectionPlateSceneGeometryFactory
{
    public static IReadOnlyList<PlateSceneGeometry> Create(IPlate plate, IConnectionModel model)
    {
        var geometry = PlateSceneGeometryFactory.CreatePlate(plate);
        if (geometry == null)
            return Array.Empty<PlateSceneGeometry>();

        var plateLcs = plate.LCS;
        var slots = plateLcs == null ? [] : GetSlots(plate, plateLcs, model).ToList();
        if (slots.Count == 0)
            return [geometry];

        // The pieces start from the outline alone, so the plate's own openings must be subtracted
        // again along with the slots, or they would vanish.
        var openings = geometry.Region.Openings.Concat(slots).ToList();
        var regions = new List<Region2D> { new(geometry.Region.Outline) };
        foreach (var cutter in openings)
        {
            var cutterRegion = new Region2D(cutter);
            // One subtraction can split a piece into several, so the pieces are flattened after
            // each cutter.
            regions = regions.SelectMany(piece => piece.Subtract(cutterRegion)).ToList();
        }

        return regions.Select(piece => new PlateSceneGeometry
        {
            Name = geometry.Name,
            Lcs = geometry.Lcs,
            Region = piece,
            Thickness = geometry.Thickness,
            IsTimber = geometry.IsTimber
        }).ToList();
    }

    /// <summary>
    /// The straight sides run sizeFactorAdd either way from the centre, with half-circle ends of
    /// the bore radius. For example, bore 20 and factor 2 give ±10 plus radius 10, a slot 40 long
    /// and 20 wide; factor 1 gives a plain circle. The angle is in radians.
    /// </summary>
    internal static PolyLine2D CreateSlotOutline(Point2D centre, double boreHole, double sizeFactor, double angle)
    {
        var sizeFactorAdd = (sizeFactor - 1) * boreHole * 0.5;
        var radius = boreHole * 0.5;
        var slotDir = new Vector2D(Math.Cos(angle), Math.Sin(angle));
        var normalDir = new Vector2D(-Math.Sin(angle), Math.Cos(angle));
        Point2D Map(double x, double y) => centre + (x * slotDir) + (y * normalDir);

        // Order is lower edge, far arc through its tip, upper edge back, then near arc returning
        // to the start, which closes the loop.
        return new PolyLine2DBuilder()
            .AddLine(Map(-sizeFactorAdd, -radius), Map(sizeFactorAdd, -radius))
            .AddArc(Map(sizeFactorAdd, -radius), Map(sizeFactorAdd + radius, 0), Map(sizeFactorAdd, radius))
            .AddLine(Map(sizeFactorAdd, radius), Map(-sizeFactorAdd, radius))
            .AddArc(Map(-sizeFactorAdd, radius), Map(-sizeFactorAdd - radius, 0), Map(-sizeFactorAdd, -radius))
            .Build();
    }

    private static IEnumerable<PolyLine2D> GetSlots(IPlate plate, IMatrix44 plateLcs, IConnectionModel model)
    {
        foreach (var grid in model.GetFastenerGridsOnPlate(plate))
        {
            foreach (var connector in grid.Fasteners)
            {
                // Only fasteners with a slotted hole on this plate add a cutter; other holes are
                // skipped here.
                var slot = connector.GetSlottedHoleByPlateId(plate.UniqueId);
                if (!slot.IsSlottedHole())
                    continue;

                // The grid position goes from grid-local to global to plate-local, and its Z is
                // dropped, projecting it onto the plate plane.
                var gcs = grid.LCS.TransformToGCS(new CI.Geometry3D.Point3D(connector.PositionInGrid.X, connector.PositionInGrid.Y, 0));
                var local = plateLcs.TransformToLCS(gcs);
                yield return CreateSlotOutline(new Point2D(local.X, local.Y), connector.Properties.BoreHole, slot.SizeFactor, slot.Angle);
            }
        }
    }
}
