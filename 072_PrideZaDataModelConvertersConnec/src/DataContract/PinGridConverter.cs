/*
 * Builds a pin grid from library item data read by numeric key. The pin comes from the fastener
 * provider, and the coordinate system method read at key 403 selects radial geometry for Polar and
 * orthogonal geometry for anything else. Both geometries share the shear-plane-in-thread flag, and
 * their positions go through GridPositionsConverter.
 */
using System;
using System.Collections.Immutable;
using ConModeler.ConnectionPlugIn;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using CI.Common;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class PinGridConverter
{
	public static PinGrid ConvertFromLibData(LibItemData libData, IModelFastenerProvider fastenerProvider)
	{
		ArgumentNullException.ThrowIfNull(libData, "libData");
		// A missing pin property block is replaced by a default one, so the provider always
		// receives an object.
		PinOpCmdProp pinOpCmdProp = libData.ReadObject<PinOpCmdProp>(436) ?? new PinOpCmdProp();
		Pin pin = fastenerProvider.GetPin(pinOpCmdProp);
		bool boolean = libData.ReadBool(422);
		// Counts is filled only for ByCount input and Angles only for ByAngle, and the other one
		// stays null. ConvertPolarInputType throws for any other input type, so such a polar grid
		// fails the whole conversion.
		return new PinGrid
		{
			Pin = pin,
			Geometry = ((libData.ReadEnum<CoordinateSystemMethod>(403, TypeValue.TypeEnum) == CoordinateSystemMethod.Polar) ? new RadialGeometry
			{
				ShearPlaneInThread = boolean,
				PolarInput = ConvertPolarInputType(libData.ReadEnum<PolarInputType>(414, TypeValue.TypeEnum)),
				Radii = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(415)),
				Counts = ((libData.ReadEnum<PolarInputType>(414, TypeValue.TypeEnum) == PolarInputType.ByCount) ? ConvertCounts(libData.ReadObject<Integers>(416)) : null),
				Angles = ((libData.ReadEnum<PolarInputType>(414, TypeValue.TypeEnum) == PolarInputType.ByAngle) ? GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(417)) : null)
			} : new OrthogonalGeometry
			{
				ShearPlaneInThread = boolean,
				TopLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(404)),
				LeftLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(409)),
				BottomLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(425)),
				RightLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(426))
			})
		};
	}

	/// <summary>
	/// Null in gives null out. Otherwise the integers are copied into an immutable list.
	/// </summary>
	private static PolarBoltCounts? ConvertCounts(Integers? integers)
	{
		if (integers == null)
		{
			return null;
		}

		return new PolarBoltCounts
		{
			Values = integers.ToImmutableList()
		};
	}

	private static PolarBoltInputType ConvertPolarInputType(PolarInputType polarInputType)
	{
		return polarInputType switch
		{
			PolarInputType.ByCount => PolarBoltInputType.ByCount,
			PolarInputType.ByAngle => PolarBoltInputType.ByAngle,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("polarInputType"),
		};
	}
}
