/*
 * Turns one 2D element's analysis results into scene geometry: coloured isoband triangles, FEM
 * mesh line pairs, a value probe and a value formatter. CreateColorGroups both builds the colour
 * groups and fills the element-value list that CreateValueProbe reads afterwards, so the colour
 * groups must be built first. The isoband limits depend on the result type, the plasticity mode
 * and the active result's magnitude setting.
 */
using AnalysisModel;

using CI.Geometry3D;
using CI.GraphicModel.Strategy.RegionStrategy;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Structure;

using PrideZa.SteelCommon.Presentation3D.ViewModels;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Data;

namespace PrideZa.SteelCommon.Scene3D;

public static class ResultMeshSceneGeometryFactory
{
	public static ResultMeshSceneGeometry? Create(IElement2D element, IAnalysisModel analysisModel, IResultsData resultsData)
	{
		// Filled as a side effect by the isoband triangulation inside CreateColorGroups; each
		// entry holds an element's vertex coordinates and values.
		var elementValues = new List<IsobandElementValues>();
		var colorGroups = CreateColorGroups(element, analysisModel, resultsData, elementValues);
		var meshLines = CreateMeshLines(element, analysisModel, resultsData);
		// An element with neither coloured triangles nor mesh lines gets no scene geometry, and
		// the caller receives null.
		if (colorGroups.Count == 0 && meshLines.Count == 0)
		{
			return null;
		}

		return new ResultMeshSceneGeometry
		{
			Name = element.Name ?? string.Empty,
			ColorGroups = colorGroups,
			MeshLines = meshLines,
			ValueProbe = CreateValueProbe(elementValues),
			FormatValue = CreateValueFormatter(resultsData)
		};
	}

	/// <summary>
	/// Groups the mesh vertices of each element together with their result values.
	/// </summary>
	private static ResultMeshValueProbe CreateValueProbe(IReadOnlyList<IsobandElementValues> elementValues)
	{
		var elements = new List<(IReadOnlyList<PrideZa.Geometry.Point3D> Vertices, IReadOnlyList<double> Values)>(elementValues.Count);
		foreach (IsobandElementValues element in elementValues)
		{
			IReadOnlyList<double> coordinates = element.Coordinates;
			// Coordinates are flat x, y, z triples; integer division drops a trailing partial
			// triple, so 7 values give 2 vertices.
			var vertices = new PrideZa.Geometry.Point3D[coordinates.Count / 3];
			for (int i = 0; i < vertices.Length; i++)
			{
				vertices[i] = new PrideZa.Geometry.Point3D(coordinates[i * 3], coordinates[i * 3 + 1], coordinates[i * 3 + 2]);
			}

			elements.Add((vertices, element.Values));
		}

		return new ResultMeshValueProbe(elements);
	}

	/// <summary>
	/// Formats a value with the unit of the active result; without a unit the value is written with four significant digits.
	/// </summary>
	private static Func<double, string> CreateValueFormatter(IResultsData resultsData)
	{
		IValueConverter? unit = resultsData.ResultsSettings.ActResultsProp?.Unit;
		if (unit == null)
		{
			// Without a unit, 1234.567 becomes "1235" and 0.000123456 becomes "0.0001235".
			return value => value.ToString("G4");
		}

		// The unit name is fetched once, by converting 0.0 with the "signOnly" parameter, and
		// reused by every call of the returned formatter.
		string unitName = unit.Convert(0.0, typeof(double), "signOnly", null) as string ?? string.Empty;
		return value =>
		{
			string number = unit.Convert(value, typeof(double), null, null) as string ?? string.Empty;
			// Trim drops the trailing space when the unit name is empty, so the result is "12.5",
			// not "12.5 ".
			return $"{number} {unitName}".Trim();
		};
	}

