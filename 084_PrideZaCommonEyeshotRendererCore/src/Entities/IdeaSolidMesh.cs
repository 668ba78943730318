using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A solid mesh drawn for a view model, added to the scene as an entity of its own (not through a block). Its
/// vertices are given in the view model's local axes; <see cref="Transformation"/> places them.
/// </summary>
public class IdeaSolidMesh : Mesh, IIdeaEntity
{
	private readonly Point3D[] _localVertices;
	private Transformation _transformation = new();

	public IdeaSolidMesh(ViewModel3DBase viewModel, Mesh mesh)
		: base(mesh.Vertices.Select(v => v.Clone()).ToArray(), mesh.Triangles.Select(t => new IndexTriangle(t.V1, t.V2, t.V3)).ToArray(), mesh.NatureType)
	{
		_localVertices = Vertices.Select(v => v.Clone()).ToArray();
		ViewModel = viewModel;
		EntityData = viewModel;
	}

	public ViewModel3DBase ViewModel { get; }

	/// <summary>Setting it places the local vertices anew, so placements never accumulate.</summary>
	public Transformation Transformation
	{
		get => _transformation;
		set
		{
			_transformation = value;
			Vertices = _localVertices.Select(v => value * v).ToArray();
		}
	}
}
