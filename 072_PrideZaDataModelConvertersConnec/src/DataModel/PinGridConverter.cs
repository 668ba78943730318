/*
 * Writes a pin grid into a command's LibItemData. It first writes the pin fetched from the
 * fastener provider and two flags, then writes keys that depend on the geometry kind. Radial grids
 * write radii plus either counts or angles. Orthogonal grids write all four layer lists with fixed
 * non-symmetric, center-related settings. Layer, radius and angle lists all pass through one
 * helper that turns repeated values into number groups.
 */
using System;
using System.Linq;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class PinGridConverter
{
	public static void ConvertToLibData(
		PinGrid pinGridData,
		LibItemData libData,
		IDataContractFastenerProvider fastenerProvider)
	{
		ArgumentNullException.ThrowIfNull(pinGridData, nameof(pinGridData));
		ArgumentNullException.ThrowIfNull(libData, nameof(libData));

		PinOpCmdProp pin = fastenerProvider.GetPin(pinGridData.Pin);
		libData.WriteObject(436, pin);
		libData.WriteBool(422, pinGridData.Geometry.ShearPlaneInThread);
		// Written as true for every grid, whatever its geometry.
		libData.WriteBool(424, true);

		switch (pinGridData.Geometry)
		{
			case RadialGeometry radialGeometry:
				libData.WriteEnum(403, CoordinateSystemMethod.Radius);
				libData.WriteEnum(418, PositionRelatedTo.Center);
				libData.WriteObject(415, ConvertToNumberGroups(radialGeometry.Radii));
				// ConvertPolarInputType throws for anything other than Numbers or Angles, so the
				// else branch below only ever sees Angles.
				libData.WriteEnum(414, ConvertPolarInputType(radialGeometry.PolarInput));

				if (radialGeometry.PolarInput == PolarBoltInputType.Numbers)
				{
					// A null Counts still writes the key, with an empty Integers list. A null
					// Angles below likewise writes an empty NumberGroups.
					libData.WriteObject(416, new Integers(radialGeometry.Counts?.Values
						?? []));
				}
				else
				{
					libData.WriteObject(
						417,
						radialGeometry.Angles != null ? ConvertToNumberGroups(radialGeometry.Angles) : new NumberGroups());
				}

				break;

			case OrthogonalGeometry orthogonalGeometry:
				libData.WriteEnum(403, CoordinateSystemMethod.Coordinates);
				// Symmetry is always sent as NonSymmetry here, so each of the four sides is
				// written explicitly under its own key.
				libData.WriteEnum(406, Symmetry.NonSymmetry);
				libData.WriteEnum(411, Symmetry.NonSymmetry);
				libData.WriteEnum(407, PositionRelatedTo.Center);
				libData.WriteEnum(412, PositionRelatedTo.Center);
				libData.WriteObject(404, ConvertToNumberGroups(orthogonalGeometry.TopLayers));
				libData.WriteObject(409, ConvertToNumberGroups(orthogonalGeometry.LeftLayers));
				libData.WriteObject(425, ConvertToNumberGroups(orthogonalGeometry.BottomLayers));
				libData.WriteObject(426, ConvertToNumberGroups(orthogonalGeometry.RightLayers));
				break;

			default:
				// Keys already written above remain in libData when this throws.
				throw new ArgumentOutOfRangeException(nameof(pinGridData));
		}
	}

	/// <summary>
	/// Group order and item order are kept, and each RepeatedValue becomes one ValueCount. For
	/// example, a group [(40, 3)] becomes a one-item list holding ValueCount(40, 3).
	/// </summary>
	private static NumberGroups ConvertToNumberGroups(GridPositions positions)
	{
		var numberGroups = new NumberGroups();
		numberGroups.AddRange(positions.Values.Select(group =>
			group.Select(rv => ValueCount.Create(rv.Value, rv.RepeatCount)).ToList()));
		return numberGroups;
	}

	private static PolarInputType ConvertPolarInputType(PolarBoltInputType polarBoltInputType)
	{
		return polarBoltInputType switch
		{
			PolarBoltInputType.Numbers => PolarInputType.Numbers,
			PolarBoltInputType.Angles => PolarInputType.Angles,
			_ => throw new ArgumentOutOfRangeException(nameof(polarBoltInputType))
		};
	}
}
