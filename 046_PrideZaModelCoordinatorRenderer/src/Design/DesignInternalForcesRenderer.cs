/*
 * Draws internal-force diagrams for the selected loading over the design scene's members. Describe
 * reads the force settings and stops when no force type is displayed or no loading is selected.
 * Otherwise it collects the members to draw: visible members that ForceDiagrams.Drawn accepts,
 * plus the visible, non-hidden connected members of accepted connections. For each element of
 * those members that has the chosen force for the loading, it builds a ForceDiagrams.Element from
 * the member's LCS, a station-to-point mapping over its segments and a direction from Outward,
 * then hands the whole list to ForceDiagrams.Describe.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

namespace PrideZa.ModelCoordinator.Renderer.Design;

/// <summary>Overlay of a loading's internal-force diagrams onto the design scene.</summary>
public sealed class DesignInternalForcesRenderer :
	DescribedRendererBase<DesignInternalForcesGlobalViewModel3D>
{
	public DesignInternalForcesRenderer(AdapterContext context, ChangeList changes,
		DesignInternalForcesGlobalViewModel3D viewModel) : base(context, changes, viewModel)
	{
	}

	protected override bool HidesWithItsViewModel => false;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);
		ModelCoordinatorDesignSceneViewModel3D scene = ViewModel.Scene;
		InternalForcesSettingsViewModel setting = description.Reads(scene.InternalForcesSettings);
		InternalForceType type = setting.DisplayedInternalForces;
		// With type None or no selected loading there is no diagram, so nothing past the settings
		// is read or described.
		if (type == InternalForceType.None || ViewModel.SelectedLoadingId is not { } loadingId)
			return;

		DesignMember1DViewModel3D[] members = scene.Members1D.ToArray();
		DesignConnectionViewModel3D[] connections = scene.Connections.ToArray();
		// Every member, connection and layer is read, not only the drawn ones, because the
		// selection state of any of them changes which diagrams are drawn.
		ReadSelectables(description, members, connections);

		bool anythingSelected = ForceDiagrams.AnySelected(members, connections);
		var owners = new List<DesignMember1DViewModel3D>();
		if (scene.Members1DVisible)
		{
			owners.AddRange(members.Where(member => ForceDiagrams.Drawn(member, anythingSelected)));
		}
		if (scene.ConnectionsVisible)
		{
			// A drawn connection shows the forces of its visible connected members.
			owners.AddRange(connections.Where(
					connection => ForceDiagrams.Drawn(connection, anythingSelected))
				.SelectMany(connection => connection.ConnectedMembers.ToArray())
				.Where(member => member.IsHidden == false && member.Layer.Visible));
		}

		var items = new List<ForceDiagrams.Element>();
		// Distinct keeps a member once when it comes both directly and through a connection, or
		// through two connections, so its diagram is not added twice.
		foreach (var member in owners.Distinct())
		{
			IReadOnlyList<DesignMemberSegmentViewModel3D> segments = member.Segments;
			// Members whose segments give no point at station 0 are skipped entirely.
			if (DesignMember1DViewModel3D.PointAtStation(segments, 0) is null)
				continue;
			foreach (var element in member.ElementForces.ToArray())
			{
				// The element is indexed by loading id, and Of returns null when this element has
				// no value of the displayed type, so both cases skip it.
				if (element[loadingId] is not { } forces)
					continue;
				InternalForceViewModel? force = forces.Of(type);
				if (force is null)
					continue;
				items.Add(new ForceDiagrams.Element(member.LCS,
					station => DesignMember1DViewModel3D.PointAtStation(segments, station)!.Value,
					Outward(member, element, force.Axis), force));
			}
		}
		ForceDiagrams.Describe(description, Context, items,
			setting.InternalForcesLabels, setting.InternalForcesScale, SceneCategories.Physical);
	}

	private static void ReadSelectables(Description description,
		DesignMember1DViewModel3D[] members, DesignConnectionViewModel3D[] connections)
	{
		foreach (var member in members)
		{
			description.Reads(member);
			description.Reads(member.Layer);
		}
		foreach (var connection in connections)
		{
			description.Reads(connection);
			description.Reads(connection.Layer);
		}
	}

	/// <summary>The element's local axis the diagram bulges along, expressed as a unit
	/// vector in the member's own frame.</summary>
	private static Vector3D Outward(DesignMember1DViewModel3D member,
		DesignElement1DInternalForcesViewModel3D element, LoadAxis axis)
	{
		// Local3 picks the element's Z axis and any other axis its Y axis. Dropping the
		// member-frame X component keeps only the Y and Z parts, so, for example, a local (0.6, 0,
		// 0.8) becomes (0, 0, 0.8) and normalizes to (0, 0, 1). Below 1e-6 the member's own Z or Y
		// is used instead.
		Vector3D axisDirection = axis == LoadAxis.Local3 ? element.LCS.AxisZ : element.LCS.AxisY;
		Vector3D local = member.LCS.ToLocal(axisDirection);
		var outward = new Vector3D(0, local.DirectionY, local.DirectionZ);
		if (outward.Magnitude >= 1e-6)
			return outward.Normalize;
		return axis == LoadAxis.Local3 ? new Vector3D(0, 0, 1) : new Vector3D(0, 1, 0);
	}
}
