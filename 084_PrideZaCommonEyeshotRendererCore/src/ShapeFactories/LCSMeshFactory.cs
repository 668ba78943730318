/*
 * Builds the three coloured arrow meshes of a local coordinate system marker. One arrow shape is
 * sized from the axis length, then rotated a quarter turn to give the Y and Z arrows.
 */
using PrideZa.Common.Presentation3D.Styles;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;

namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

public static class LCSMeshFactory
{
    /// <summary>
    /// Default number of slices around each arrow.
    /// </summary>
    private const int _slices = 8;
    
    public static IEnumerable<Entity> CreateEntities(double axisLength, float lineThickness, int slices = _slices)
    {
        Mesh xArrow = CreateArrow(LcsAxisColors.AxisX, axisLength, lineThickness, null, slices: slices);
        // Quarter turn about the Z direction, used for the Y arrow.
        var yRotationToX = new Rotation(Math.PI / 2, new Vector3D(0, 0, axisLength));
        Mesh yArrow = CreateArrow(LcsAxisColors.AxisY, axisLength, lineThickness,  yRotationToX, slices: slices);
        // Quarter turn about the negative Y direction, used for the Z arrow.
        var zRotationToX = new Rotation(Math.PI / 2, new Vector3D(0, -axisLength, 0));
        Mesh zArrow = CreateArrow(LcsAxisColors.AxisZ, axisLength, lineThickness, zRotationToX, slices: slices);
        
        yield return xArrow;
        yield return yArrow;
        yield return zArrow;
    }

    private static Mesh CreateArrow(System.Drawing.Color color, double height, float lineThickness, Transformation rotation, int slices)
    {
        // Worked example for height 1: 0.3, then 0.7, then 0.01, then 0.1, passed to CreateArrow
        // in the order shown. Math.Abs makes a negative height give the same sizes.
        double cylinderHeight = Math.Abs(height) * 0.30;
        double cylinderRadius = Math.Abs(height) - cylinderHeight;
        double coneRadius = cylinderRadius / 70;
        double coneHeight = coneRadius * 10;
        
        var mesh = Mesh.CreateArrow(coneRadius, cylinderRadius, coneHeight, cylinderHeight, slices);

        // The X arrow gets a null rotation and keeps its built orientation.
        if (rotation != null)
        {
            mesh.TransformBy(rotation);
        }

        // byEntity makes the mesh use its own colour and line weight instead of its layer's.
        mesh.ColorMethod = colorMethodType.byEntity;
        mesh.Color = color;
        mesh.LineWeight = lineThickness; 
        mesh.LineWeightMethod = colorMethodType.byEntity;
        mesh.LightWeight = true;
        return mesh;
    }
}
