using PrideZa.Common.Presentation3D.ViewModels;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using ModelColors = PrideZa.SharedSettings.Models.Colors;
using AnalysisCheckType = ConModeler.ConnectionPlugIn.ConnectionHeaderData.AnalysisCheckType;
using PrideZa.Common.Presentation3D;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Scene3D;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrideZa.Connections.PresentationLogic.Scene
{
	public sealed partial class ConnectionSceneBuilder
	{
		#region Add

		/// <summary>Adds the configured scene of the model to the scene.</summary>
		/// <param name="analysisType">
		/// How the connection is calculated - the supports are composed based on it.
		/// </param>
		/// <param name="loads">The internal forces, or <see langword="null"/> for a scene without loads.</param>
		/// <param name="colors">The configured scene colors (members, plates, timber).</param>
		/// <param name="options">Optional items of the scene, see <see cref="ConnectionSceneOptions"/>.</param>
		public void Add(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			AnalysisCheckType analysisType,
			ConnectionSceneLoads loads,
			ModelColors colors,
			ConnectionSceneOptions options = default)
		{
			// Every step appends to this list, and the scene receives it in one call at the end,
			// so the call order below is the order of the items.
			var parts = new List<ViewModel3DBase>();

			AddMemberPlates(scene, model, colors, options.PlateLabels, parts);
			AddOperationPlates(scene, model, colors, options.PlateLabels, parts);
			AddRods(scene, model, parts);
			AddMemberAxes(scene, model, options.MemberLcs, parts);
			AddMemberLabels(scene, model, colors, parts);
			AddWelds(scene, model, parts);
			// The full scene draws detailed fasteners; the clipping box content draws simplified
			// ones.
			AddFasteners(scene, model, simplified: false, options.PlateLabels, parts);
			AddConcreteBlocks(scene, model, options.PlateLabels, parts);
			AddSupports(scene, model, analysisType, parts);
			AddLateralTorsionalRestraints(scene, model, parts);
			AddLoads(scene, model, loads, parts);

			scene.AddViewModelEntities(parts, true);
		}

		/// <summary>
		/// Adds the content of the clipping box - plates, rods, member axes, welds, simplified
		/// fasteners, concrete blocks and restraints, without the configured colors and labels.
		/// </summary>
		public void AddClippingBoxContent(ConnectionSceneViewModel3D scene, IConnectionModel model)
		{
			// Colors are null here, which works only because plate labels are off and member
			// labels are not added.
			var parts = new List<ViewModel3DBase>();

			AddMemberPlates(scene, model, colors: null, plateLabels: false, parts);
			AddOperationPlates(scene, model, colors: null, plateLabels: false, parts);
			AddRods(scene, model, parts);
			AddMemberAxes(scene, model, memberLcs: false, parts);
			AddWelds(scene, model, parts);
			AddFasteners(scene, model, simplified: true, plateLabels: false, parts);
			AddConcreteBlocks(scene, model, plateLabels: false, parts);
			AddLateralTorsionalRestraints(scene, model, parts);

			scene.AddViewModelEntities(parts, true);
		}
		#endregion

		#region Loads and check results

		/// <summary>
		/// Adds the load symbols of the internal forces.
		/// A null <paramref name="loads"/> adds no symbols.
		/// </summary>
		public void AddLoads(ConnectionSceneViewModel3D scene, IConnectionModel model, ConnectionSceneLoads loads)
		{
			var parts = new List<ViewModel3DBase>();
			AddLoads(scene, model, loads, parts);
			scene.AddViewModelEntities(parts, true);
		}

		/// <summary>
		/// Adds the bolt force vectors - one item per bolt force, arrows scaled by the greatest force
		/// and colored by the unity check.
		/// </summary>
		public void AddBoltForces(ConnectionSceneViewModel3D scene, ConnectionSceneBoltForces boltForces)
		{
			if (boltForces == null)
			{
				return;
			}

			// Every bolt vector with a unity check gets its own color, so ConnectionLoadColor.Load
			// is only the fallback when a vector carries no unity check.
			double maxFx = boltForces.MaxFx;
			var parts = new List<ViewModel3DBase>();
			// maxFx is shared by all vectors, so every arrow is scaled against the same greatest
			// force.
			foreach (var force in boltForces.Forces)
			{
				parts.Add(new ConnectionLoadViewModel3D(scene, logger)
				{
					Glyphs = [ConnectionBoltForceGeometry.CreateGlyph(force, maxFx)],
					Labels = [ConnectionBoltForceGeometry.CreateLabel(force, maxFx)],
					Color = ConnectionLoadColor.Load,
					FixedColor = force.UnityCheck is { } unityCheck
						? ConnectionCheckColors.BoltForce(unityCheck, boltForces.Limits)
						: (Color?)null,
					Layer = scene.DefaultLayer,
					LCS = CoordinateSystem.Default,
				});
			}
			scene.AddViewModelEntities(parts, true);
		}
		#endregion

		#region Dimensions

		/// <summary>
		/// Adds the given dimensions to the scene, drawn in the given style (see
		/// <paramref name="style"/>) - one item per dimension plus its labels (see
		/// <paramref name="showLabel"/>: a predicate called once per label anchor, a
		/// <see langword="null"/> predicate shows all of them), all in the scene coordinate system.
		/// </summary>
		public void AddDimensions(
			ConnectionSceneViewModel3D scene,
			System.Collections.Generic.IEnumerable<PrideZa.SteelCommon.Scene3D.Dimensions.ConnectionDimension> dimensions,
			PrideZa.Connections.PresentationLogic.Scene.Dimensions.ConnectionDimensionStyle style,
			System.Func<Point3D, bool> showLabel = null)
		{
			var parts = new System.Collections.Generic.List<ViewModel3DBase>();
			foreach (var dimension in dimensions)
			{
				PrideZa.Connections.PresentationLogic.Scene.Dimensions.ConnectionDimensionDrawing drawing;
				// Placement can throw for a single dimension; catching per item keeps the rest.
				try
				{
					drawing = PrideZa.Connections.PresentationLogic.Scene.Dimensions.ConnectionDimensionPlacement.Create(dimension);
				}
				catch (System.Exception e)
				{
					// Only one dimension is left out, not the connection drawing as a whole.
					ideaLogger.LogWarning(
						"Connection report: a dimension could not be placed and is left out of the "
						+ "picture.",
						e);
					continue;
				}

				// The with expression gives a filtered copy; the emptiness check below sees only
				// the labels that remain.
				if (showLabel != null)
				{
					// Labels whose anchor is not to be shown are dropped.
					drawing = drawing with
					{
						Labels = System.Linq.Enumerable.ToList(
							System.Linq.Enumerable.Where(drawing.Labels, label => showLabel(label.Anchor))),
					};
				}

				if (drawing.IsEmpty)
				{
					continue;
				}

				parts.Add(new ConnectionDimensionViewModel3D(scene, logger)
				{
					Drawing = drawing,
					Style = style,
					Layer = scene.DefaultLayer,
					LCS = CoordinateSystem.Default,
				});
			}

			scene.AddViewModelEntities(parts, true);
		}
		#endregion

		#region Adding content

		private void AddMemberPlates(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			ModelColors colors,
			bool plateLabels,
			List<ViewModel3DBase> parts)
		{
			foreach (var beam in model.Beams.Values)
			{
				if (ConnectedBeamTools.IsNegative(beam))
				{
					continue;
				}

				// True for a beam that is neither an added member nor virtual: such a beam gives
				// all of its plates, or none when it is not valid for analysis. Other beams give
				// only their plates that are valid for analysis.
				bool added = !ConnectedBeamTools.IsAddedMember(beam)
					&& (beam.BeamType & BeamType.Virtual) != BeamType.Virtual;
				if (added && !beam.IsValidForAnalysis)
				{
					continue;
				}

				foreach (var plate in beam.Plates.Values)
				{
					if (added || plate.IsValidForAnalysis)
					{
						AddPlate(scene, model, plate, colors, plateLabels, parts);
					}
				}
			}
		}

		private void AddOperationPlates(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			ModelColors colors,
			bool plateLabels,
			List<ViewModel3DBase> parts)
		{
			foreach (var part in model.Parts.Values)
			{
				// Operation plates not valid for analysis are skipped, so only member plates can
				// get the invalid color.
				if (!(part is IPlate plate) || !plate.IsValidForAnalysis || plate.IsNegative())
				{
					continue;
				}

				AddPlate(scene, model, plate, colors, plateLabels, parts);
			}
		}

		private void AddPlate(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			IPlate plate,
			ModelColors colors,
			bool plateLabels,
			List<ViewModel3DBase> parts)
		{
			// Holds the item of the last geometry; labels are added once per plate, and only when
			// at least one geometry was created.
			ConnectionPlateViewModel3D plateViewModel3D = null;
			foreach (var geometry in ConnectionPlateSceneGeometryFactory.Create(plate, model))
			{
				plateViewModel3D = CreatePlate(scene, plate, geometry);
				parts.Add(plateViewModel3D);
			}

			if (plateLabels && plateViewModel3D != null)
			{
				// The anchors come from the plain plate geometry, not from the scene geometries
				// above.
				AddPlateLabels(
					scene,
					ConnectionPlateLabelSceneGeometryFactory.GetText(plate),
					PlateSceneGeometryFactory.CreatePlate(plate),
					IsTranslucent(plateViewModel3D, colors),
					parts);
			}
		}

		internal void AddPlateLabels(
			ConnectionSceneViewModel3D scene,
			string text,
			PlateSceneGeometry geometry,
			bool translucent,
			List<ViewModel3DBase> parts)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			// Each anchor is the origin of one label.
			foreach (var anchor in ConnectionPlateLabelSceneGeometryFactory.CreateAnchors(geometry, translucent))
			{
				parts.Add(new ConnectionPlateLabelViewModel3D(scene, logger)
				{
					Text = text,
					Layer = scene.DefaultLayer,
					LCS = CoordinateSystem.Default with { Origin = anchor },
				});
			}
		}

		private static bool IsTranslucent(ConnectionPlateViewModel3D plate, ModelColors colors)
		{
			// The fixed color wins over everything, then concrete, which is always translucent.
			// Only after that are colors read, so a null colors object is safe only while plate
			// labels stay off.
			if (plate.FixedColor is { } fixedColor)
			{
				return fixedColor.A < 255;
			}

			if (plate.IsConcrete)
			{
				return true;
			}

			return (plate.IsTimber ? colors.Timber : (plate.IsMemberPlate ? colors.Members : colors.Plates))
				.A < 255;
		}

		internal void AddRods(ConnectionSceneViewModel3D scene, IConnectionModel model, List<ViewModel3DBase> parts)
		{
			foreach (var beam in model.Beams.Values)
			{
				if (ConnectedBeamTools.IsNegative(beam) || !beam.IsRod())
				{
					continue;
				}

				foreach (var geometry in RodSceneGeometryFactory.Create(beam))
				{
					parts.Add(new ConnectionRodViewModel3D(scene, logger, geometry));
				}

				var centralLine = RodSceneGeometryFactory.CreateCentralLine(beam);
				if (centralLine != null)
				{
					parts.Add(new ConnectionRodCentralLineViewModel3D(scene, logger)
					{
						Geometry = centralLine,
						Layer = scene.DefaultLayer,
						LCS = CoordinateSystem.Default,
					});
				}
			}
		}

		internal void AddMemberAxes(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			bool memberLcs,
			List<ViewModel3DBase> parts)
		{
			foreach (var beam in model.Beams.Values)
			{
				if (ConnectedBeamTools.IsNegative(beam) || beam.IsRod())
				{
					continue;
				}

				// Added members and members of this type get their axis only with the local coordinate systems.
				if (!memberLcs && (ConnectedBeamTools.IsAddedMember(beam) || beam.BeamType == BeamType.GlobalMemberSlave))
				{
					continue;
				}

				var axis = ConnectionMemberAxisSceneGeometryFactory.Create(beam);
				if (axis != null)
				{
					parts.Add(new ConnectionMemberLineViewModel3D(scene, logger)
					{
						Geometry = axis,
						Layer = scene.DefaultLayer,
						LCS = CoordinateSystem.Default,
					});
				}

				// The local coordinate system is created only when requested, even for beams whose
				// axis is drawn.
				if (memberLcs && ConnectionMemberLcsSceneGeometryFactory.Create(beam) is { } coordinateSystem)
				{
					parts.Add(new ConnectionMemberLcsViewModel3D(scene, logger)
					{
						MemberName = beam.Name ?? string.Empty,
						Layer = scene.DefaultLayer,
						LCS = coordinateSystem,
					});
				}
			}
		}

		public void AddMemberLabels(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			ModelColors colors,
			Func<Point3D, bool> show)
		{
			var parts = new List<ViewModel3DBase>();
			AddMemberLabels(scene, model, colors, parts, show);
			scene.AddViewModelEntities(parts, true);
		}

		internal void AddMemberLabels(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			ModelColors colors,
			List<ViewModel3DBase> parts,
			Func<Point3D, bool> show = null)
		{
			// Reads colors directly, so colors must not be null here.
			bool translucentMembers = colors.Members.A < 255;
			bool translucentPlates = colors.Plates.A < 255;

			foreach (var beam in model.Beams.Values)
			{
				if (ConnectedBeamTools.IsNegative(beam) || beam.IsRod() || string.IsNullOrEmpty(beam.Name))
				{
					continue;
				}

				foreach (var point in ConnectionMemberLabelSceneGeometryFactory.Create(beam, translucentMembers, translucentPlates))
				{
					// A null predicate shows every anchor.
					if (show != null && !show(point))
					{
						continue;
					}

					parts.Add(new ConnectionMemberLabelViewModel3D(scene, logger)
					{
						Text = beam.Name,
						Layer = scene.DefaultLayer,
						LCS = CoordinateSystem.Default with { Origin = point },
					});
				}
			}
		}

		private ConnectionPlateViewModel3D CreatePlate(ConnectionSceneViewModel3D scene, IPlate plate, PlateSceneGeometry geometry)
		{
			// Null when the assembly is not a connected beam; such a plate is not a member plate
			// and never gets the rigid member color.
			var beam = plate.Assembly as IConnectedBeam;
			bool isConcrete = plate.Material is CI.StructModel.Libraries.Material.IMatConcrete;
			return new ConnectionPlateViewModel3D(scene, logger, geometry, GetFixedColor(plate, beam, isConcrete, geometry.IsTimber))
			{
				IsMemberPlate = beam != null && !ConnectedBeamTools.IsAddedMember(beam),
				IsConcrete = isConcrete,
			};
		}

		/// <summary>A fixed color overrides the configured group color - the plates not valid for analysis and the plates of members of this type.</summary>
		private static Color? GetFixedColor(IPlate plate, IConnectedBeam beam, bool isConcrete, bool isTimber)
		{
			// This check comes first, so the invalid color wins over the rigid member color.
			if (!plate.IsValidForAnalysis)
			{
				return NotValidForAnalysisColor;
			}

			// Not for the concrete or timber plates.
			if (beam != null && beam.BeamType == BeamType.GlobalMemberSlave && !isConcrete && !isTimber)
			{
				return RigidMemberColor;
			}

			return null;
		}

		private void AddWelds(ConnectionSceneViewModel3D scene, IConnectionModel model, List<ViewModel3DBase> parts)
		{
			foreach (var weld in model.Welds.Values)
			{
				if (weld == null)
				{
					continue;
				}

				if (WeldSceneGeometryFactory.Create(weld) is { } geometry)
				{
					parts.Add(new PrideZa.SteelCommon.Presentation3D.ViewModels.WeldViewModel3D(scene, logger, geometry));
				}
			}
		}

		private void AddFasteners(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			bool simplified,
			bool plateLabels,
			List<ViewModel3DBase> parts)
		{
			// One mortar joint per base plate and concrete block, even with more anchor grids on them.
			var mortarJointAreas = new HashSet<(int BasePlateId, int ConcreteBlockId)>();
			foreach (var grid in model.ConnectorGrids.Values)
			{
				if (grid.IsValidForAnalysis)
				{
					// Only grids valid for analysis are drawn.
					switch (grid)
					{
						// When a factory returns null, the when clause fails and the following
						// cases are tried.
						case IBoltGrid boltGrid when FastenerSceneGeometryFactory.CreateBoltGrid(boltGrid) is { } boltGeometry:
							parts.Add(new PrideZa.SteelCommon.Presentation3D.ViewModels.BoltViewModel3D(scene, logger, boltGeometry) { IsSimplified = simplified });
							break;
						case IPinGrid pinGrid when PinSceneGeometryFactory.Create(pinGrid, simplified) is { } pinGeometry:
							parts.Add(new ConnectionPinViewModel3D(scene, logger, pinGeometry));
							break;
						case IAnchorGrid anchorGrid:
							if (FastenerSceneGeometryFactory.CreateAnchorGrid(anchorGrid) is { } anchorGeometry)
							{
								parts.Add(new PrideZa.SteelCommon.Presentation3D.ViewModels.AnchorViewModel3D(scene, logger, anchorGeometry) { IsSimplified = simplified });
							}

							// The mortar joint between the base plate and the concrete block.
							if (MortarJointSceneGeometryFactory.HasMortarJoint(anchorGrid)
								&& mortarJointAreas.Add((anchorGrid.BasePlate.UniqueId, anchorGrid.ConcreteBlock.UniqueId))
								&& MortarJointSceneGeometryFactory.Create(anchorGrid) is { } mortarJointGeometry)
							{
								parts.Add(new PrideZa.SteelCommon.Presentation3D.ViewModels.PlateViewModel3D(scene, logger, mortarJointGeometry) { IsConcrete = true });
								if (plateLabels)
								{
									AddPlateLabels(scene, mortarJointGeometry.Name, mortarJointGeometry, translucent: true, parts);
								}
							}
							break;
					}
				}
			}
		}

		private void AddConcreteBlocks(ConnectionSceneViewModel3D scene, IConnectionModel model, bool plateLabels, List<ViewModel3DBase> parts)
		{
			foreach (var block in model.ConcreteBlocks.Values)
			{
				// Blocks without geometry, or whose scene geometry cannot be created, add nothing,
				// labels included.
				if (block.Geometry != null
					&& PlateSceneGeometryFactory.CreateConcreteBlock(block) is { } blockGeometry)
				{
					parts.Add(new PrideZa.SteelCommon.Presentation3D.ViewModels.ConcreteBlockViewModel3D(scene, logger, blockGeometry));
					if (plateLabels)
					{
						AddPlateLabels(scene, blockGeometry.Name, blockGeometry, translucent: true, parts);
					}
				}
			}
		}

		private void AddSupports(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			AnalysisCheckType analysisType,
			List<ViewModel3DBase> parts)
		{
			// One calculator serves all beams; only DisplSign changes between them.
			var calculator = new SyneLin.ConnectionCalculator.AddSupportsGeneral
			{
				IsScene3D = true,
				Displacement = SupportOffset,
				IsMaxCapacity = analysisType == AnalysisCheckType.Capacity,
				// Each support becomes a scene symbol item instead of a model item.
				CreateSupportVisual = (lcs, _, endType, width, height) =>
				{
					var regions = SupportSymbolGeometry.CreateRegions(endType, width, height);
					if (regions.Count > 0)
					{
						parts.Add(new ConnectionSupportViewModel3D(scene, logger)
						{
							EndType = endType,
							Width = width,
							Height = height,
							Regions = regions,
							Layer = scene.DefaultLayer,
							LCS = lcs.ToCoordinateSystem(),
						});
					}

					return null;
				},
			};

			foreach (var beam in model.Beams.Values)
			{
				// A beam connected by its end point has its supports displaced the other way.
				calculator.DisplSign = ConnectedBeamTools.IsConnectedByEndPoint(beam) ? -1.0 : 1.0;
				calculator.SetSupports(beam);
			}
		}

		private void AddLateralTorsionalRestraints(ConnectionSceneViewModel3D scene, IConnectionModel model, List<ViewModel3DBase> parts)
		{
			if (model.LateralTorsionalRestraintAreas.Count == 0)
			{
				return;
			}

			// The symbols are scaled to the model, at least to a diagonal of 1.
			double presentationDiagonal = Math.Max(
				1.0,
				LateralTorsionalRestraintSceneGeometryFactory.GetPresentationDiagonal(model.Beams.Values));
			foreach (var area in model.LateralTorsionalRestraintAreas.Values)
			{
				if (LateralTorsionalRestraintSceneGeometryFactory.Create(area, presentationDiagonal) is { } geometry)
				{
					parts.Add(new ConnectionLateralTorsionalRestraintViewModel3D(scene, logger, geometry));
				}
			}
		}

		private void AddLoads(
			ConnectionSceneViewModel3D scene,
			IConnectionModel model,
			ConnectionSceneLoads loads,
			List<ViewModel3DBase> parts)
		{
			if (loads == null)
			{
				return;
			}

			// These analysis types show only the loads of the bearing operations.
			bool supportsOnly = loads.AnalysisType is AnalysisCheckType.Stiffness or AnalysisCheckType.BearingTable;
			foreach (var force in loads.CalcCase.ForcesOnSegments)
			{
				// Forces that are null, or whose segment id is not among the beams, are skipped.
				if (force == null
					|| !model.Beams.TryGetValue(force.BeamSegmentId, out var beam)
					|| beam == null)
				{
					continue;
				}

				if (supportsOnly && !loads.IsBearingOperation(beam.OperationId))
				{
					continue;
				}

				// A null color means the bearing member has no properties; such a load gets no
				// item.
				if (GetLoadColor(loads, beam, force) is not { } color)
				{
					continue;
				}

				// Beams that are not ConnectedBeam are drawn with no end flags.
				BeamSegmentEndFlags endType = beam is ConnectedBeam connectedBeam
					? connectedBeam.StaticBehavior
					: BeamSegmentEndFlags.None;
				var lcs = new CI.Geometry3D.Matrix44(
					ConnectionLoadGeometry.GetAnchor(beam, (int)force.Position),
					beam.LCS.AxisX,
					beam.LCS.AxisY,
					beam.LCS.AxisZ);
				// Only position 0 counts as the start; any other position places the glyphs as at
				// the end.
				bool atStart = force.Position == 0;
				var glyphs = ConnectionLoadGeometry.CreateGlyphs(lcs, atStart, endType, force);
				// A force that produces no glyphs gets no item, so its labels are dropped too.
				if (glyphs.Count == 0)
				{
					continue;
				}

				parts.Add(new ConnectionLoadViewModel3D(scene, logger)
				{
					Glyphs = glyphs,
					Labels = ShowsLabels(loads, beam, force)
						? ConnectionLoadGeometry.CreateLabels(lcs, atStart, endType, force)
						: Array.Empty<ConnectionLoadLabel>(),
					Color = color,
					Layer = scene.DefaultLayer,
					LCS = CoordinateSystem.Default,
				});
			}
		}

		/// <summary>
		/// The symbol color of a load: grey while the loads are greyed out, otherwise the bearing
		/// color for a bearing member or the load color - <c>null</c> (no symbol) when the
		/// properties of a bearing member are not available.
		/// </summary>
		private static ConnectionLoadColor? GetLoadColor(
			ConnectionSceneLoads loads,
			IConnectedBeam beam,
			InternalForceOnSegmentData force)
		{
			bool bearing = false;
			// Only a ConnectedBeam that is a bearing member can get the bearing color.
			if (beam is ConnectedBeam && beam.IsBearingMember)
			{
				// Without the beam properties the load gets no symbol.
				var properties = beam.GetBeamProperties();
				if (properties == null)
				{
					return null;
				}

				// Example: a full contact support with the force at the end position keeps the
				// load color. An end plate support at the end does the same only in the capacity
				// analysis. Every other case is bearing.
				bool atConnectedEnd = force.Position == BeamSegmentPosition.EndPosition;

				// A full contact at the end, or an end plate at the end in the capacity analysis, keeps the load color.
				bearing = !((properties.SupportCode == BeamSupports.FullContact && atConnectedEnd)
					|| (loads.AnalysisType == AnalysisCheckType.Capacity
						&& properties.SupportCode == BeamSupports.EndPlate && atConnectedEnd));
			}

			// Greyed overrides both colors, but a bearing member without properties still returns
			// null above.
			return loads.Greyed
				? ConnectionLoadColor.Grey
				: (bearing ? ConnectionLoadColor.Bearing : ConnectionLoadColor.Load);
		}

		/// <summary>Unless bearing labels are shown, a bearing member shows labels only at its full-contact end.</summary>
		private static bool ShowsLabels(ConnectionSceneLoads loads, IConnectedBeam beam, InternalForceOnSegmentData force)
		{
			// Members that are not bearing, and every member once bearing labels are shown, always
			// get labels.
			if (!loads.ShowBearingLabels
				&& beam is ConnectedBeam
				&& beam.IsBearingMember)
			{
				var properties = beam.GetBeamProperties();
				// Missing properties give no labels.
				return properties is { SupportCode: BeamSupports.FullContact } && force.Position == BeamSegmentPosition.EndPosition;
			}

			return true;
		}
		#endregion
	}
}
