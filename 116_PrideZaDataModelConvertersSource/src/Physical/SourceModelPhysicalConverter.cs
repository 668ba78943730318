/*
 * Drives the physical converters over a whole open model (the job OpenModelToPhysicalModelExporter
 * of 028 hands it): materials, cross-sections, bolt assemblies and pins of the model's tables, then
 * for each connection its beams (as members), plates, bolt, pin and anchor grids, welds and cuts,
 * and a source connection point listing them. Items go through the context, so each is converted
 * once and recorded in its item map; welds and cuts go through their own converters, which take
 * the connection along.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using SourceCrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using OpenConnectionPoint = SyneLin.OpenModel.Connection.ConnectionPoint;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Converts a whole open model into a <see cref="SourceModelPhysical"/> through a converter context
/// over the provider of <see cref="IomToPhysicalConvProviderFactory"/>.
/// </summary>
public class SourceModelPhysicalConverter
{
	private readonly WeldConverter _weldConverter;
	private readonly CutConverter _cutConverter;
	private readonly ConnectedPartConverter _connectedPartConverter = new();

	/// <param name="logger">The converters' logger; this driver writes nothing of its own.</param>
	public SourceModelPhysicalConverter(IPhysicalSourceConvertersLoggers logger, WeldConverter weldConverter, CutConverter cutConverter)
	{
		_weldConverter = weldConverter;
		_cutConverter = cutConverter;
	}

	public SourceModelPhysical Convert(IConverterContext<OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenModel openModel)
	{
		ArgumentNullException.ThrowIfNull(ctx);
		ArgumentNullException.ThrowIfNull(openModel);

		var materials = new PhysicalMaterialDictionaries();
		IEnumerable<SyneLin.OpenModel.Material.Material> openMaterials = openModel.MatSteel.Cast<SyneLin.OpenModel.Material.Material>()
			.Concat(openModel.MatConcrete).Concat(openModel.MatReinforcement).Concat(openModel.MatWelding).Concat(openModel.MatBoltGrade);
		foreach (var material in openMaterials)
		{
			var converted = ctx.Import<MaterialBase>(material);
			if (converted != null && !materials.Add(material.Id, converted))
				throw new NotSupportedException("Unsupported material type: " + converted.GetType().Name);
		}

		var crossSections = new Dictionary<int, SourceCrossSection>();
		foreach (var css in openModel.CrossSection)
			crossSections.Add(css.Id, ctx.Import<SourceCrossSection>(css));

		var boltAssemblies = new Dictionary<int, BoltAssemblyBase>();
		foreach (var bolts in openModel.BoltAssembly)
			boltAssemblies.Add(bolts.Id, ctx.Import<BoltAssemblyBase>(bolts));

		var pins = new Dictionary<int, PinBase>();
		foreach (var pin in openModel.Pin)
			pins.Add(pin.Id, ctx.Import<PinBase>(pin));

		var members = new Dictionary<int, Member>();
		var components = new Dictionary<Guid, Entity>();
		var connectionPoints = new Dictionary<int, SourceConnectionPoint>();
		foreach (var connection in openModel.Connections)
		{
			var point = ConnectionPointOf(openModel, connection);
			var memberIds = new List<int>();
			var componentIds = new List<Guid>();
			void AddComponent(Entity component)
			{
				// Welds of an unsupported type or without geometry and failed cuts come back null.
				if (component == null)
					return;
				components[component.Id] = component;
				componentIds.Add(component.Id);
			}

			foreach (var beam in connection.Beams)
			{
				var member = (Member)_connectedPartConverter.Convert(ctx, new ReferenceElement(beam), point);
				members[member.SourceId] = member;
				memberIds.Add(member.SourceId);
				foreach (var cut in beam.Cuts)
					AddComponent(_cutConverter.Convert(ctx, cut, point, beam));
			}

			foreach (var plate in connection.Plates)
				AddComponent(ctx.Import<Plate>(plate));
			foreach (var grid in connection.BoltGrids)
				AddComponent(ctx.Import<Entity>(grid, point));
			foreach (var grid in connection.PinGrids)
				AddComponent(ctx.Import<Entity>(grid, point));
			foreach (var grid in connection.AnchorGrids)
				AddComponent(ctx.Import<Entity>(grid, point));
			foreach (var weld in connection.Welds)
				AddComponent(_weldConverter.Convert(ctx, weld, point, connection));
			foreach (var cut in connection.CutBeamByBeams)
				AddComponent(_cutConverter.Convert(ctx, cut, point, null));

			var node = point.Node?.Element as SyneLin.OpenModel.Geometry3D.Point3D
				?? openModel.Point3D.Find(p => p.Id == point.Node?.Id);
			connectionPoints[point.Id] = new SourceConnectionPoint
			{
				SourceIdToken = point.Name,
				Position = node == null ? null : new PrideZa.DataModel.Common.Geometry3D.Point3D(node.X, node.Y, node.Z),
				MemberIomIds = memberIds,
				ManufacturingComponentIds = componentIds,
				NodeId = node?.Id ?? -1,
			};
		}

		return new SourceModelPhysical
		{
			Members = members.ToEntityDictionary(),
			ManufacturingComponents = components.ToEntityDictionary(),
			CrossSections = crossSections.ToEntityDictionary(),
			SteelMaterials = materials.SteelMaterials,
			ConcreteMaterials = materials.ConcreteMaterials,
			ReinforcementMaterials = materials.ReinforcementMaterials,
			WeldingMaterials = materials.WeldingMaterials,
			BoltGrades = materials.BoltGrades,
			HeadedStudGrades = materials.HeadedStudGrades,
			BoltAssemblies = boltAssemblies.ToEntityDictionary(),
			Pins = pins.ToEntityDictionary(),
			ConnectionPoints = connectionPoints.ToEntityDictionary(),
		};
	}

	/// <summary>
	/// The connection's point: its reference's element, else the model's connection point of that id.
	/// </summary>
	private static OpenConnectionPoint ConnectionPointOf(SyneLin.OpenModel.OpenModel openModel, ConnectionData connection)
		=> connection.ConnectionPoint?.Element as OpenConnectionPoint
			?? openModel.ConnectionPoint.Find(p => p.Id == connection.ConnectionPoint?.Id)
			?? throw new InvalidOperationException($"Connection point '{connection.ConnectionPoint}' is not in the open model.");
}
