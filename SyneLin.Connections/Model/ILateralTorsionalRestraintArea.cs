using CI.Geometry3D;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	/// <summary>A restraint of a member plate against lateral or torsional displacement, along a line or over a plate.</summary>
	public interface ILateralTorsionalRestraintArea : IConnectionPart
	{
		RestraintType RestraintType { get; }

		/// <summary>The restrained line, or null when a plate is restrained.</summary>
		IPolyLine3D SupportedLine { get; }

		/// <summary>The restrained plate, or null when a line is restrained.</summary>
		IPlate SupportedPlate { get; }

		/// <summary>Spacing of discrete restraints.</summary>
		double DiscreteSpacing { get; }

		/// <summary>The lateral restraint (supports in Y and Z), or null.</summary>
		IRestraintSupport LateralRestraint { get; }

		/// <summary>The torsional restraint (support about X), or null.</summary>
		IRestraintSupport TorsionalRestraint { get; }
	}

	/// <summary>How a restraint holds each direction.</summary>
	public interface IRestraintSupport
	{
		CI.StructModel.Structure.SupportTypeInDirrection SupportTypeY { get; }

		CI.StructModel.Structure.SupportTypeInDirrection SupportTypeZ { get; }

		CI.StructModel.Structure.SupportTypeInDirrection SupportTypeRX { get; }
	}
}
