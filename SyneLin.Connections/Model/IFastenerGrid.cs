using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A grid of connectors (bolts, anchors or pins) through a set of plates. The connectors lie in
	/// the XY plane of <see cref="LCS"/> and point along its Z axis.
	/// </summary>
	public interface IFastenerGrid : IConnectionPart
	{
		IMatrix44 LCS { get; }

		IList<IConnector> Fasteners { get; }

		/// <summary>The plates the connectors pass through, in order along the connector axis.</summary>
		IList<IConnectorGridPart> ConnectedParts { get; }

		IConnectorProperties FastenerProperties { get; }

		/// <summary>Direction of the connectors (the Z axis of the grid) in global coordinates.</summary>
		Vector3D ConnectorDirection { get; }

		/// <summary>Length of the shank inside the connected plates.</summary>
		double InnerLengthOfShank { get; }
	}

	public interface IBoltGrid : IFastenerGrid
	{
		/// <summary>How the bolts carry shear (bearing or friction).</summary>
		SyneLin.Connections.Data.BoltShearType ApplyInteractionBolt { get; }
	}

	public interface IPinGrid : IFastenerGrid
	{
	}

	/// <summary>A grid of anchors from a base plate into a concrete block.</summary>
	public interface IAnchorGrid : IFastenerGrid
	{
		SyneLin.Connections.Data.AnchorType AnchorTypeData { get; }

		IPlate BasePlate { get; }

		IConcreteBlock ConcreteBlock { get; }

		/// <summary>Index of the concrete block surface the base plate stands on.</summary>
		int ConcreteBlockSurfaceId { get; }

		/// <summary>The layer between base plate and concrete (grout, mortar, stand-off), or null.</summary>
		SyneLin.Connections.Data.BasePlateContact BasePlateContact { get; }

		double AnchorHookLength { get; }

		/// <summary>Size of the washer plate (diameter or side) of washer-plate anchors.</summary>
		double AnchorWasherPlateSize { get; }

		double WasherPlateThickness { get; }

		double HeadedStudHeadDiameter { get; }

		double ReinforcementMandrelDiameter { get; }
	}

	/// <summary>One plate a connector grid passes through.</summary>
	public interface IConnectorGridPart
	{
		IPlate Plate { get; }
	}
}
