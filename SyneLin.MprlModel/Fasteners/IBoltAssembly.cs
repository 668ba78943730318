using System;

namespace SyneLin.MprlModel.Fasteners
{
	/// <summary>
	/// A library bolt assembly as its table row holds it: the washers and the reference to its bolt
	/// grade (table and element id in the material library).
	/// </summary>
	public interface IBoltAssembly : IMprlElement
	{
		bool WasherAtHeat { get; }

		bool WasherAtNut { get; }

		Guid BoltGradeTableID { get; }

		Guid BoltGradeID { get; }
	}

	/// <summary>
	/// The geometry of a library bolt assembly.
	/// </summary>
	public interface IBoltAssembly2 : IMprlElement
	{
		double Diameter { get; }
		double BoreHole { get; }
		double HeadDiameter { get; }
		double DiagonalHeadDiameter { get; }
		double HeadHeight { get; }
		double GrossCssArea { get; }
		double TensileStressArea { get; }
		double NutThickness { get; }
		double WasherThickness { get; }
	}

	/// <summary>
	/// The geometry of a library pin.
	/// </summary>
	public interface IPin : IMprlElement
	{
		double Diameter { get; }
		double HoleDiameter { get; }
		bool HasPinCap { get; }
		double PinCapDiameter { get; }
		double PinCapThickness { get; }
		double PinOverlap { get; }
	}
}
