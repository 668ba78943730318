using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A fast point cloud (points or line segments from a flat x, y, z array) drawn for a view model. Its
/// coordinates are given in the view model's local axes; <see cref="Transformation"/> places them.
/// </summary>
public class IdeaFastPointCloud : FastPointCloud, IIdeaEntity
{
	private readonly float[] _localCoordinates;
	private Transformation _transformation = new();

	public IdeaFastPointCloud(ViewModel3DBase viewModel, float[] coordinates)
		: base((float[])coordinates.Clone())
	{
		_localCoordinates = coordinates;
		ViewModel = viewModel;
		EntityData = viewModel;
	}

	public ViewModel3DBase ViewModel { get; }

	/// <summary>Stipple pattern of the lines (16 bits, one per pixel); null draws them solid.</summary>
	public ushort? LineStipple { get; set; }

	/// <summary>Setting it places the local coordinates anew, so placements never accumulate.</summary>
	public Transformation Transformation
	{
		get => _transformation;
		set
		{
			_transformation = value;
			PointArray = (float[])_localCoordinates.Clone();
			TransformBy(value);
		}
	}
}
