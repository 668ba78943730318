using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Presentation3D.Interactivity;

/// <summary>
/// Isolation in a Model Coordinator scene: what is isolated keeps the objects that belong to it visible, and so do
/// the objects no one can select (the internal-force diagrams).
/// </summary>
public abstract class ModelCoordinatorIsolationHandler : IsolationHandler
{
	protected ModelCoordinatorIsolationHandler(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public override void Isolate(IReadOnlyCollection<ViewModel3DBase> items)
	{
		if (Scene == null || items.Count == 0)
		{
			return;
		}

		HashSet<ViewModel3DBase> kept = [.. items, .. items.SelectMany(Belonging)];
		kept.UnionWith(Scene.Models.Where(model => !model.CanBeSelected));
		base.Isolate(kept);
	}

	/// <summary>The objects shown together with <paramref name="item"/> when it is isolated.</summary>
	protected virtual IEnumerable<ViewModel3DBase> Belonging(ViewModel3DBase item) => [];
}

/// <summary>Isolation in the source's physical scene.</summary>
public sealed class ModelCoordinatorSourcePhysicalIsolationHandler(IIdeaStructuredLogger logger) : ModelCoordinatorIsolationHandler(logger)
{
}

/// <summary>Isolation in the source's analytical scene: an isolated member keeps its nodes.</summary>
public sealed class ModelCoordinatorSourceAnalyticalIsolationHandler(IIdeaStructuredLogger logger) : ModelCoordinatorIsolationHandler(logger)
{
	protected override IEnumerable<ViewModel3DBase> Belonging(ViewModel3DBase item)
		=> item is SourceAnalyticalMember1DViewModel3D member ? member.Nodes : [];
}

/// <summary>Isolation in the design scene: an isolated connection keeps the members it connects.</summary>
public sealed class ModelCoordinatorDesignIsolationHandler(IIdeaStructuredLogger logger) : ModelCoordinatorIsolationHandler(logger)
{
	protected override IEnumerable<ViewModel3DBase> Belonging(ViewModel3DBase item)
		=> item is DesignConnectionViewModel3D connection ? connection.ConnectedMembers : [];
}
