using CI.DataModel;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A bolt assembly: the bolt of a grade with its head, nut and washers. Dimensions in metres,
	/// areas in square metres.
	/// </summary>
	public interface IBoltAssembly : IModelItem
	{
		/// <summary>Nominal diameter.</summary>
		double Diameter { get; set; }

		/// <summary>The bolt grade.</summary>
		IMatBoltGrade BoltGrade { get; set; }

		/// <summary>Diameter of the hole.</summary>
		double Borehole { get; set; }

		/// <summary>Diameter across the corners of the head.</summary>
		double DiagonalHeadDiameter { get; set; }

		/// <summary>Area of the shank.</summary>
		double GrossArea { get; set; }

		/// <summary>Diameter of the head (across the flats).</summary>
		double HeadDiameter { get; set; }

		/// <summary>Height of the head.</summary>
		double HeadHeight { get; set; }

		/// <summary>Thickness of the nut.</summary>
		double NutThickness { get; set; }

		/// <summary>Tensile stress area of the thread.</summary>
		double TensileStressArea { get; set; }

		/// <summary>Whether a washer lies under the head.</summary>
		bool WasherAtHead { get; set; }

		/// <summary>Whether a washer lies under the nut.</summary>
		bool WasherAtNut { get; set; }

		/// <summary>Thickness of a washer.</summary>
		double WasherThickness { get; set; }
	}

	/// <summary>
	/// A bolt assembly.
	/// </summary>
	public class BoltAssemblyItem : ModelItem, IBoltAssembly
	{
		/// <inheritdoc/>
		public double Diameter { get; set; }

		/// <inheritdoc/>
		public IMatBoltGrade BoltGrade { get; set; }

		/// <inheritdoc/>
		public double Borehole { get; set; }

		/// <inheritdoc/>
		public double DiagonalHeadDiameter { get; set; }

		/// <inheritdoc/>
		public double GrossArea { get; set; }

		/// <inheritdoc/>
		public double HeadDiameter { get; set; }

		/// <inheritdoc/>
		public double HeadHeight { get; set; }

		/// <inheritdoc/>
		public double NutThickness { get; set; }

		/// <inheritdoc/>
		public double TensileStressArea { get; set; }

		/// <inheritdoc/>
		public bool WasherAtHead { get; set; }

		/// <inheritdoc/>
		public bool WasherAtNut { get; set; }

		/// <inheritdoc/>
		public double WasherThickness { get; set; }
	}

	/// <summary>
	/// A pin: a round bar through holes of the connected plates, with optional caps.
	/// </summary>
	public interface IPin : IModelItem
	{
		/// <summary>Diameter of the pin.</summary>
		double Diameter { get; set; }

		/// <summary>Diameter of the holes.</summary>
		double HoleDiameter { get; set; }

		/// <summary>Whether the pin has caps.</summary>
		bool HasPinCap { get; set; }

		/// <summary>Diameter of a cap.</summary>
		double PinCapDiameter { get; set; }

		/// <summary>Thickness of a cap.</summary>
		double PinCapThickness { get; set; }

		/// <summary>Length by which the pin passes beyond the outer plates.</summary>
		double PinOverlap { get; set; }

		/// <summary>The material of the pin.</summary>
		IMaterial PinMaterial { get; set; }
	}

	/// <summary>
	/// A pin.
	/// </summary>
	public class PinItem : ModelItem, IPin
	{
		/// <inheritdoc/>
		public double Diameter { get; set; }

		/// <inheritdoc/>
		public double HoleDiameter { get; set; }

		/// <inheritdoc/>
		public bool HasPinCap { get; set; }

		/// <inheritdoc/>
		public double PinCapDiameter { get; set; }

		/// <inheritdoc/>
		public double PinCapThickness { get; set; }

		/// <inheritdoc/>
		public double PinOverlap { get; set; }

		/// <inheritdoc/>
		public IMaterial PinMaterial { get; set; }
	}
}
