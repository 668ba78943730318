/*
 * The state of writing a geometric model back into an open model: the open model being written,
 * the open-model materials and 1D members the geometric materials and members were written as, the
 * connection points and cross-section parameters made from connections and cross-sections, and the
 * shapes that could not be written. The mappers of this folder read and fill it.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using PrideZa.DataModel.Materials;
using GeometricConnection = PrideZa.DataModel.Geometric.Entities.Connection;
using GeometricMember = PrideZa.DataModel.Geometric.Entities.Member;
using OpenMaterial = SyneLin.OpenModel.Material.Material;
using OpenMember1D = SyneLin.OpenModel.Model.Member1D;

namespace PrideZa.DataModel.Converters.OpenModel.GeometricToIom
{
	/// <summary>
	/// What one geometric-to-open-model conversion has written so far.
	/// </summary>
	internal sealed class GeometricToIomContext
	{
		private readonly Dictionary<MaterialBase, OpenMaterial> _materials = new();
		private readonly Dictionary<GeometricMember, OpenMember1D> _members = new();
		private readonly Dictionary<GeometricConnection, ConnectionPoint> _connectionPoints = new();
		private readonly Dictionary<PrideZa.DataModel.CrossSections.CrossSection, CrossSectionParameter> _crossSections = new();

		/// <param name="output">The open model the items are written into.</param>
		public GeometricToIomContext(SyneLin.OpenModel.OpenModel output)
		{
			Output = output ?? throw new ArgumentNullException(nameof(output));
		}

		/// <summary>The open model the items are written into.</summary>
		public SyneLin.OpenModel.OpenModel Output { get; }

		/// <summary>A description of each shape that could not be written, with its cross-section.</summary>
		public List<string> UnsupportedShapes { get; } = new();

		/// <summary>The connection point written for each connection.</summary>
		public IReadOnlyDictionary<GeometricConnection, ConnectionPoint> ConnectionPoints => _connectionPoints;

		/// <summary>The cross-section parameter written for each cross-section.</summary>
		public IReadOnlyDictionary<PrideZa.DataModel.CrossSections.CrossSection, CrossSectionParameter> CrossSections => _crossSections;

		/// <summary>Records the open-model material <paramref name="material"/> was written as.</summary>
		public void RegisterMaterial(MaterialBase material, OpenMaterial iomMaterial) => _materials[material] = iomMaterial;

		/// <summary>Records the open-model 1D member <paramref name="member"/> was written as.</summary>
		public void RegisterMember1D(GeometricMember member, OpenMember1D iomMember) => _members[member] = iomMember;

		public bool TryGetMaterial(MaterialBase material, out OpenMaterial iomMaterial)
		{
			if (material != null && _materials.TryGetValue(material, out var found))
			{
				iomMaterial = found;
				return true;
			}

			iomMaterial = null!;
			return false;
		}

		/// <summary>
		/// The open-model 1D member <paramref name="member"/> was written as; members are written
		/// before the connections that join them.
		/// </summary>
		public OpenMember1D GetMember1D(GeometricMember member)
			=> _members.TryGetValue(member, out var iomMember)
				? iomMember
				: throw new InvalidOperationException($"Geometric member '{member.Name}' has not been written to the open model.");

		public void RegisterConnectionPoint(GeometricConnection connection, ConnectionPoint connectionPoint) => _connectionPoints[connection] = connectionPoint;

		public void RegisterCrossSection(PrideZa.DataModel.CrossSections.CrossSection crossSection, CrossSectionParameter parameter) => _crossSections[crossSection] = parameter;
	}
}
