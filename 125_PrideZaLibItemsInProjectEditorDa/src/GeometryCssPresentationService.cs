using CI.GiCL2D;
using CI.Geometry2D;
using CI.SceneDrw2D;
using CI.StructModel.Libraries.CrossSection;
using PrideZa.CssShapes.Models;
using PrideZa.DataModel.Converters.CrossSections;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.LibItemsInProjectEditor.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter;

/// <summary>
/// Draws the editor's picture of a cross-section from its geometry: the editor shape goes to its
/// data-model shape (090), which the structural model's cross-section factory turns into regions
/// (117); the outline and openings of each region are drawn with the scene's default pen.
/// </summary>
public sealed class GeometryCssPresentationService : ICssPresentationService
{
    /// <summary>The picture shows geometry only, so the welds (read at positions 1 to 4) get no material.</summary>
    private static readonly IReadOnlyList<MaterialWelding> NoWeldMaterials = new MaterialWelding[5];

    private readonly DataModelShapeConverter _shapeConverter = new DataModelShapeConverter();

    public Scene2D GetPicture(ICssModel cssModel)
    {
        var scene = new Scene2D();
        ICrossSection section;
        try
        {
            var crossSection = new SingleComponentCrossSection
            {
                Shape = _shapeConverter.ToDataModelShape(cssModel.ShapeObj, NoWeldMaterials),
                Material = null!,
            };
            section = DataModelToSmCssConverter.Convert(crossSection, null, _ => null);
        }
        catch (NotSupportedException)
        {
            // A shape with no single-component geometry (a general cross-section) has no picture here.
            return scene;
        }

        foreach (ICssComponent component in section.Components.Items)
        {
            if (component.Geometry?.Outline == null)
            {
                continue;
            }

            scene.Add(new OutlineItem(component.Geometry.Outline));
            foreach (IPolyLine2D opening in component.Geometry.Openings)
            {
                scene.Add(new OutlineItem(opening));
            }
        }

        return scene;
    }

    /// <summary>A closed outline of a region, its arcs split into chords.</summary>
    private sealed class OutlineItem : ItemBase
    {
        private readonly Point[] _points;
        private readonly Rect _bounds;

        public OutlineItem(IPolyLine2D polyline)
        {
            _points = OutlineBuilder.Discretize(polyline).ToArray();
            _bounds = polyline.Bounds;
        }

        public override Rect2D Boundary => (Rect2D)_bounds;

        public override bool Draw(ISceneDC context)
        {
            ISceneItemDC dc = context.OpenSceneItemDC(this);
            if (dc == null)
            {
                return false;
            }

            var pen = context.FindDefaultPen();
            dc.DrawPolyLine(_points, pen);
            context.CloseSceneItemDC(dc);
            return true;
        }

        public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            => context.FindDefaultPen().IsDependToOutput(flags);
    }
}
