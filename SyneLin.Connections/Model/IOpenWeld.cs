using System.Collections.Generic;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	/// <summary>A weld as the checks read it.</summary>
	public interface IOpenWeld
	{
		int UniqueId { get; }

		string Name { get; }

		WeldTypeCode WeldType { get; }

		/// <summary>Throat thickness a.</summary>
		double Thickness { get; }

		/// <summary>The materials the weld joins and its filler metal.</summary>
		IOpenWeldMaterial Material { get; }
	}

	/// <summary>The materials of a weld: the joined base metals and the filler (welding) material.</summary>
	public interface IOpenWeldMaterial
	{
		/// <summary>Name of the weld's material (the weaker base metal when no filler is given).</summary>
		string Name { get; }

		/// <summary>The filler metal of the weld (a code library's welding material), or null.</summary>
		IMaterial WeldingMaterial { get; }

		/// <summary>The materials of the joined parts.</summary>
		IList<IMaterial> BaseMaterials { get; }

		/// <summary>Thicknesses of the joined parts, in the order of <see cref="BaseMaterials"/>.</summary>
		IList<double> BaseThicknesses { get; }
	}
}
