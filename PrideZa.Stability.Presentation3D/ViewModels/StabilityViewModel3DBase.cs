using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>Base of the Stability scene's objects: the scene is kept under its Stability type for the renderers.</summary>
public abstract class StabilityViewModel3DBase : ViewModel3DBase
{
	protected StabilityViewModel3DBase(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Scene = scene;
	}

	public new StabilitySceneViewModel3D Scene { get; }
}

/// <summary>
/// Base of an object that draws results of the whole scene. Changes its renderer does not bind to (the result data,
/// the result class, the selection of members) only ask for a reevaluation, which the renderer's refresh timer takes
/// with <see cref="CheckReevaluationAndResetState"/>.
/// </summary>
public abstract class ResultsGlobalViewModel3DBase : StabilityViewModel3DBase
{
	private int _reevaluationRequested;

	protected ResultsGlobalViewModel3DBase(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public override bool CanBeSelected => false;

	public override bool CanBePicked => false;

	/// <summary>Asks for the results to be drawn again; callable from any thread.</summary>
	public void RequestReevaluation() => Interlocked.Exchange(ref _reevaluationRequested, 1);

	/// <summary>True when a reevaluation was asked for since the last call, which clears the request.</summary>
	public bool CheckReevaluationAndResetState() => Interlocked.Exchange(ref _reevaluationRequested, 0) == 1;
}

/// <summary>Base of the member result diagrams: the result class whose values are drawn.</summary>
public abstract class Member1DResultsGlobalViewModel3DBase : ResultsGlobalViewModel3DBase
{
	private int? _selectedResultClassId;

	protected Member1DResultsGlobalViewModel3DBase(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>The result class (load case or combination) drawn; null draws nothing.</summary>
	public int? SelectedResultClassId
	{
		get => _selectedResultClassId;
		set
		{
			if (SetProperty(ref _selectedResultClassId, value))
			{
				RequestReevaluation();
			}
		}
	}
}
