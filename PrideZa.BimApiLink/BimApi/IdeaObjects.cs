/*
 * Mutable implementations of the BIM API interfaces, which importers construct and then fill
 * through setters. Every class here except IdeaCombiItem derives from AbstractIdeaObject and takes
 * an identifier, or an int or string id that the base wraps in one. From that identifier the base
 * derives Id and Token. Objects point at each other through interface-typed properties: a member
 * lists its elements, an element holds its segment and end sections, and a segment holds its
 * nodes. This lets an importer build the graph one object at a time.
 */
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;

namespace PrideZa.BimApiLink.BimApi
{
	public class IdeaNode : AbstractIdeaObject<IIdeaNode>, IIdeaNode
	{
		/// <summary>
		/// The int and string constructors below go through the base, which wraps the id in an
		/// IntIdentifier&lt;IIdeaNode&gt; or a StringIdentifier&lt;IIdeaNode&gt;; each class here
		/// repeats this trio.
		/// </summary>
		public IdeaNode(Identifier<IIdeaNode> identifier) : base(identifier) { }

		public IdeaNode(int id) : base(id) { }

		public IdeaNode(string id) : base(id) { }

		public IdeaVector3D Vector { get; set; }
	}

	public class IdeaMaterialByName : AbstractIdeaObject<IIdeaMaterial>, IIdeaMaterialByName
	{
		public IdeaMaterialByName(Identifier<IIdeaMaterial> identifier) : base(identifier) { }

		public IdeaMaterialByName(int id) : base(id) { }

		public IdeaMaterialByName(string id) : base(id) { }

		public MaterialType MaterialType { get; set; }
	}

	/// <summary>
	/// Holds what both concrete kinds of section share: material, rotation and the principal-axes
	/// flag. A section is made through IdeaCrossSectionByName or IdeaCrossSectionByParameters.
	/// </summary>
	public abstract class IdeaCrossSection : AbstractIdeaObject<IIdeaCrossSection>, IIdeaCrossSection
	{
		protected IdeaCrossSection(Identifier<IIdeaCrossSection> identifier) : base(identifier) { }

		protected IdeaCrossSection(int id) : base(id) { }

		protected IdeaCrossSection(string id) : base(id) { }

		public IIdeaMaterial Material { get; set; }

		public double Rotation { get; set; }

		public bool IsInPrincipal { get; set; }
	}

	public class IdeaCrossSectionByName : IdeaCrossSection, IIdeaCrossSectionByName
	{
		public IdeaCrossSectionByName(Identifier<IIdeaCrossSection> identifier) : base(identifier) { }

		public IdeaCrossSectionByName(int id) : base(id) { }

		public IdeaCrossSectionByName(string id) : base(id) { }
	}

	public class IdeaCrossSectionByParameters : IdeaCrossSection, IIdeaCrossSectionByParameters
	{
		public IdeaCrossSectionByParameters(Identifier<IIdeaCrossSection> identifier) : base(identifier) { }

		public IdeaCrossSectionByParameters(int id) : base(id) { }

		public IdeaCrossSectionByParameters(string id) : base(id) { }

		public CrossSectionType Type { get; set; }

		/// <summary>
		/// Starts as an empty set, so an importer can add parameters without creating one. A
		/// parameter equal to one already present, by Parameter's equality, is not added twice.
		/// </summary>
		public HashSet<Parameter> Parameters { get; set; } = new HashSet<Parameter>();
	}

	public class IdeaLoadGroup : AbstractIdeaObject<IIdeaLoadGroup>, IIdeaLoadGroup
	{
		public IdeaLoadGroup(Identifier<IIdeaLoadGroup> identifier) : base(identifier) { }

		public IdeaLoadGroup(int id) : base(id) { }

		public IdeaLoadGroup(string id) : base(id) { }

		/// <summary>
		/// The partial factors and combination coefficients below are stored exactly as assigned;
		/// nothing here checks their ranges.
		/// </summary>
		public Relation Relation { get; set; }

		public LoadGroupType GroupType { get; set; }

		public double GammaQ { get; set; }

		public double Dzeta { get; set; }

		public double GammaGInf { get; set; }

		public double GammaGSup { get; set; }

		public double Psi0 { get; set; }

		public double Psi1 { get; set; }

		public double Psi2 { get; set; }
	}

	public class IdeaLoadCase : AbstractIdeaObject<IIdeaLoadCase>, IIdeaLoadCase
	{
		public IdeaLoadCase(Identifier<IIdeaLoadCase> identifier) : base(identifier) { }

