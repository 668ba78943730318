using CI.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Model
{
	/// <summary>A shear lug (shear iron) welded under a base plate into the concrete.</summary>
	public interface IShearIron
	{
		int UniqueId { get; }

		/// <summary>Cross-section of the lug in the base plate's plane.</summary>
		ICrossSection CrossSection { get; }

		/// <summary>Length of the lug below the base plate.</summary>
		double Length { get; }

		/// <summary>Rotation of the cross-section about the base plate normal, in radians.</summary>
		double Rotation { get; }
	}
}