	public static IReadOnlyList<ResultMeshColorGroup> CreateColorGroups(IElement2D element, IAnalysisModel analysisModel, IResultsData resultsData, ICollection<IsobandElementValues> elementValues)
	{
		var resultsSettings = resultsData.ResultsSettings;
		bool isMeshDisplayed = resultsSettings.ResultsSettingsGlobal.MeshDeformed;
		double deformationIncrease = resultsSettings.ResultsSettingsGlobal.DeformationIncrease;

		// Only steel materials can be flagged; any other material gives false.
		bool isHighStrengthSteel = element.Material is IMatSteel steel && steel.IsHighStrengthSteel();

		var isobands = new Isobands(20)
		{
			DisplayLabelElement1D = false,
			DisplayLabelElement2D = false,
			DisplayLabelNodes = false,
		};
		// In plastic mode the limits come from check values: checks use the effective-area values,
		// while stress uses values that depend on the high-strength flag and picks strain or
		// stress isobands by magnitude.
		if (resultsSettings.TypeResults == TypeResults.Check && resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.Plastic)
		{
			var checkValues = new List<double>();
			resultsData.GetIsobandsCheckValuesEffArea(checkValues);
			isobands.PrepareCheckIsobandsStrain(checkValues);
		}
		else if (resultsSettings.TypeResults == TypeResults.Stress && resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.Plastic)
		{
			var checkValues = new List<double>();
			resultsData.GetIsobandsCheckValues(checkValues, isHighStrengthSteel);
			if (resultsSettings.ActResultsProp.magnitude == 0)
			{
				isobands.PrepareCheckIsobandsStrain(checkValues);
			}
			else
			{
				isobands.PrepareCheckIsobandsStress(checkValues);
			}
		}
		else
		{
			// For every other combination, SetEmptyIndigo runs before the limits are prepared,
			// while InsertEmptyRed and InsertEmptyIsoband run only after PrepareIsobandLimits has
			// spread the limits between the results' minimum and maximum.
			if (resultsSettings.TypeResults == TypeResults.Stress && resultsSettings.ActResultsProp.magnitude == 0)
			{
				isobands.SetEmptyIndigo();
			}

			if (resultsSettings.TypeResults == TypeResults.StrainMagnitude || resultsSettings.TypeResults == TypeResults.Check || resultsSettings.TypeResults == TypeResults.FatigueXRay)
			{
				isobands.SetEmptyIndigo();
			}

			isobands.PrepareIsobandLimits(20, resultsData.MinValue, resultsData.MaxValue);
			if (resultsSettings.TypeResults == TypeResults.Stress && resultsSettings.ActResultsProp.magnitude == 1)
			{
				isobands.InsertEmptyRed();
			}

			if (resultsSettings.TypeResults == TypeResults.Stress && resultsSettings.ActResultsProp.magnitude == 0)
			{
				var checkValues = new List<double>();
				resultsData.GetIsobandsCheckValues(checkValues, isHighStrengthSteel);
				// The guard keeps the indexing in range; with fewer than two check values no band
				// is inserted.
				if (checkValues.Count > 1)
				{
					isobands.InsertEmptyIsoband(checkValues[0], checkValues[1], 0);
				}
			}
		}

		var regionTriangleGroups = isobands.AddResultsToIsobandsUserAsTriangles(element, analysisModel, resultsData, resultsSettings, isMeshDisplayed, deformationIncrease, elementValues);
		return ConvertTriangleGroups(regionTriangleGroups);
	}

	private static IReadOnlyList<PrideZa.Geometry.Point3D> CreateMeshLines(IElement2D element, IAnalysisModel analysisModel, IResultsData resultsData)
	{
		var resultsSettingsGlobal = resultsData.ResultsSettings.ResultsSettingsGlobal;
		var graphicFemMesh = new GraphicFemMesh();
		// The last argument is the negation of the DrawMesh setting; the deformed flag and
		// DeformationIncrease are the same ones the colour groups use.
		FemMeshHelper.ConvertToGeometry(element.Id, analysisModel, resultsData.NodesDxyz, graphicFemMesh, resultsSettingsGlobal.MeshDeformed,
			resultsSettingsGlobal.DeformationIncrease, !resultsSettingsGlobal.DrawMesh);

		// Each segment adds its start point and then its end point, so the list holds line pairs:
		// 3 segments give 6 points.
		var lines = new List<PrideZa.Geometry.Point3D>(graphicFemMesh.FemMeshSegments.Count * 2);
		foreach (ISegment3D segment in graphicFemMesh.FemMeshSegments)
		{
			lines.Add(new PrideZa.Geometry.Point3D(segment.StartPoint.X, segment.StartPoint.Y, segment.StartPoint.Z));
			lines.Add(new PrideZa.Geometry.Point3D(segment.EndPoint.X, segment.EndPoint.Y, segment.EndPoint.Z));
		}

		return lines;
	}

	private static IReadOnlyList<ResultMeshColorGroup> ConvertTriangleGroups(IReadOnlyList<IsobandTriangleGroup> groups)
	{
		var result = new List<ResultMeshColorGroup>(groups.Count);
		foreach (IsobandTriangleGroup group in groups)
		{
			IReadOnlyList<double> coordinates = group.Coordinates;
			var vertices = new List<PrideZa.Geometry.Point3D>(coordinates.Count / 3);
			// Only complete triples become vertices: 10 coordinates give 3 vertices, and the tenth
			// value is ignored.
			for (int i = 0; i + 2 < coordinates.Count; i += 3)
			{
				vertices.Add(new PrideZa.Geometry.Point3D(coordinates[i], coordinates[i + 1], coordinates[i + 2]));
			}

			// A group with no vertex is dropped rather than added as an empty colour group.
			if (vertices.Count == 0)
			{
				continue;
			}

			result.Add(new ResultMeshColorGroup
			{
				Color = Color.FromArgb(group.Color.A, group.Color.R, group.Color.G, group.Color.B),
				TriangleVertices = vertices
			});
		}

		return result;
	}
}