		public IdeaLoadCase(int id) : base(id) { }

		public IdeaLoadCase(string id) : base(id) { }

		public LoadCaseType LoadType { get; set; }

		public LoadCaseSubType Type { get; set; }

		public VariableType Variable { get; set; }

		public IIdeaLoadGroup LoadGroup { get; set; }

		public string Description { get; set; }
	}

	public class IdeaCombiInput : AbstractIdeaObject<IIdeaCombiInput>, IIdeaCombiInput
	{
		public IdeaCombiInput(Identifier<IIdeaCombiInput> identifier) : base(identifier) { }

		public IdeaCombiInput(int id) : base(id) { }

		public IdeaCombiInput(string id) : base(id) { }

		/// <summary>
		/// Starts empty, so a combination with no items enumerates nothing rather than failing on
		/// null.
		/// </summary>
		public List<IIdeaCombiItem> CombiItems { get; set; } = new List<IIdeaCombiItem>();

		public string Description { get; set; }
	}

	/// <summary>
	/// Has no identifier or token, so it exists only as an entry in a combination's CombiItems,
	/// pairing a load case with its coefficient.
	/// </summary>
	public class IdeaCombiItem : IIdeaCombiItem
	{
		public IIdeaLoadCase LoadCase { get; set; }

		public double Coeff { get; set; }
	}

	/// <summary>
	/// Identified as an IIdeaSegment3D, not as an IIdeaLineSegment3D, so its identifier has the
	/// same type parameter as the segment an element refers to.
	/// </summary>
	public class IdeaLineSegment3D : AbstractIdeaObject<IIdeaSegment3D>, IIdeaLineSegment3D
	{
		public IdeaLineSegment3D(Identifier<IIdeaSegment3D> identifier) : base(identifier) { }

		public IdeaLineSegment3D(int id) : base(id) { }

		public IdeaLineSegment3D(string id) : base(id) { }

		public IIdeaNode StartNode { get; set; }

		public IIdeaNode EndNode { get; set; }

		public CoordSystem LocalCoordinateSystem { get; set; }
	}

	/// <summary>An element of a member; its results come with the member's, through the results importers.</summary>
	public class IdeaElement1D : AbstractIdeaObject<IIdeaElement1D>, IIdeaElement1D
	{
		public IdeaElement1D(Identifier<IIdeaElement1D> identifier) : base(identifier) { }

		public IdeaElement1D(int id) : base(id) { }

		public IdeaElement1D(string id) : base(id) { }

		public IIdeaCrossSection StartCrossSection { get; set; }

		public IIdeaCrossSection EndCrossSection { get; set; }

		public double RotationRx { get; set; }

		public IIdeaSegment3D Segment { get; set; }

		/// <summary>
		/// Returns an empty sequence, never null, so callers can enumerate it without a check.
		/// </summary>
		public IEnumerable<IIdeaResult> GetResults() => Enumerable.Empty<IIdeaResult>();
	}

	/// <summary>A member; its results come through the results importers the link registers.</summary>
	public class IdeaMember1D : AbstractIdeaObject<IIdeaMember1D>, IIdeaMember1D
	{
		public IdeaMember1D(Identifier<IIdeaMember1D> identifier) : base(identifier) { }

		public IdeaMember1D(int id) : base(id) { }

		public IdeaMember1D(string id) : base(id) { }

		public Member1DType Type { get; set; }

		/// <summary>
		/// Starts empty; an importer appends the elements, and their order in the list is their
		/// order along the member.
		/// </summary>
		public List<IIdeaElement1D> Elements { get; set; } = new List<IIdeaElement1D>();

		public IIdeaTaper Taper { get; set; }

		public IIdeaCrossSection CrossSection { get; set; }

		public Alignment Alignment { get; set; }

		public bool MirrorY { get; set; }

		public bool MirrorZ { get; set; }

		/// <summary>
		/// Both eccentricities default to the zero vector and the insertion point to MiddleCenter.
		/// A member whose importer sets none of these therefore reports (0, 0, 0) at each end,
		/// placed at the section's middle centre.
		/// </summary>
		public IdeaVector3D EccentricityBegin { get; set; } = new IdeaVector3D(0, 0, 0);

		public IdeaVector3D EccentricityEnd { get; set; } = new IdeaVector3D(0, 0, 0);

		public InsertionPoints InsertionPoint { get; set; } = InsertionPoints.MiddleCenter;

		public EccentricityReference EccentricityReference { get; set; }

		public IEnumerable<IIdeaResult> GetResults() => Enumerable.Empty<IIdeaResult>();
	}
}
