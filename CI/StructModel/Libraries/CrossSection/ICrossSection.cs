using System;
using System.Collections.Generic;
using CI.DataModel;

namespace CI.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// A cross-section of the structural model. Its components (regions of one material each) are
	/// held in the Windows build, where the 2D geometry exists.
	/// </summary>
	public partial interface ICrossSection : IModelItem
	{
		/// <summary>The kind of the cross-section.</summary>
		CrossSectionType CrossSectionType { get; set; }

		/// <summary>How the cross-section is made.</summary>
		FabricationType Fabrication { get; set; }

		/// <summary>Rotation of the cross-section about the member axis [rad].</summary>
		double CrossSectionRotation { get; set; }

		/// <summary>Name of the profile in the material and profile library; empty for a section not taken from it.</summary>
		string MPRLName { get; set; }

		/// <summary>Id of the library table the profile comes from.</summary>
		Guid MprlTableID { get; set; }
	}

	/// <summary>
	/// A cross-section of the structural model.
	/// </summary>
	public partial class CrossSection : ModelItem, ICrossSection
	{
		/// <inheritdoc/>
		public CrossSectionType CrossSectionType { get; set; }

		/// <inheritdoc/>
		public FabricationType Fabrication { get; set; }

		/// <inheritdoc/>
		public double CrossSectionRotation { get; set; }

		/// <inheritdoc/>
		public string MPRLName { get; set; }

		/// <inheritdoc/>
		public Guid MprlTableID { get; set; }

		/// <summary>Depth of the web taken as buckling, for hollow sections whose code needs it [m]; 0 when not given.</summary>
		public double WebBucklingDepth { get; set; }

		/// <summary>The <see cref="CssFactory"/> method that built the section and the arguments it was given, by parameter name; null when the factory did not build it.</summary>
		public CssFactoryCall FactoryCall { get; set; }
	}

	/// <summary>A call of a <see cref="CssFactory"/> method: its name and its arguments by parameter name.</summary>
	public sealed record CssFactoryCall(string Method, IReadOnlyDictionary<string, object> Arguments);

	/// <summary>
	/// Helpers on cross-sections.
	/// </summary>
	public static class CrossSectionExtensions
	{
		/// <summary>
		/// The name the user gave the section: its name when that differs from the library profile's
		/// name, otherwise null (the section is named after its profile).
		/// </summary>
		public static string ExtractUserName(this ICrossSection crossSection)
		{
			if (string.IsNullOrEmpty(crossSection.Name))
			{
				return null;
			}

			return string.Equals(crossSection.Name, crossSection.MPRLName, StringComparison.Ordinal) ? null : crossSection.Name;
		}
	}

	/// <summary>
	/// The kinds of cross-sections.
	/// </summary>
	public enum CrossSectionType
	{
		/// <summary>Any region or set of regions.</summary>
		General,

		/// <summary>Rolled I (H) section.</summary>
		RolledI,

		/// <summary>Rolled T section.</summary>
		RolledT,

		/// <summary>T cut from a rolled I.</summary>
		RolledTI,

		/// <summary>Rolled angle.</summary>
		RolledAngle,

		/// <summary>Rolled channel.</summary>
		RolledChannel,

		/// <summary>Circular hollow section.</summary>
		RoundTube,

		/// <summary>Rectangular hollow section.</summary>
		SquareTube,

		/// <summary>Solid circle.</summary>
		RoundBar,

		/// <summary>Solid rectangle (flat bar, plate, concrete rectangle).</summary>
		Rectangle,

		/// <summary>Two channels.</summary>
		RolledDoubleU,

		/// <summary>Two angles.</summary>
		RolledDoubleL,

		/// <summary>Two I sections.</summary>
		RolledDoubleI,

		/// <summary>Box of two I sections.</summary>
		Box2I,

		/// <summary>Box of two channels.</summary>
		Box2U,

		/// <summary>Box of two angles.</summary>
		Box2L,

		/// <summary>Box of four angles.</summary>
		Box4L,

		/// <summary>Welded I section.</summary>
		WeldedI,

		/// <summary>Welded asymmetric I section.</summary>
		WeldedIAsym,

		/// <summary>Welded T section.</summary>
		WeldedT,

		/// <summary>Welded box with the flanges outside the webs.</summary>
		BoxFlange,

		/// <summary>Welded box with the webs outside the flanges.</summary>
		BoxWeb,

		/// <summary>Welded box with inclined webs.</summary>
		BoxDelta,

		/// <summary>Welded triangular box.</summary>
		BoxTriangle,

		/// <summary>I section stiffened by a triangle of plates.</summary>
		TriangleStiffenedI,

		/// <summary>Cold-formed thin-walled section.</summary>
		ColdFormedSection,

		/// <summary>Concrete (or other massive) parametric shape.</summary>
		ConcreteShape,

		/// <summary>Timber rectangle.</summary>
		TimberRectangle,
	}

	/// <summary>
	/// How a cross-section is made.
	/// </summary>
	public enum FabricationType
	{
		/// <summary>Not given.</summary>
		General,

		/// <summary>Hot rolled.</summary>
		Rolled,

		/// <summary>Welded from plates.</summary>
		Welded,

		/// <summary>Cold formed.</summary>
		ColdFormed,
	}
}
