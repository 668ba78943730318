using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>A connector grid as the checks read it.</summary>
	public interface IOpenConnectorGrid
	{
		int UniqueId { get; }

		IMatrix44 LCS { get; }

		IList<IConnector> Fasteners { get; }

		/// <summary>The plates the connectors pass through, in order along the connector axis.</summary>
		IList<IOpenConnectorGridPart> ConnectedParts { get; }

		IConnectorProperties FastenerProperties { get; }

		/// <summary>The thread lies in the shear plane (the tensile area carries the shear).</summary>
		bool ShearPlaneThread { get; }

		/// <summary>How the bolts carry shear (bearing or friction/interaction).</summary>
		SyneLin.Connections.Data.BoltShearType ApplyInteractionBolt { get; }
	}

	/// <summary>One plate a connector grid passes through, as the checks read it.</summary>
	public interface IOpenConnectorGridPart
	{
		IOpenPlate Plate { get; }
	}

	/// <summary>A grid of pins.</summary>
	public interface IOpenPinGrid : IOpenConnectorGrid
	{
		/// <summary>The pin is meant to be replaceable (EN 1993-1-8, 3.13: serviceability bearing check).</summary>
		bool IsReplaceablePin { get; }
	}

	/// <summary>A grid of anchors from a base plate into a concrete block, as the checks read it.</summary>
	public interface IOpenAnchorGrid : IOpenConnectorGrid
	{
		SyneLin.Connections.Data.AnchorType AnchorTypeData { get; }

		IOpenPlate BasePlate { get; }

		IConcreteBlock ConcreteBlock { get; }

		/// <summary>The layer between base plate and concrete (grout, mortar, stand-off), or null.</summary>
		SyneLin.Connections.Data.BasePlateContact BasePlateContact { get; }

		/// <summary>How the shear force of the base plate goes into the concrete.</summary>
		SyneLin.Connections.Data.ShearForceTransferMethod ShearForceTransfer { get; }

		/// <summary>The shear lug (shear iron) under the base plate, or null.</summary>
		IShearIron ShearIron { get; }

		double AnchorHookLength { get; }

		/// <summary>Size of the washer plate (diameter or side) of washer-plate anchors.</summary>
		double AnchorWasherPlateSize { get; }
	}
}
