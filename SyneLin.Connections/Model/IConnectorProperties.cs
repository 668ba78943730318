using System.Collections.Generic;
using CI.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The bolt assembly (or anchor, pin) of a connector grid: sizes in metres, areas in square
	/// metres, strengths in pascals.
	/// </summary>
	public interface IConnectorProperties
	{
		/// <summary>Name of the bolt assembly, e.g. "M20 8.8".</summary>
		string BoltAssemblyName { get; }

		/// <summary>Name of the bolt grade, e.g. "8.8".</summary>
		string GradeName { get; }

		/// <summary>Nominal diameter d.</summary>
		double Diameter { get; }

		/// <summary>Diameter of the hole d0.</summary>
		double BoreHole { get; }

		/// <summary>Tensile stress area As.</summary>
		double ConnectorTensileArea { get; }

		/// <summary>Gross area of the shank A.</summary>
		double ConnectorGrossArea { get; }

		/// <summary>Diameter of the unthreaded shank.</summary>
		double ShankDiameter { get; }

		/// <summary>Yield strength fyb.</summary>
		double fy { get; }

		/// <summary>Ultimate strength fub.</summary>
		double fu { get; }

		/// <summary>Modulus of elasticity.</summary>
		double E { get; }

		/// <summary>Elongation at fracture (strain, e.g. 0.12).</summary>
		double Elongation { get; }

		/// <summary>The connector's material, when it comes from the material library (anchors, rebars).</summary>
		IMaterial Material { get; }

		/// <summary>Width of the head across flats.</summary>
		double HeadDiameter { get; }

		/// <summary>Width of the head across corners.</summary>
		double DiagonalHeadDiameter { get; }

		double HeadThickness { get; }

		/// <summary>Width of the nut across flats.</summary>
		double NutDiameter { get; }

		double NutThickness { get; }

		double WasherDiameter { get; }

		double WasherThickness { get; }

		/// <summary>A washer lies under the head.</summary>
		bool WasherAtHeat { get; }

		/// <summary>A washer lies under the nut.</summary>
		bool WasherAtNut { get; }

		/// <summary>Pins: the pin has caps.</summary>
		bool HasPinCap { get; }

		double PinCapDiameter { get; }

		double PinCapThickness { get; }

		/// <summary>Pins: length the pin overlaps the outer plates.</summary>
		double PinOverlap { get; }

		/// <summary>
		/// Product values of a general (manufacturer) anchor by name, e.g. the characteristic
		/// resistances; null or empty when none are given (see GeneralAnchor).
		/// </summary>
		IDictionary<string, double> CustomProperties { get; }
	}
}
