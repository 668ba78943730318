using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels;

/// <summary>
/// Base of the objects of a Model Coordinator scene: a named 3D object whose <see cref="Scene"/> is the scene type its
/// renderer reads.
/// </summary>
public abstract class ModelCoordinatorViewModel3D<TScene> : ViewModel3DBase where TScene : class, ISceneViewModel3D
{
	private string _name = string.Empty;

	protected ModelCoordinatorViewModel3D(TScene scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public new TScene Scene => (TScene)base.Scene;

	public string Name { get => _name; set => SetProperty(ref _name, value ?? string.Empty); }

	public override string GetName() => Name;
}
