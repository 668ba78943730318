using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Checkbot.Presentation3D;

/// <summary>
/// One cell of the Checkbot scene's level-of-detail tree: a cube of <see cref="Diameter"/> around its LCS origin,
/// its <see cref="Distance"/> to the camera and the level of detail chosen for it. Shown for debugging.
/// </summary>
public class LevelOfDetailViewModel : ViewModel3DBase
{
	private LevelOfDetail _nodeLevelOfDetail;
	private double _distance;
	private double _diameter;

	public LevelOfDetailViewModel(ISceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public LevelOfDetail NodeLevelOfDetail
	{
		get => _nodeLevelOfDetail;
		set => SetProperty(ref _nodeLevelOfDetail, value);
	}

	public double Distance
	{
		get => _distance;
		set => SetProperty(ref _distance, value);
	}

	public double Diameter
	{
		get => _diameter;
		set => SetProperty(ref _diameter, value);
	}

	/// <summary>The cells this one is divided into; empty for a leaf.</summary>
	public List<LevelOfDetailViewModel> Children { get; } = new();
}
