/*
 * Groups the framing members of a physical model into joints and attaches the welds, fastener
 * grids, plates, cuts and solid blocks that belong to each joint. Detect drives the whole
 * pipeline. BuildJoints clusters member endpoints into cubic node boxes, BuildDetectedConnections
 * captures the members that reach each box and picks one bearing member, and AssignComponents
 * places components first by position and then through the parts they reference. Three union-find
 * merge passes then fuse joints that belong together, and the resulting connections are pruned,
 * split by the derived class and moved onto the bearing member's centroid axis. The per-call state
 * (EndPositions, DecidedRoleOf, Stubs, IsDerivedFromAnalytical) is set at the top of Detect and
 * read by most helpers. Joint indices link each JointResult list to its byJoint dictionary, and
 * every fusion rebuilds both with fresh indices.
 */
namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using Entity = PrideZa.DataModel.Entity;
using MemberEndNormalizationOutcome = PrideZa.DataModel.Geometric.Entities.MemberEndNormalizationOutcome;

public abstract class ConnectionDetectionBase : IConnectionDetectionStrategy
{
		/// <summary>
		/// A member counts as vertical when the absolute Z share of its unit direction is at least
		/// this value, which is about 15 degrees off plumb. IsHorizontal uses 1 minus this value,
		/// roughly 0.034, on the same ratio.
		/// </summary>
		private const double VerticalCosThreshold = 0.966;

		private const double DistinctnessToleranceMetres = 1e-4;

		/// <summary>
		/// A member's endpoint must lie within this distance of its nearest connection for that
		/// connection to own it in EndpointOwnedHere.
		/// </summary>
		private const double MemberEndTerminationMargin = 0.5;

		/// <summary>
		/// The joint centre's projection must fall more than this far inside both ends of a
		/// member's span before the member counts as passing through (PassesBeyondFoot).
		/// </summary>
		private const double FootEndMargin = 1e-3;

		private const double NearMissFactor = 3.0;

		/// <summary>
		/// A weld placement is traced as a near tie when the runner-up joint's centre is within
		/// this extra distance of the chosen joint's distance.
		/// </summary>
		private const double NearTieTraceMarginMetres = 0.05;

		/// <summary>
		/// Joints whose centres are within this extra distance of a tie weld's chosen joint,
		/// measured from the weld midpoint, count as tied in PlaceWeldsAtATieByTheirParts.
		/// </summary>
		private const double TieBandMetres = 0.01;

		/// <summary>
		/// Distances that differ by no more than this count as equal, and the rounded location
		/// decides instead. AwayDirection also uses it as its zero-length limit.
		/// </summary>
		private const double GeometryTieTolerance = 1e-9;

		/// <summary>
		/// Endpoints within this distance of each other are chained into one joint. The value also
		/// pads each joint's half size and the node-local gate between joints.
		/// </summary>
		protected readonly double _tolerance;

		/// <summary>
		/// Added to a joint's member half size to give the larger box used for components. It is
		/// also the farthest a plate operand may sit from its weld or fastener grid for the joiner
		/// to count as reaching it.
		/// </summary>
		protected readonly double _componentSearchRadius;

		/// <summary>
		/// Fallback section size for members whose first segment has no recognised single-material
		/// shape.
		/// </summary>
		protected readonly double _defaultCssHalfSize;

		/// <summary>
		/// May be null. Every logging call is guarded by a null check or a null-conditional call,
		/// so detection runs the same without a logger.
		/// </summary>
		protected readonly IConnectionDetectionLogger _logger;

		public double Tolerance => _tolerance;

		/// <summary>
		/// Source of member endpoints for every geometric test. It is replaced at the start of each
		/// Detect call.
		/// </summary>
		protected MemberEndPositions EndPositions { get; private set; } = MemberEndPositions.AsModelled;

		/// <summary>
		/// Members taken out of joint building. ClassifyRole treats them as out of scope, and
		/// DropLeakedMembers keeps them at a connection only when a component there references them
		/// or none elsewhere does.
		/// </summary>
		private IReadOnlySet<Guid> Stubs { get; set; } = new HashSet<Guid>();

		/// <summary>
		/// Set only by Detect, through DecidedMemberRoles.For. Helpers that read it are meaningful
		/// only during a Detect call.
		/// </summary>
		private Func<int, ConnectedElementRole?> DecidedRoleOf { get; set; }

		/// <summary>
		/// When true, no joint is flagged as a splice, so the splice exclusion in
		/// BuildDetectedConnections never applies.
		/// </summary>
		private bool IsDerivedFromAnalytical { get; set; }

		/// <summary>
		/// Defaults apply when no values are given: tolerance 0.1, component search radius 0.4 and
		/// section half size 0.1. A null logger disables all tracing.
		/// </summary>
		protected ConnectionDetectionBase(double tolerance = 0.1, double componentSearchRadius = 0.4, double defaultCssHalfSize = 0.1, IConnectionDetectionLogger? logger = null)
		{
				_tolerance = tolerance;
				_componentSearchRadius = componentSearchRadius;
				_defaultCssHalfSize = defaultCssHalfSize;
				_logger = logger;
		}

		/// <summary>
		/// Receives each kept connection after leak pruning, discard and continuity
		/// reclassification, and returns the pieces that replace it. Pieces whose names share the
		/// text before the last '.' are treated as siblings when projected points are checked for
		/// collisions. The location label is stored per piece name, so a repeated piece name
		/// overwrites the earlier entry.
		/// </summary>
		protected abstract IReadOnlyList<DetectedConnection> SplitJoint(DetectedConnection conn);

		/// <summary>
		/// Uses the as-modelled member ends and a null role lookup; a null segment-position
		/// argument falls back to the sourced positions.
		/// </summary>
		public ConnectionMapping Detect(SourceModelPhysical model)
		{
				return this.Detect(model, MemberEndPositions.AsModelled, null!, null);
		}

		public ConnectionMapping Detect(SourceModelPhysical model, MemberEndPositions endPositions, Func<int, ConnectedElementRole?>? decidedRoleOf = null, SegmentPositions? positions = null)
		{
				// A null positions argument means the segment positions come from the source
				// model.
				SegmentPositions settlePositions = positions ?? SegmentPositions.AsSourced;
				// The per-call state must be set before any helper below runs, because
				// BuildJoints, ClassifyRole and DropLeakedMembers all read it.
				this.EndPositions = endPositions;
				this.DecidedRoleOf = DecidedMemberRoles.For(model, decidedRoleOf);
				this.IsDerivedFromAnalytical = model.IsDerivedFromAnalytical;
				this.Stubs = MemberStubs.Find(model.Members.Values.ToList(), this.DecidedRoleOf, settlePositions);
				// Members and components are ordered by a zero-padded source-id key so that joint
				// building, component placement and tie-breaks do not depend on dictionary order.
				// For example, "M000000012" sorts before "M000000100".
				List<Member> allMembers = model.Members.Values.OrderBy<Member, string>(StableMemberKey, StringComparer.Ordinal).ToList<Member>();
				List<Entity> allComponents = model.ManufacturingComponents.Values.OrderBy<Entity, string>(StableComponentKey, StringComparer.Ordinal).ToList<Entity>();
				// Counts how many welds and fastener grids reference each part id, members and
				// plates alike. A member referenced by two welds and one grid gets 3.
				// SelectBearing uses the count as a tie-break.
				Dictionary<Guid, int> memberJoinCount = new Dictionary<Guid, int>();
				foreach (Entity item in allComponents)
				{
						if ((item is Weld) || (item is FastenerGrid))
						{
								foreach (Guid id in ConnectionDetectionBase.GetReferencedIds(item))
								{
										memberJoinCount[id] = memberJoinCount.GetValueOrDefault(id, 0) + 1;
								}
						}
				}

				_logger?.DetectionStarted(this.GetType().Name, allMembers.Count, allComponents.Count, _tolerance, _componentSearchRadius, _defaultCssHalfSize);
				List<JointData> joints = BuildJoints(allMembers);
				List<JointResult> detected = BuildDetectedConnections(joints, allMembers, memberJoinCount);

				(Dictionary<int, List<Entity>> byJoint, List<Entity> unassigned, Dictionary<Guid, int> componentToJoint, HashSet<Guid> cutRecoveredPlates) = AssignComponents(allComponents, detected);
				(detected, byJoint) = MergeCrossPlateSubJoints(allComponents, detected, byJoint, componentToJoint, memberJoinCount);
				(detected, byJoint) = MergeNonFabricatedSatelliteJoints(detected, byJoint, memberJoinCount, cutRecoveredPlates);
				(detected, byJoint) = MergeCoincidentMemberSetJoints(detected, byJoint, memberJoinCount);

				// Names are given by final position after merging, and byJoint is keyed by the
				// same index i. A joint without an entry gets an empty component list.
				List<DetectedConnection> mappedAll = detected.Select((jr, i) => new DetectedConnection
				{
						ConnectionPoint = jr.Joint.Location,
						Name = DetectedConnectionNames.Joint(i + 1),
						ConnectedMembers = jr.DetectedMembers,
						ManufacturingComponents = byJoint.TryGetValue(i, out List<Entity>? comps) ? comps : Array.Empty<Entity>(),
						NodeComponentHalfSize = jr.Joint.ComponentHalfSize
				}).ToList();
				// Leak pruning runs before the keep test, so a joint that loses members here can
				// drop to a single member and be discarded.
				List<DetectedConnection> withoutLeaks = DropLeakedMembers(mappedAll);

				// A connection is kept when it has at least two members or holds an anchor grid.
				// The discarded ones still go into the result as single-member connections, and
				// their components become unassigned.
				var discarded = withoutLeaks.Where(c => !IsKeptJoint(c.ConnectedMembers.Count, c.ManufacturingComponents)).ToList();
				var mapped = withoutLeaks.Where(c => IsKeptJoint(c.ConnectedMembers.Count, c.ManufacturingComponents)).ToList();

				if (_logger != null)
				{
						foreach (DetectedConnection connection in discarded)
						{
								_logger.JointDiscardedSingleMember(connection.Name, MemberNames(connection), connection.ManufacturingComponents.Count);
						}
				}

				// Runs only on kept connections, so ownership of member ends is judged among the
				// connections that will be output.
				mapped = ReclassifyOvershootContinuityAsTerminating(mapped);

				Dictionary<string, string> jointLocations = new Dictionary<string, string>();
				List<DetectedConnection> separatedAll = new List<DetectedConnection>(mapped.Count);
				foreach (DetectedConnection detectedConnection in mapped)
				{
						// Records the pre-split, pre-projection location, so every piece of one
						// joint is labelled with the same node in the summary log.
						string jointLocation = JointLabel(detectedConnection.ConnectionPoint);
						IReadOnlyList<DetectedConnection> pieces = SplitJoint(detectedConnection);
						if (_logger != null && pieces.Count > 1)
						{
								_logger.JointSplit(detectedConnection.Name, pieces.Count, string.Join(" | ", pieces.Select(p => p.Name + ": " + MemberNames(p))));
						}

						foreach (DetectedConnection piece in pieces)
						{
								jointLocations[piece.Name] = jointLocation;
						}

						separatedAll.AddRange(pieces);
				}
				mapped = separatedAll;
				// Projection runs after splitting, so each piece is moved onto the axis of its own
				// bearing member.
				mapped = ProjectConnectionPointsOntoBearingCentroidAxis(mapped, endPositions, settlePositions);

				// Lazy. It is enumerated when the result is built, after the discarded entries
				// have been replaced by projected copies that keep the same component lists.
				IEnumerable<Entity> unassignedSplit = discarded.SelectMany(c => c.ManufacturingComponents);
				List<DetectedConnection> discardedProjected = ProjectConnectionPointsOntoBearingCentroidAxis(discarded, endPositions, settlePositions);

				var result = new ConnectionMapping
				{
						Connections = mapped,
						UnassignedManufacturingComponents = unassigned.Concat(unassignedSplit).ToList(),
						DiscardedSingleMemberConnections = discardedProjected
				};

				if (_logger != null)
				{
						foreach (DetectedConnection connection in mapped)
						{
								Point3D point = connection.ConnectionPoint;
								// Pieces fall back to a label of their projected point when their
								// name is missing from the map.
								string jointLocation = jointLocations.TryGetValue(connection.Name, out string? node) ? node : JointLabel(point);
								_logger.DetectedConnectionSummary(connection.Name, point.X, point.Y, point.Z, jointLocation, MemberRoles(connection));
						}

						foreach (Entity component in result.UnassignedManufacturingComponents)
						{
								// Components that do not expose a source id are logged with 0.
								_logger.ComponentUnassigned(component.GetType().Name, (component as ISourceComponentIdentified)?.SourceId ?? 0, component.Id);
						}

						_logger.DetectionFinished(joints.Count, mapped.Count, result.UnassignedManufacturingComponents.Count);
				}

				return result;
		}

		/// <summary>
		/// Invariant culture, with at most three decimals and no trailing zeros. For example,
		/// (1.23456, 0, -2) becomes "(1.235, 0, -2)".
		/// </summary>
		private static string JointLabel(Point3D p) => FormattableString.Invariant($"({p.X:0.###}, {p.Y:0.###}, {p.Z:0.###})");

		private static string MemberNames(DetectedConnection c) => string.Join(", ", c.ConnectedMembers.Select(m => m.Member.Name));

		/// <summary>
		/// Produces entries such as "B1 (terminating, continuous, bearing)", with the role name
		/// lowercased and the flags appended only when set.
		/// </summary>
		private static string MemberRoles(DetectedConnection c) => string.Join(", ",
			c.ConnectedMembers.Select(m =>
			{
					var parts = new List<string> { m.Role.ToString().ToLowerInvariant() };
					if (m.IsContinuous) parts.Add("continuous");
					if (m.IsBearing) parts.Add("bearing");
					return m.Member.Name + " (" + string.Join(", ", parts) + ")";
			}));

		/// <summary>
		/// Removes members that leaked into a connection they are not fabricated at. A member is
		/// homed at a connection when one of that connection's components references it. A plain
		/// terminating member homed only elsewhere is dropped unless one of its ends is owned by
		/// this connection. Connections with fewer than two members pass through unchanged, as does
		/// any connection that would lose all its members.
		/// </summary>
		private List<DetectedConnection> DropLeakedMembers(List<DetectedConnection> candidates)
		{
				// Maps each referenced id to the indices of candidates whose components reference
				// it.
				Dictionary<Guid, HashSet<int>> homesByMember = new Dictionary<Guid, HashSet<int>>();
				for (int i = 0; i < candidates.Count; i++)
				{
					foreach (Entity component in candidates[i].ManufacturingComponents)
					{
						foreach (Guid id in ConnectionDetectionBase.GetReferencedIds(component))
						{
							if (!homesByMember.TryGetValue(id, out HashSet<int>? homes))
							{
								homesByMember[id] = homes = new HashSet<int>();
							}
							homes.Add(i);
						}
					}
				}
				// Lists every candidate that contains each member. Every member of every candidate
				// is indexed, so the later lookup cannot miss.
				Dictionary<Guid, List<DetectedConnection>> candidatesByMember = new Dictionary<Guid, List<DetectedConnection>>();
				foreach (DetectedConnection connection in candidates)
				{
					foreach (DetectedMember detectedMember in connection.ConnectedMembers)
					{
						if (!candidatesByMember.TryGetValue(detectedMember.Member.Id, out List<DetectedConnection>? seen))
						{
							candidatesByMember[detectedMember.Member.Id] = seen = new List<DetectedConnection>();
						}
						seen.Add(connection);
					}
				}

				List<DetectedConnection> result = new List<DetectedConnection>(candidates.Count);
				for (int i = 0; i < candidates.Count; i++)
				{
					DetectedConnection connection = candidates[i];
					if (connection.ConnectedMembers.Count < 2)
					{
						result.Add(connection);
						continue;
					}
					List<DetectedMember> retained = connection.ConnectedMembers.Where(dm =>
					{
							// When TryGetValue fails, homes is null, so a member referenced by no
							// component is neither homed here nor elsewhere and is kept.
							bool homedHere = homesByMember.TryGetValue(dm.Member.Id, out HashSet<int>? homes) && homes.Contains(i);
							bool homedElsewhere = homes is not null && homes.Any(h => h != i);
							// Stubs skip the role checks below: they stay only when referenced
							// here or not referenced anywhere else.
							if (this.Stubs.Contains(dm.Member.Id))
							{
									return homedHere || !homedElsewhere;
							}

							// Bearing members, continuous members and any role other than
							// Terminating are never dropped.
							if (dm.IsBearing || dm.IsContinuous || dm.Role != ConnectedElementRole.Terminating)
							{
									return true;
							}

							// A terminating member that ends at this connection stays even when
							// its fabrication is elsewhere.
							if (TerminatesAtOwnedConnection(dm.Member, connection, candidatesByMember[dm.Member.Id]))
							{
									return true;
							}

							return homedHere || !homedElsewhere;
					}).ToList();

					// Logs only partial drops. When nothing is retained the original members are
					// kept and nothing counts as leaked.
					if (_logger != null && retained.Count != connection.ConnectedMembers.Count && retained.Count > 0)
					{
							HashSet<Guid> keptIds = retained.Select(m => m.Member.Id).ToHashSet();
							foreach (DetectedMember leaked in connection.ConnectedMembers.Where(dm => !keptIds.Contains(dm.Member.Id)))
							{
									_logger.ConnectedMemberLeaked(connection.Name, leaked.Member.Name);
							}
					}

					result.Add(retained.Count == connection.ConnectedMembers.Count
							? connection
							: connection with { ConnectedMembers = retained.Count > 0 ? retained : connection.ConnectedMembers });
				}
				return result;
		}

		/// <summary>
		/// A member flagged continuous whose endpoint is actually owned by this connection is set
		/// to non-continuous. Its role and bearing flag are left as they are. The member list is
		/// copied only when a flag changes, so unchanged connections keep their instances.
		/// </summary>
		private List<DetectedConnection> ReclassifyOvershootContinuityAsTerminating(List<DetectedConnection> connections)
		{
				Dictionary<Guid, List<DetectedConnection>> seen = new Dictionary<Guid, List<DetectedConnection>>();
				foreach (DetectedConnection c in connections)
				{
						foreach (DetectedMember m in c.ConnectedMembers)
						{
								if (!seen.TryGetValue(m.Member.Id, out List<DetectedConnection>? list))
								{
										seen[m.Member.Id] = list = new List<DetectedConnection>();
								}
								list.Add(c);
						}
				}

				List<DetectedConnection> result = new List<DetectedConnection>(connections.Count);
				foreach (DetectedConnection c in connections)
				{
						List<DetectedMember>? adjusted = null;
						for (int i = 0; i < c.ConnectedMembers.Count; i++)
						{
								DetectedMember m = c.ConnectedMembers[i];
								// seen always has an entry for m, because every member of every
								// connection was indexed above.
								if (m.IsContinuous && TerminatesAtOwnedConnection(m.Member, c, seen[m.Member.Id]))
								{
										adjusted ??= new List<DetectedMember>(c.ConnectedMembers);
										adjusted[i] = m with { IsContinuous = false };
								}
						}
						result.Add(adjusted is null ? c : c with { ConnectedMembers = adjusted });
				}
				return result;
		}

		/// <summary>
		/// True when either endpoint of the member has this connection as its nearest among the
		/// member's connections and lies within MemberEndTerminationMargin. A member without
		/// endpoints never terminates here.
		/// </summary>
		private bool TerminatesAtOwnedConnection(Member member, DetectedConnection here, List<DetectedConnection> memberConnections)
		{
			(Point3D Start, Point3D End)? endpoints = TryGetEndpoints(member, this.EndPositions);
			if (!endpoints.HasValue)
			{
					return false;
			}
			(Point3D start, Point3D end) = endpoints.Value;
			return EndpointOwnedHere(start, here, memberConnections) || EndpointOwnedHere(end, here, memberConnections);
		}

		/// <summary>
		/// Finds the connection nearest to the endpoint. Distances within GeometryTieTolerance are
		/// broken by the smaller coordinate tuple rounded to 6 decimals (X, then Y, then Z), so the
		/// result does not depend on list order. The owner is matched by reference, so
		/// memberConnections must hold the same instances as here. An empty list gives false.
		/// </summary>
		private static bool EndpointOwnedHere(Point3D endpoint, DetectedConnection here, List<DetectedConnection> memberConnections)
		{
				DetectedConnection? owner = null;
				double bestDistance = double.MaxValue;
				(double X, double Y, double Z) bestLocation = default;
				foreach (DetectedConnection c in memberConnections)
				{
						double distance = Geometry3DMath.Distance(endpoint, c.ConnectionPoint);
						(double X, double Y, double Z) location = (Math.Round(c.ConnectionPoint.X, 6), Math.Round(c.ConnectionPoint.Y, 6), Math.Round(c.ConnectionPoint.Z, 6));
						if (owner is null || distance < bestDistance - GeometryTieTolerance || (Math.Abs(distance - bestDistance) <= GeometryTieTolerance && location.CompareTo(bestLocation) < 0))
						{
								bestDistance = distance;
								owner = c;
								bestLocation = location;
						}
				}
				return ReferenceEquals(owner, here) && bestDistance <= MemberEndTerminationMargin;
		}

		/// <summary>
		/// Averages one point per fastener grid, weld, plate or solid block: the LCS origin, or the
		/// weld midpoint. Other types are ignored, and fallback is returned when nothing counts.
		/// With a positive nodeComponentHalfSize, welds with fewer than two parts whose midpoint
		/// lies outside that box around fallback are skipped. For example, with half size 0.5 and
		/// fallback at the origin, a one-part weld centred at (0.6, 0, 0) is left out.
		/// </summary>
		protected static Point3D ComponentsCentroid(IReadOnlyList<Entity> components, Point3D fallback, double nodeComponentHalfSize = 0)
		{
				double sx = 0, sy = 0, sz = 0;
				int n = 0;
				bool IsForeignDegenerateWeld(Weld w) =>
						nodeComponentHalfSize > 0 && w.ConnectedParts.Count < 2 &&
						!(Math.Abs(Midpoint(w.Start, w.End).X - fallback.X) <= nodeComponentHalfSize &&
						Math.Abs(Midpoint(w.Start, w.End).Y - fallback.Y) <= nodeComponentHalfSize &&
						Math.Abs(Midpoint(w.Start, w.End).Z - fallback.Z) <= nodeComponentHalfSize);
				void Add(Point3D p) { sx += p.X; sy += p.Y; sz += p.Z; n++; }
				foreach (Entity c in components)
				{
						if (c is FastenerGrid f) { Add(f.LCS.Origin); continue; }
						if (c is Weld w) { if (IsForeignDegenerateWeld(w)) continue; Add(Midpoint(w.Start, w.End)); continue; }
						if (c is Plate pl) { Add(pl.LCS.Origin); continue; }
						if (c is SolidBlock b) { Add(b.LCS.Origin); }
				}
				return n == 0 ? fallback : new Point3D(sx / n, sy / n, sz / n);
		}

		/// <summary>
		/// Moves fastener assemblies between framing nodes, then weld assemblies between nodes.
		/// Both steps mutate byJoint and componentToJoint in place. It then fuses the joints still
		/// bridged by a weld or grid. Welds that could not be moved are reported against the final
		/// fusion, so welds whose joints were fused meanwhile are not reported. Joints are
		/// re-indexed only when something fused.
		/// </summary>
		private (List<JointResult> Joints, Dictionary<int, List<Entity>> ByJoint) MergeCrossPlateSubJoints(
			IReadOnlyList<Entity> allComponents,
			List<JointResult> joints,
			Dictionary<int, List<Entity>> byJoint,
			Dictionary<Guid, int> componentToJoint,
			IReadOnlyDictionary<Guid, int> memberJoinCount)
		{
			if (joints.Count <= 1)
			{
					return (joints, byJoint);
			}

			// Index of every component by id, used to resolve referenced ids into plates.
			Dictionary<Guid, Entity> componentById = new Dictionary<Guid, Entity>();
			foreach (Entity component in allComponents)
			{
					componentById[component.Id] = component;
			}

			UnionFindG assemblies = BuildAssemblies(allComponents, componentById);

			Dictionary<Guid, int> movedInto = new Dictionary<Guid, int>();
			MoveFastenerAssembliesBetweenFramingNodes(allComponents, joints, byJoint, componentToJoint, componentById, assemblies, movedInto);
			List<(Weld Weld, string Why)> stranded = MoveWeldAssembliesBetweenNodes(allComponents, joints, byJoint, componentToJoint, componentById, assemblies, movedInto);

			(UnionFind fused, bool any) = FuseBridgedSubJoints(allComponents, joints, componentToJoint, componentById, true);
			this.ReportWeldsLeftBridgingNodes(stranded, joints, componentToJoint, componentById, fused);
			if (!any)
			{
					return (joints, byJoint);
			}

			return FuseJointGroups(fused, joints, byJoint, memberJoinCount);
		}

		/// <summary>
		/// For each weld or fastener grid, takes the joints holding its plate operands plus its own
		/// joint, and unions each pair of them. Pairs farther apart than NodeLocalGate are unioned
		/// only for a fastener grid whose plate operands are all within the search radius, so a
		/// weld never fuses joints beyond the gate. For example, with half sizes 0.3 and 0.25 and
		/// tolerance 0.1 the gate is 0.65, and joints 0.8 apart fuse only through such a grid. The
		/// trace flag limits logging to the final call.
		/// </summary>
		private (UnionFind Fused, bool Any) FuseBridgedSubJoints(
			IReadOnlyList<Entity> allComponents,
			List<JointResult> joints,
			IReadOnlyDictionary<Guid, int> componentToJoint,
			IReadOnlyDictionary<Guid, Entity> componentById,
			bool trace)
		{
			UnionFind fused = new UnionFind(joints.Count);
			bool any = false;
			foreach (Entity component in allComponents)
			{
				if ((component is Weld) || (component is FastenerGrid))
				{
					List<int> bridged = ConnectionDetectionBase.BridgedJoints(component, componentToJoint, componentById);
					if (bridged.Count < 2)
					{
						continue;
					}
					bool reachesOperands = component is FastenerGrid fastener && FastenerReachesOperands(fastener, componentById);
					for (int a = 0; a < bridged.Count; a++)
					{
						for (int b = a + 1; b < bridged.Count; b++)
						{
							int first = bridged[a];
							int second = bridged[b];
							// Skips pairs already joined, so the beyond-gate log fires once per
							// newly fused pair.
							if (fused.Find(first) == fused.Find(second))
							{
								continue;
							}
							double localGate = NodeLocalGate(joints[first].Joint, joints[second].Joint);
							double separation = Geometry3DMath.Distance(joints[first].Joint.Location, joints[second].Joint.Location);
							if (separation > localGate && !reachesOperands)
							{
								continue;
							}
							if (separation > localGate && trace)
							{
								_logger?.SubJointsFusedByFastenerBeyondGate(JointLabel(joints[first].Joint.Location), JointLabel(joints[second].Joint.Location), separation, localGate);
							}
							fused.Union(first, second);
							any = true;
						}
					}
				}
			}
			return (fused, any);
		}

		/// <summary>
		/// Returns the distinct joints of the component's plate operands, plus its own joint when
		/// it is placed and not already listed.
		/// </summary>
		private static List<int> BridgedJoints(Entity component, IReadOnlyDictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById)
		{
			List<int> bridged = ConnectionDetectionBase.PlateOperandJoints(component, componentToJoint, componentById);
			if (componentToJoint.TryGetValue(component.Id, out int own) && !bridged.Contains(own))
			{
				bridged.Add(own);
			}
			return bridged;
		}

		/// <summary>
		/// Only plate operands that are already placed count. Member references are ignored.
		/// </summary>
		private static List<int> PlateOperandJoints(Entity component, IReadOnlyDictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById) =>
					(from id in ConnectionDetectionBase.GetReferencedIds(component)
					 where componentById.TryGetValue(id, out Entity? operand) && operand is Plate
					 where componentToJoint.ContainsKey(id)
					 select componentToJoint[id]).Distinct().ToList();

		// Two joints are the two ends of one member run (only a terminal weld/plate sits between
		// them) when the gap between them is no longer than their two node-block half-sizes plus
		// the search tolerance; beyond that a weld of one node is a genuine joiner to the other.
		private double NodeLocalGate(JointData a, JointData b) => a.HalfSize + b.HalfSize + _tolerance;

		// Weld chains are handled by MoveWeldAssembliesBetweenNodes.
		private void MoveFastenerAssembliesBetweenFramingNodes(IReadOnlyList<Entity> allComponents, List<JointResult> joints, Dictionary<int, List<Entity>> byJoint, Dictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById, UnionFindG assemblies, Dictionary<Guid, int> movedInto)
		{
				// A framing node has at least two terminating members that do not pass through.
				bool Framing(int joint) => joints[joint].DetectedMembers.Count(dm => dm.Role == ConnectedElementRole.Terminating && !dm.IsContinuous) >= 2;
				// Acts only on a fastener grid that reaches all its plate operands and bridges
				// exactly two joints lying beyond the gate, both of them framing nodes. The parts
				// of its plate assembly that sit at the other joint are moved to the home joint
				// chosen by AssemblyHome, which counts the live component lists. The move is
				// recorded in movedInto so the weld pass keeps the assembly together.
				foreach (Entity component in allComponents)
				{
						if (component is not FastenerGrid fastener || !FastenerReachesOperands(fastener, componentById))
						{
								continue;
						}
						List<int> bridged = ConnectionDetectionBase.BridgedJoints(fastener, componentToJoint, componentById);
						if (bridged.Count != 2)
						{
								continue;
						}
						int first = bridged[0];
						int second = bridged[1];
						double localGate = NodeLocalGate(joints[first].Joint, joints[second].Joint);
						double separation = Geometry3DMath.Distance(joints[first].Joint.Location, joints[second].Joint.Location);
						if (separation <= localGate || !Framing(first) || !Framing(second))
						{
							continue;
						}

						Guid assembly = assemblies.Find(fastener.Id);
						List<Entity> parts = AssemblyParts(allComponents, assemblies, assembly);
						int home = AssemblyHome(parts, first, second, joints, joint => byJoint.TryGetValue(joint, out List<Entity>? h) ? h.Count : 0);
						int source = home == first ? second : first;
						// Only parts currently at the source joint move; parts already at the home
						// or at a third joint stay where they are.
						List<Entity> parsToMove = PartsIn(parts, source, componentToJoint);
						MoveParts(parsToMove, source, home, byJoint, componentToJoint);
						movedInto[assembly] = home;
						_logger?.FastenerAssemblyMovedBetweenNodes(JointLabel(joints[source].Joint.Location), JointLabel(joints[home].Joint.Location), separation, localGate, parsToMove.Count);
				}
		}

		// Returns the welds no direction could take, for the trace.
		private List<(Weld Weld, string Why)> MoveWeldAssembliesBetweenNodes(IReadOnlyList<Entity> allComponents, List<JointResult> joints, Dictionary<int, List<Entity>> byJoint, Dictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById, UnionFindG assemblies, Dictionary<Guid, int> movedInto)
		{
				// Snapshot of component counts taken before any weld move, so every home decision
				// in this pass uses the original fabrication counts.
				Dictionary<int, int> fabrication = byJoint.ToDictionary(kv => kv.Key, kv => kv.Value.Count);
				var stranded = new List<(Weld, string)>();
				// The bridging state is recomputed after each move, so later welds see joints
				// whose plate operands now sit together.
				UnionFind current = this.FuseBridgedSubJoints(allComponents, joints, componentToJoint, componentById, false).Fused;
				foreach (Entity component in allComponents)
				{
						if (component is not Weld weld)
						{
								continue;
						}
						// Null when the weld has no placed plate operand, is itself unplaced, or
						// all its plate joints are already fused with its own joint.
						var bridge = WeldBridge(weld, componentToJoint, componentById, current);
						if (bridge is null)
						{
								continue;
						}
						(int own, List<int> far, bool unreachable) = bridge.Value;
						if (far.Count > 1)
						{
								stranded.Add((weld, "severalFarJoints"));
								continue;
						}
						// A weld that reaches no plate (a detached construction weld) carries nothing
						// of its stack; it stays at its packet instead of riding a chain to another node.
						if (!WeldReachesPlates(weld, componentById))
						{
								stranded.Add((weld, "reach"));
								continue;
						}
						Guid assembly = assemblies.Find(weld.Id);
						int joint = far[0];
						// If a fastener or an earlier weld already moved this assembly to a third
						// joint, the weld is left alone rather than splitting the assembly again.
						int heldAt = movedInto.GetValueOrDefault(assembly, -1);
						if (heldAt >= 0 && heldAt != own && heldAt != joint)
						{
								stranded.Add((weld, "alreadyMoved"));
								continue;
						}
						List<Entity> parts = AssemblyParts(allComponents, assemblies, assembly);
						// When the member and fabrication counts are equal, the joint with the
						// lower rounded location becomes the home.
						int home = AssemblyHome(parts, own, joint, joints, currentJoint => fabrication.GetValueOrDefault(currentJoint));

						bool movedByThisWeld = false;
						bool boxBlocked = false;
						// Tries the move toward the home first and the opposite direction second.
						// When the home is the weld's own joint, the far side is pulled in first;
						// otherwise the weld's side goes to the far joint first.
						foreach ((int source, int target) in home == own ? new[] { (joint, own), (own, joint) } : new[] { (own, joint), (joint, own) })
						{
								// Once an assembly has moved, only moves into the joint it already
								// went to are allowed.
								if (heldAt >= 0 && target != heldAt)
								{
										continue;
								}
								List<Entity>? side = this.WeldedSideToMove(allComponents, parts, source, target, joints, byJoint, componentToJoint);
								if (side is null)
								{
										continue;
								}
								// When none of the weld's plate joints is fused with its own
								// joint, every part moved must have a position inside the target's
								// component box.
								if (unreachable && !side.All(part => LiesInComponentBox(part, joints[target].Joint)))
								{
										boxBlocked = true;
										continue;
								}

								MoveParts(side, source, target, byJoint, componentToJoint);
								movedInto[assembly] = target;
								current = this.FuseBridgedSubJoints(allComponents, joints, componentToJoint, componentById, false).Fused;
								_logger?.WeldAssemblyMovedBetweenNodes(weld.Name, JointLabel(joints[source].Joint.Location), JointLabel(joints[target].Joint.Location), Geometry3DMath.Distance(joints[own].Joint.Location, joints[joint].Joint.Location), NodeLocalGate(joints[own].Joint, joints[joint].Joint), side.Count);
								movedByThisWeld = true;
								break;
						}
						// "box" means a direction was refused only by the box test; "guard" means
						// WeldedSideToMove refused every direction or heldAt excluded them.
						if (!movedByThisWeld)
						{
								stranded.Add((weld, boxBlocked ? "box" : "guard"));
						}
				}
				return stranded;
		}

		/// <summary>
		/// Parts without positions, such as cuts, count as inside. Otherwise one position inside
		/// the component box is enough.
		/// </summary>
		private static bool LiesInComponentBox(Entity part, JointData joint)
		{
				IReadOnlyList<Point3D> positions = GetOwnPositions(part);
				return positions is not { Count: > 0 } || positions.Any(joint.ContainsComponent);
		}

		/// <summary>
		/// Re-evaluates each stranded weld against the final fusion and logs only the first far
		/// joint, with its distance, gate and reason code.
		/// </summary>
		private void ReportWeldsLeftBridgingNodes(List<(Weld Weld, string Why)> stranded, List<JointResult> joints, IReadOnlyDictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById, UnionFind fused)
		{
				foreach ((Weld weld, string why) in stranded)
				{
						var bridge = WeldBridge(weld, componentToJoint, componentById, fused);
						if (bridge is null)
						{
								continue;
						}
						(int own, List<int> far, _) = bridge.Value;
						_logger?.WeldLeftBridgingNodes(weld.Name, JointLabel(joints[own].Joint.Location), JointLabel(joints[far[0]].Joint.Location), Geometry3DMath.Distance(joints[own].Joint.Location, joints[far[0]].Joint.Location), NodeLocalGate(joints[own].Joint, joints[far[0]].Joint), why);
				}
		}

		/// <summary>
		/// Unreachable is true when every plate operand's joint is in another fused group. For
		/// example, operands at joints 2 and 5 with the weld at 2 and nothing fused give Far [5]
		/// and Unreachable false.
		/// </summary>
		private static (int Own, List<int> Far, bool Unreachable)? WeldBridge(Weld weld, IReadOnlyDictionary<Guid, int> componentToJoint, IReadOnlyDictionary<Guid, Entity> componentById, UnionFind fused)
		{
				List<int> operands = ConnectionDetectionBase.PlateOperandJoints(weld, componentToJoint, componentById);
				if (operands.Count == 0 || !componentToJoint.TryGetValue(weld.Id, out int own))
				{
						return null;
				}
				List<int> far = operands.Where(j => fused.Find(j) != fused.Find(own)).ToList();
				return far.Count == 0 ? null : (own, far, far.Count == operands.Count);
		}

		/// <summary>
		/// The side is the assembly's parts at the source joint, plus the source joint's cuts whose
		/// modified object is one of those plates. It is refused when the target would not be kept
		/// (fewer than two distinct members and no anchor grid). It is also refused when the side
		/// holds an anchor grid, or references a member present at the source but not at the
		/// target, which would pull that member's fabrication away from it.
		/// </summary>
		private List<Entity>? WeldedSideToMove(IReadOnlyList<Entity> allComponents, IReadOnlyList<Entity> parts, int source, int target, List<JointResult> joints, Dictionary<int, List<Entity>> byJoint, IReadOnlyDictionary<Guid, int> componentToJoint)
		{
				List<Entity> side = PartsIn(parts, source, componentToJoint);
				HashSet<Guid> sidePlates = side.OfType<Plate>().Select(p => p.Id).ToHashSet();
				side.AddRange(byJoint[source].Where(c => c is CutBase cut && sidePlates.Contains(cut.ModifiedObject.Id) && !side.Contains(c)));
				HashSet<Guid> targetMembers = joints[target].DetectedMembers.Select(dm => dm.Member.Id).ToHashSet();
				HashSet<Guid> comeWith = joints[source].DetectedMembers.Select(dm => dm.Member.Id).Where(id => !targetMembers.Contains(id)).ToHashSet();
				var targetReceives = IsKeptJoint(targetMembers.Count, byJoint[target]);
				var comesWithWhatItSits = !ConnectionDetectionBase.HasAnchorGrid(side) && !side.SelectMany(ConnectionDetectionBase.GetReferencedIds).Any(comeWith.Contains);
				if (!targetReceives || !comesWithWhatItSits)
				{
						return null;
				}

				// The final check makes sure the move does not stretch any bond beyond the gate.
				return this.LeavesNothingBoundBehind(side, target, allComponents, joints, componentToJoint) ? side : null;
		}

		/// <summary>
		/// Checks every component that is in the side or references it. Each other placed component
		/// it touches, the holder included, must sit at the target or at a joint within the gate of
		/// the target. Member ids are not keys of componentToJoint, so member references are
		/// skipped.
		/// </summary>
		private bool LeavesNothingBoundBehind(List<Entity> side, int target, IReadOnlyList<Entity> allComponents, List<JointResult> joints, IReadOnlyDictionary<Guid, int> componentToJoint)
		{
				HashSet<Guid> footprint = side.Select(c => c.Id).ToHashSet();
				foreach (Entity holder in allComponents)
				{
						List<Guid> refs = ConnectionDetectionBase.GetReferencedIds(holder).ToList();
						if (!footprint.Contains(holder.Id) && !refs.Any(footprint.Contains))
						{
								continue;
						}
						foreach (Guid id in refs.Append(holder.Id))
						{
								if (footprint.Contains(id) || !componentToJoint.TryGetValue(id, out int joint) || joint == target)
								{
										continue;
								}
								if (this.BeyondGate(joints[target].Joint, joints[joint].Joint))
								{
										return false;
								}
						}
				}
				return true;
		}


		/// <summary>
		/// True when the centres are farther apart than NodeLocalGate of the two joints.
		/// </summary>
		private bool BeyondGate(JointData a, JointData b) => Geometry3DMath.Distance(a.Location, b.Location) > this.NodeLocalGate(a, b);

		/// <summary>
		/// Links each weld and fastener grid to its plate operands, and each cut to its cutting
		/// object when that is a plate, so a plate stack and its joiners share one root. Components
		/// that take part in no union are not added.
		/// </summary>
		private static UnionFindG BuildAssemblies(IReadOnlyList<Entity> allComponents, IReadOnlyDictionary<Guid, Entity> componentById)
		{
				UnionFindG uf = new UnionFindG();
				foreach (Entity component in allComponents)
				{
						// Weld, fastener and cut chains join an assembly only through plate operands.
						foreach (Guid id in JoinerOperands(component) ?? CutCuttingObject(component) ?? Array.Empty<Guid>())
						{
								if (componentById.TryGetValue(id, out Entity? operand) && operand is Plate)
								{
										uf.Union(component.Id, id);
								}
						}
				}
				return uf;
		}

		/// <summary>
		/// Scans allComponents, so parts come back in the stable component order. Only ids added by
		/// a union are considered.
		/// </summary>
		private static List<Entity> AssemblyParts(IReadOnlyList<Entity> allComponents, UnionFindG assemblies, Guid assembly) =>
				allComponents.Where(c => assemblies.Contains(c.Id) && assemblies.Find(c.Id) == assembly).ToList();

		/// <summary>
		/// Keeps the parts currently placed at the given joint; unplaced parts are excluded.
		/// </summary>
		private static List<Entity> PartsIn(IEnumerable<Entity> parts, int joint, IReadOnlyDictionary<Guid, int> componentToJoint) =>
				parts.Where(c => componentToJoint.TryGetValue(c.Id, out int held) && held == joint).ToList();

		/// <summary>
		/// Callers pass parts currently held at source. componentToJoint is updated along with both
		/// lists so later bridging checks see the move.
		/// </summary>
		private static void MoveParts(IReadOnlyList<Entity> parts, int source, int target, Dictionary<int, List<Entity>> byJoint, Dictionary<Guid, int> componentToJoint)
		{
				foreach (Entity part in parts)
				{
						byJoint[source].Remove(part);
						byJoint[target].Add(part);
						componentToJoint[part.Id] = target;
				}
		}

		// The home is the joint with more of its own members referenced by the parts, else the
		// one holding more parts, else the lower coordinate.
		private static int AssemblyHome(IReadOnlyList<Entity> parts, int a, int b, List<JointResult> joints, Func<int, int> fabricationCount)
		{
				HashSet<Guid> refs = parts.SelectMany(GetReferencedIds).ToHashSet();
				HashSet<Guid> membersA = joints[a].DetectedMembers.Select(dm => dm.Member.Id).Where(refs.Contains).ToHashSet();
				HashSet<Guid> membersB = joints[b].DetectedMembers.Select(dm => dm.Member.Id).Where(refs.Contains).ToHashSet();
				// Counts members that are referenced by the parts and appear at only one of the
				// two joints. For example, parts referencing A, B and C, with joint a holding A
				// and B and joint b holding B and C, give 1 to 1, so the fabrication count
				// decides.
				int majorityA = membersA.Count(id => !membersB.Contains(id));
				int majorityB = membersB.Count(id => !membersA.Contains(id));
				if (majorityA != majorityB)
				{
						return majorityA > majorityB ? a : b;
				}
				int fabrication = fabricationCount(a), fabricationB = fabricationCount(b);
				if (fabrication != fabricationB)
				{
						return fabrication > fabricationB ? a : b;
				}
				Point3D pa = joints[a].Joint.Location, pb = joints[b].Joint.Location;
				// When all else is equal, the smaller rounded location wins. For example, a at (1,
				// 0, 0) and b at (0, 5, 0) returns b.
				return (Math.Round(pa.X, 6), Math.Round(pa.Y, 6), Math.Round(pa.Z, 6)).CompareTo((Math.Round(pb.X, 6), Math.Round(pb.Y, 6), Math.Round(pb.Z, 6))) > 0 ? b : a;
		}



		/// <summary>
		/// Builds one joint per union root. A single joint keeps its JointResult and component list
		/// under its new index. A group is rebuilt with merged joint data, its members are
		/// reclassified and a new bearing member is chosen against the larger box, and its
		/// component lists are concatenated without duplicates.
		/// </summary>
		private (List<JointResult> Joints, Dictionary<int, List<Entity>> ByJoint) FuseJointGroups(
			UnionFind uf,
			List<JointResult> joints,
			Dictionary<int, List<Entity>> byJoint,
			IReadOnlyDictionary<Guid, int> memberJoinCount)
		{
			// Group joint indices by their union root.
			Dictionary<int, List<int>> groups = new Dictionary<int, List<int>>();
			for (int i = 0; i < joints.Count; i++)
			{
				int root = uf.Find(i);
				if (!groups.TryGetValue(root, out List<int>? list))
				{
					groups[root] = list = new List<int>();
				}
				list.Add(i);
			}

			List<JointResult> mergedJoints = new List<JointResult>();
			Dictionary<int, List<Entity>> mergedByJoint = new Dictionary<int, List<Entity>>();
			int newIndex = 0;

			foreach (List<int> group in groups.Values)
			{
				if (group.Count == 1)
				{
					int oldIndex = group[0];
					mergedJoints.Add(joints[oldIndex]);
					mergedByJoint[newIndex] = byJoint.TryGetValue(oldIndex, out List<Entity>? comps) ? comps : new List<Entity>();
					newIndex++;
					continue;
				}

				JointData fusedJoint = this.MergeJointData(group.Select(i => joints[i].Joint));

				// A member counts as continuous in the fused joint only if it was continuous at
				// every sub-joint holding it. For example, a column that passes one sub-joint but
				// ends at another becomes non-continuous.
				List<(Member Member, bool IsContinuous)> merged = group
						.SelectMany(i => joints[i].DetectedMembers)
						.GroupBy(dm => dm.Member.Id)
						.Select(g => (Member: g.First().Member, IsContinuous: g.All(dm => dm.IsContinuous)))
						.ToList();

				// Roles are reclassified against the fused box because it may now contain both
				// ends of a member, making it out of scope.
				List<(Member Member, bool IsContinuous)> bearingCandidates = merged
						.Where(x => this.ClassifyRole(x.Member, x.IsContinuous, fusedJoint) != ConnectedElementRole.OutOfScope)
						.ToList();

				Member? bearing = ConnectionDetectionBase.SelectBearing(bearingCandidates, fusedJoint, memberJoinCount, this.EndPositions);

				List<DetectedMember> allMembers = merged
						.Select(x => new DetectedMember
						{
								Member = x.Member,
								Role = this.ClassifyRole(x.Member, x.IsContinuous, fusedJoint),
								IsContinuous = x.IsContinuous,
								IsBearing = ReferenceEquals(x.Member, bearing)
						})
						.ToList();

				mergedJoints.Add(new JointResult(fusedJoint, allMembers));
				mergedByJoint[newIndex] = group
						.SelectMany(i => byJoint.TryGetValue(i, out List<Entity>? comps) ? comps : Enumerable.Empty<Entity>())
						.Distinct()
						.ToList();
				newIndex++;
			}

			return (mergedJoints, mergedByJoint);
		}

		/// <summary>
		/// Merges a joint that has components but no fabrication into the nearest fabricated joint
		/// that shares at least one member and lies within the gate. Ties are broken by the rounded
		/// location. Only fabricated joints can host, so satellites never chain through each other.
		/// Joints with no components are left alone.
		/// </summary>
		private (List<JointResult> Joints, Dictionary<int, List<Entity>> ByJoint) MergeNonFabricatedSatelliteJoints(
			List<JointResult> joints,
			Dictionary<int, List<Entity>> byJoint,
			IReadOnlyDictionary<Guid, int> memberJoinCount,
			IReadOnlySet<Guid> cutRecoveredPlates)
		{
			if (joints.Count <= 1)
			{
				return (joints, byJoint);
			}

			// Welds, fastener grids, solid blocks and plates count as fabrication; cuts and anchor
			// grids do not.
			bool HasBearingFabrication(IReadOnlyList<Entity> comps) => comps.Any(c => c is Weld || c is FastenerGrid || c is SolidBlock ||
					// A plate recovered through a cut does not count as fabrication on its own.
					(c is Plate p && !cutRecoveredPlates.Contains(p.Id)));

			bool[] fabricated = new bool[joints.Count];
			for (int i = 0; i < joints.Count; i++)
			{
					fabricated[i] = byJoint.TryGetValue(i, out List<Entity>? comps) && HasBearingFabrication(comps);
			}

			UnionFind uf = new UnionFind(joints.Count);
			bool anyMerge = false;

			for (int i = 0; i < joints.Count; i++)
			{
					if (!fabricated[i] && byJoint.TryGetValue(i, out List<Entity>? comps) && comps.Count > 0)
					{
							HashSet<Guid> satMembers = joints[i].DetectedMembers.Select(m => m.Member.Id).ToHashSet();

							int host = -1;
							double bestDistance = double.MaxValue;
							(double X, double Y, double Z) bestLocation = default;
							for (int j = 0; j < joints.Count; j++)
							{
									if (j == i || !fabricated[j])
									{
											continue;
									}

									if (!joints[j].DetectedMembers.Any(m => satMembers.Contains(m.Member.Id)))
									{
											continue;
									}

									double localGate = NodeLocalGate(joints[i].Joint, joints[j].Joint);
									double distance = Geometry3DMath.Distance(joints[i].Joint.Location, joints[j].Joint.Location);
									if (distance > localGate)
									{
											continue;
									}

									Point3D location = joints[j].Joint.Location;
									(double X, double Y, double Z) rounded = (Math.Round(location.X, 6), Math.Round(location.Y, 6), Math.Round(location.Z, 6));
									if (host < 0 || distance < bestDistance - GeometryTieTolerance || (Math.Abs(distance - bestDistance) <= GeometryTieTolerance && rounded.CompareTo(bestLocation) < 0))
									{
											bestDistance = distance;
											host = j;
											bestLocation = rounded;
									}
							}

							if (host >= 0)
							{
									uf.Union(i, host);
									anyMerge = true;
							}
					}
			}

			if (!anyMerge)
			{
				return (joints, byJoint);
			}

			return FuseJointGroups(uf, joints, byJoint, memberJoinCount);
		}

		/// <summary>
		/// Fuses joints whose terminating-role member sets are identical, hold at least two
		/// members, and lie within the gate. For example, two joints 0.3 apart, each with half size
		/// 0.2 and terminating set {B1, C1}, have gate 0.5 with tolerance 0.1 and are fused.
		/// Union-find makes the grouping transitive.
		/// </summary>
		private (List<JointResult> Joints, Dictionary<int, List<Entity>> ByJoint) MergeCoincidentMemberSetJoints(List<JointResult> joints, Dictionary<int, List<Entity>> byJoint, IReadOnlyDictionary<Guid, int> memberJoinCount)
		{
			if (joints.Count <= 1)
			{
					return (joints, byJoint);
			}

			HashSet<Guid>[] continuousSets = new HashSet<Guid>[joints.Count];
			for (int i = 0; i < joints.Count; i++)
			{
					continuousSets[i] = joints[i].DetectedMembers
							.Where(dm => dm.Role == ConnectedElementRole.Terminating)
							.Select(dm => dm.Member.Id)
							.ToHashSet();
			}

			UnionFind uf = new UnionFind(joints.Count);
			bool anyMerge = false;

			for (int i = 0; i < joints.Count; i++)
			{
					if (continuousSets[i].Count < 2)
					{
							continue;
					}
					for (int j = i + 1; j < joints.Count; j++)
					{
							if (uf.Find(i) == uf.Find(j))
							{
									continue;
							}
							// The count comparison is a cheap rejection before SetEquals.
							if (continuousSets[j].Count != continuousSets[i].Count || !continuousSets[i].SetEquals(continuousSets[j]))
							{
									continue;
							}
							double localGate = NodeLocalGate(joints[i].Joint, joints[j].Joint);
							if (Geometry3DMath.Distance(joints[i].Joint.Location, joints[j].Joint.Location) <= localGate)
							{
									uf.Union(i, j);
									anyMerge = true;
							}
					}
			}

			if (!anyMerge)
			{
					return (joints, byJoint);
			}

			return FuseJointGroups(uf, joints, byJoint, memberJoinCount);
		}

		/// <summary>
		/// A plate's distance is taken to the nearest of its origin and outline vertices, measured
		/// from the grid origin.
		/// </summary>
		private bool FastenerReachesOperands(FastenerGrid fastener, IReadOnlyDictionary<Guid, Entity> componentById)
		{
				return this.PlatesWithinReach(fastener, componentById, plate => GetPlatePositions(plate).Min(p => Geometry3DMath.Distance(fastener.LCS.Origin, p)));
		}

		/// <summary>
		/// Measures from the weld midpoint to the plate surface or outline through DistanceToPlate.
		/// </summary>
		private bool WeldReachesPlates(Weld weld, IReadOnlyDictionary<Guid, Entity> componentById)
		{
				Point3D weldCentre = Midpoint(weld.Start, weld.End);
				return this.PlatesWithinReach(weld, componentById, plate => DistanceToPlate(weldCentre, plate));
		}

		/// <summary>
		/// Returns false as soon as one plate operand lies beyond the search radius. It also
		/// returns false when no plate operand exists. Non-plate references are ignored.
		/// </summary>
		private bool PlatesWithinReach(Entity component, IReadOnlyDictionary<Guid, Entity> componentById, Func<Plate, double> distance)
		{
				bool operandSeen = false;
				foreach (Guid id in ConnectionDetectionBase.GetReferencedIds(component))
				{
						if (componentById.TryGetValue(id, out Entity? operand) && operand is Plate plate)
						{
								operandSeen = true;
								if (distance(plate) > this._componentSearchRadius)
								{
										return false;
								}
						}
				}
				return operandSeen;
		}

		/// <summary>
		/// Expresses the point in the plate's local XY. Inside the outline the result is the
		/// perpendicular distance along the local Z; outside it is the distance to the outline
		/// edges. For example, a point 0.02 above the interior gives 0.02.
		/// </summary>
		private static double DistanceToPlate(Point3D point, Plate plate)
		{
				Vector3D toPoint = Geometry3DMath.Subtract(point, plate.LCS.Origin);
				if (!OperationConverterHelpers.PointInPolygon(OperationConverterHelpers.OutlineVertices(plate.Geometry), Geometry3DMath.Dot(toPoint, plate.LCS.XAxis), Geometry3DMath.Dot(toPoint, plate.LCS.YAxis)))
				{
						return ConnectionDetectionBase.DistanceToOutline(point, plate);
				}
				return Math.Abs(Geometry3DMath.Dot(toPoint, plate.LCS.ZAxis));
		}

		/// <summary>
		/// Index 0 of the positions is the plate origin, so edges start at index 1, and the last
		/// vertex pairs back with index 1 to close the outline. For example, [O, A, B, C] gives
		/// edges A-B, B-C and C-A. Without an outline only the origin is present, and its distance
		/// is returned.
		/// </summary>
		private static double DistanceToOutline(Point3D point, Plate plate)
		{
				IReadOnlyList<Point3D> p = GetPlatePositions(plate);
				if (p.Count < 2)
				{
						return Geometry3DMath.Distance(point, p[0]);
				}
				double best = double.MaxValue;
				for (int i = 1; i < p.Count; i++)
				{
						Point3D q = p[i + 1 < p.Count ? i + 1 : 1];
						best = Math.Min(best, LineProjection.DistanceToSegment(point, p[i], q));
				}
				return best;
		}

		/// <summary>
		/// The location is the plain average of the sub-joint centres. The half size is the largest
		/// sub-box half size plus that sub-box's distance to the average, so each sub-box's half
		/// size is reached from the centre. For example, joints at x=0 with half size 0.3 and x=1
		/// with half size 0.2 give centre x=0.5 and half size 0.8. Fused joints are never splices.
		/// </summary>
		private JointData MergeJointData(IEnumerable<JointData> group)
		{
				List<JointData> list = group.ToList();
				Point3D centroid = Centroid(list.Select(j => j.Location).ToList());
				double halfSize = list.Max(j => j.HalfSize + Geometry3DMath.Distance(j.Location, centroid));
				return new JointData(centroid, halfSize, halfSize + this._componentSearchRadius, atSplice: false);
		}

		/// <summary>
		/// Collects both endpoints of every framing, non-stub member and unions every pair within
		/// the tolerance. Chaining makes the grouping transitive: with tolerance 0.1, points at
		/// x=0, 0.08 and 0.16 form one joint. Each group's centre is its endpoint average. Its half
		/// size is the larger of the farthest endpoint distance plus tolerance and the largest
		/// GetCssHalfSize among its members.
		/// </summary>
		private List<JointData> BuildJoints(IReadOnlyList<Member> allMembers)
		{
			List<(Point3D Point, Member Member, bool IsStart)> endpoints = new List<(Point3D, Member, bool)>();
			foreach (Member member in allMembers)
			{
					if (!DecidedMemberRoles.IsFraming(member, this.DecidedRoleOf) || this.Stubs.Contains(member.Id))
					{
							continue;
					}
					(Point3D Start, Point3D End)? ep = TryGetEndpoints(member, this.EndPositions);
					if (ep is null)
					{
							continue;
					}
					endpoints.Add((ep.Value.Start, member, true));
					endpoints.Add((ep.Value.End, member, false));
			}

			if (endpoints.Count == 0)
			{
					return new List<JointData>();
			}

			// The pairwise test is quadratic in the number of endpoints.
			UnionFind uf = new UnionFind(endpoints.Count);
			for (int i = 0; i < endpoints.Count; i++)
			{
					for (int j = i + 1; j < endpoints.Count; j++)
					{
							if (Geometry3DMath.Distance(endpoints[i].Point, endpoints[j].Point) <= this._tolerance)
							{
									uf.Union(i, j);
							}
					}
			}

			Dictionary<int, List<int>> groups = new Dictionary<int, List<int>>();
			for (int i = 0; i < endpoints.Count; i++)
			{
					int root = uf.Find(i);
					if (!groups.TryGetValue(root, out List<int>? list))
					{
							groups[root] = list = new List<int>();
					}
					list.Add(i);
			}

			List<JointData> result = new List<JointData>();
			foreach (List<int> group in groups.Values)
			{
					List<Point3D> points = group.Select(i => endpoints[i].Point).ToList();
					List<Member> members = group.Select(i => endpoints[i].Member).Distinct().ToList();

					Point3D centroid = Centroid(points);
					// For example, endpoints at x=0 and x=0.06 with tolerance 0.1 give maxDist
					// 0.13. A member with a 0.3 largest dimension raises the half size to 0.3, and
					// the component box to 0.7 with search radius 0.4.
					double cssHalfSize = members.Count > 0 ? members.Max(this.GetCssHalfSize) : this._defaultCssHalfSize;
					double maxDist = points.Max(p => Geometry3DMath.Distance(p, centroid)) + this._tolerance;
					double halfSize = Math.Max(maxDist, cssHalfSize);
					// A joint is a splice when any of its endpoints came out of end normalization
					// as spliced, unless the model is derived from analytical data.
					bool atSplice = !this.IsDerivedFromAnalytical && group.Any(i => this.EndPositions.OutcomeOf(endpoints[i].Member, endpoints[i].IsStart) == MemberEndNormalizationOutcome.Spliced);

					result.Add(new JointData(centroid, halfSize, halfSize + this._componentSearchRadius, atSplice));
			}

			return result;
		}

		/// <summary>
		/// Tests every member, not only framing ones, against every joint. A member with an
		/// endpoint in the box is captured as ending there. Otherwise, a member whose straight
		/// start-to-end line crosses the box, enlarged by half its section's largest dimension, is
		/// captured as passing beside or through. It passes through when the joint centre's foot
		/// lies strictly inside its span. Joints that capture no member are dropped.
		/// </summary>
		private List<JointResult> BuildDetectedConnections(IReadOnlyList<JointData> joints, IReadOnlyList<Member> allMembers, IReadOnlyDictionary<Guid, int> memberJoinCount)
		{
				// Keyed by JointData instance, since JointData does not override equality.
				Dictionary<JointData, List<(Member Member, bool Beyond)>> jointMembers = joints.ToDictionary(j => j, _ => new List<(Member, bool)>());

				foreach (Member member in allMembers)
				{
						(Point3D Start, Point3D End)? ep = TryGetEndpoints(member, this.EndPositions);
						if (ep is null)
						{
								continue;
						}
						(Point3D start, Point3D end) = ep.Value;
						double cssHalfExtent = GetCssHalfExtent(member);

						foreach (JointData joint in joints)
						{
								bool startInJoint = joint.Contains(start);
								bool endInJoint = joint.Contains(end);
								if (startInJoint || endInJoint)
								{
										jointMembers[joint].Add((member, false));
										this.LogJointMember(joint, member, "endpoint", start, end);
								}
								else if (SegmentIntersectsBox(start, end, joint.Location, joint.HalfSize + cssHalfExtent))
								{
									// At a splice, a member that reaches the node box only through its
									// cross-section extent is left out of the joint.
									if (joint.AtSplice && !SegmentIntersectsBox(start, end, joint.Location, joint.HalfSize))
									{
											this._logger?.JointMemberLeftOutOfSplice(JointLabel(joint.Location), member.Name);
											continue;
									}

									bool beyond = PassesBeyondFoot(start, end, joint.Location);
									jointMembers[joint].Add((member, beyond));
									this.LogJointMember(joint, member, beyond ? "through" : "beside", start, end);
								}
								else
								{
										this.LogJointMemberRejected(joint, member, start, end, cssHalfExtent);
								}
						}
				}

				List<JointResult> connections = new List<JointResult>();
				foreach (JointData joint in joints)
				{
						List<(Member Member, bool Beyond)> memberList = jointMembers[joint];
						if (memberList.Count == 0)
						{
								continue;
						}
						// The bearing member is picked only from members that are not out of scope
						// at this joint.
						List<(Member Member, bool Beyond)> bearingCandidates = memberList
								.Where(x => this.ClassifyRole(x.Member, x.Beyond, joint) != ConnectedElementRole.OutOfScope)
								.ToList();

						Member? bearing = ConnectionDetectionBase.SelectBearing(bearingCandidates, joint, memberJoinCount, this.EndPositions);

						List<DetectedMember> detectedMembers = memberList
								.DistinctBy(x => x.Member.Id)
								.Select(x => new DetectedMember
								{
										Member = x.Member,
										Role = this.ClassifyRole(x.Member, x.Beyond, joint),
										IsContinuous = x.Beyond,
										IsBearing = ReferenceEquals(x.Member, bearing)
								})
								.ToList();
						// Traces every captured member whose role is not Terminating.
						if (this._logger != null)
						{
							foreach (DetectedMember dm in detectedMembers.Where(dm => dm.Role != ConnectedElementRole.Terminating))
							{
								this._logger.JointMemberNotStructural(JointLabel(joint.Location), dm.Member.Name, dm.Role.ToString(), dm.IsContinuous);
							}
						}

						connections.Add(new JointResult(joint, detectedMembers));
				}

				return connections;
		}

		private void LogJointMember(JointData joint, Member member, string how, Point3D start, Point3D end)
		{
				if (this._logger == null)
				{
						return;
				}

				double nearest = Math.Min(Geometry3DMath.Distance(start, joint.Location), Geometry3DMath.Distance(end, joint.Location));
				this._logger.JointMemberCaptured(JointLabel(joint.Location), member.Name, how, nearest, joint.HalfSize);
		}

		/// <summary>
		/// Traces only near misses. An endpoint farther than three times the enlarged box size is
		/// ignored: with half size 0.3 and extent 0.15, anything beyond 1.35 is not logged.
		/// </summary>
		private void LogJointMemberRejected(JointData joint, Member member, Point3D start, Point3D end, double cssHalfExtent)
		{
				if (this._logger == null)
				{
						return;
				}

				double nearest = Math.Min(Geometry3DMath.Distance(start, joint.Location), Geometry3DMath.Distance(end, joint.Location));
				if (nearest > (joint.HalfSize + cssHalfExtent) * 3)
				{
						return;
				}

				this._logger.JointMemberRejected(JointLabel(joint.Location), member.Name, nearest, joint.HalfSize, cssHalfExtent);
		}

		/// <summary>
		/// The order of checks decides the role. An Unassigned member type wins, then a decided
		/// role, then stub status. A member typed out of scope stays out of scope only when it has
		/// no endpoints or both ends are in the component box; otherwise it falls through. A member
		/// that does not pass through and has both ends inside the joint box is out of scope.
		/// Everything else terminates.
		/// </summary>
		private ConnectedElementRole ClassifyRole(Member member, bool isContinuous, JointData joint)
		{
				if (member.ConnectedMemberType == ConnectedElementRole.Unassigned)
				{
						return ConnectedElementRole.Unassigned;
				}

				if (DecidedMemberRoles.Of(member, this.DecidedRoleOf) is ConnectedElementRole role)
				{
						return role;
				}

				if (this.Stubs.Contains(member.Id))
				{
						return ConnectedElementRole.OutOfScope;
				}

				if (member.ConnectedMemberType == ConnectedElementRole.OutOfScope)
				{
						(Point3D Start, Point3D End)? shape = TryGetEndpoints(member, this.EndPositions);
						if (shape == null || (joint.ContainsComponent(shape.Value.Start) && joint.ContainsComponent(shape.Value.End)))
						{
								return ConnectedElementRole.OutOfScope;
						}
				}

				if (!isContinuous && TryGetEndpoints(member, this.EndPositions) is { } ends && joint.Contains(ends.Start) && joint.Contains(ends.End))
				{
						return ConnectedElementRole.OutOfScope;
				}

				return ConnectedElementRole.Terminating;
		}

		/// <summary>
		/// Revisits welds that join at least two distinct parts, none of them plates, and were
		/// placed spatially. Such a weld is tied between the joints whose component box contains
		/// its midpoint and whose centre is no more than TieBandMetres farther than the chosen
		/// joint's. For example, with the chosen joint at 0.200, a joint at 0.205 ties but one at
		/// 0.215 does not. Each tied weld is logged, whether or not it moves.
		/// </summary>
		private void PlaceWeldsAtATieByTheirParts(IReadOnlyList<Entity> allComponents, IReadOnlyList<JointResult> joints, Dictionary<int, List<Entity>> byJoint, Dictionary<Guid, int> componentToJoint)
		{
				var groups = new List<(Weld Weld, int Joint, List<int> Tied)>();
				foreach (Entity component in allComponents)
				{
						if (component is not Weld tie || tie.ConnectedParts.Any(part => part is Plate) || tie.ConnectedParts.Select(part => part.Id).Distinct().Count() < 2 || !componentToJoint.TryGetValue(tie.Id, out int choice))
						{
								continue;
						}
						Point3D anchor = Midpoint(tie.Start, tie.End);
						double nearest = Geometry3DMath.Distance(anchor, joints[choice].Joint.Location);
						// The chosen joint is always in the list, since its box holds the midpoint
						// and its distance difference is zero.
						List<int> tied = Enumerable.Range(0, joints.Count).Where(i => joints[i].Joint.ContainsComponent(anchor) && Geometry3DMath.Distance(anchor, joints[i].Joint.Location) - nearest <= TieBandMetres).ToList();
						if (tied.Count > 1)
						{
								groups.Add((tie, choice, tied));
						}
				}
				HashSet<Guid> tieWeldIds = groups.Select(g => g.Weld.Id).ToHashSet();

				foreach ((Weld weld, int chosen, List<int> tied) in groups)
				{
						HashSet<Guid> parts = weld.ConnectedParts.Select(part => part.Id).ToHashSet();
						// Among the tied joints the weld goes to the one holding most of its parts as
						// members, then the most fabrication referencing them, then the lower coordinate.
						int Depth(int joint) => joints[joint].DetectedMembers.Count(dm => parts.Contains(dm.Member.Id));
						// Other tie welds are excluded from the count so they do not vote for each
						// other.
						int Fabrication(int joint) => byJoint[joint].Count(c => !tieWeldIds.Contains(c.Id) && GetReferencedIds(c).Any(parts.Contains));
						List<int> ranked = tied.OrderByDescending(Depth).ThenByDescending(Fabrication).ThenBy(i =>
						{
								Point3D p = joints[i].Joint.Location;
								return (Math.Round(p.X, 6), Math.Round(p.Y, 6), Math.Round(p.Z, 6));
						}).ToList();
						int own = ranked[0];
						int runnerUp = ranked[1];
						// Reports which criterion separated the winner from the runner-up.
						string why = Depth(own) != Depth(runnerUp) ? "members" : Fabrication(own) != Fabrication(runnerUp) ? "fabrication" : "location";
						if (own != chosen)
						{
								byJoint[chosen].Remove(weld);
								byJoint[own].Add(weld);
								componentToJoint[weld.Id] = own;
						}
						Point3D anchor = Midpoint(weld.Start, weld.End);
						this._logger?.WeldPlacedByPartsAtTie(weld.Name, JointLabel(joints[own].Joint.Location), Geometry3DMath.Distance(anchor, joints[own].Joint.Location), JointLabel(joints[runnerUp].Joint.Location), Geometry3DMath.Distance(anchor, joints[runnerUp].Joint.Location), why);
				}
		}

		/// <summary>
		/// Finds the closest candidate other than the chosen one and logs when its centre is no
		/// more than NearTieTraceMarginMetres farther from the weld midpoint. Nothing is computed
		/// without a logger.
		/// </summary>
		private void TraceWeldNearTie(Weld weld, int chosen, IEnumerable<int> candidates, IReadOnlyList<JointResult> joints, string pass)
		{
				if (this._logger == null)
				{
						return;
				}

				Point3D anchor = Midpoint(weld.Start, weld.End);
				double chosenDistance = Geometry3DMath.Distance(anchor, joints[chosen].Joint.Location);
				int other = -1;
				double otherDistance = double.MaxValue;
				foreach (int i in candidates)
				{
						double distance = Geometry3DMath.Distance(anchor, joints[i].Joint.Location);
						if (i != chosen && distance < otherDistance)
						{
								other = i;
								otherDistance = distance;
						}
				}
				if (other >= 0 && otherDistance - chosenDistance <= NearTieTraceMarginMetres)
				{
						_logger.WeldPlacementNearTie(weld.Name, JointLabel(joints[chosen].Joint.Location), chosenDistance, JointLabel(joints[other].Joint.Location), otherDistance, pass);
				}
		}

		/// <summary>
		/// Among joints whose component box contains any of the component's positions, picks the
		/// one whose centre is nearest to that position, comparing squared distances. The strict
		/// comparison keeps the lower joint index on exact ties. Returns -1 when no box contains a
		/// position; cuts other than work-plane cuts have no positions and always get -1.
		/// </summary>
		private static int FindJointBySpatial(Entity component, IReadOnlyList<JointResult> joints, MemberEndPositions endPositions)
		{
				IReadOnlyList<Point3D> positions = GetSpatialPositions(component, endPositions);
				int winner = -1;
				double best = double.MaxValue;
				foreach (Point3D p in positions)
				{
						for (int i = 0; i < joints.Count; i++)
						{
								if (!joints[i].Joint.ContainsComponent(p))
								{
										continue;
								}
								double dx = p.X - joints[i].Joint.Location.X;
								double dy = p.Y - joints[i].Joint.Location.Y;
								double dz = p.Z - joints[i].Joint.Location.Z;
								double d = dx * dx + dy * dy + dz * dz;
								if (d >= best)
								{
										continue;
								}
								best = d;
								winner = i;
						}
				}
				return winner;
		}

		/// <summary>
		/// A work-plane cut is located at the cut member's endpoint nearest the plane, or at the
		/// plane point when that cannot be decided.
		/// </summary>
		private static IReadOnlyList<Point3D> GetSpatialPositions(Entity component, MemberEndPositions endPositions)
		{
				if (component is CutByWorkPlane cut)
				{
						Member? cutTarget = cut.ModifiedObject as Member;
						Point3D? nearest = cutTarget is null ? null : ConnectionDetectionBase.NearestMemberEndpointToPlane(cutTarget, cut.CuttingObject, endPositions);
						return new[] { nearest ?? cut.CuttingObject.PlanePoint };
				}
				return GetOwnPositions(component);
		}

		/// <summary>
		/// A single point for grids, welds and solid blocks, the origin and outline points for
		/// plates, and nothing for any other type.
		/// </summary>
		private static IReadOnlyList<Point3D> GetOwnPositions(Entity component)
		{
				if (component is FastenerGrid f)
				{
						return new[] { f.LCS.Origin };
				}
				if (component is Weld w)
				{
						return new[] { Midpoint(w.Start, w.End) };
				}
				if (component is Plate pl)
				{
						return GetPlatePositions(pl);
				}
				if (component is SolidBlock b)
				{
						return new[] { b.LCS.Origin };
				}

				return Array.Empty<Point3D>();
		}

		/// <summary>
		/// Null when the member has no endpoints or the nearest end to the plane cannot be decided.
		/// </summary>
		protected static Point3D? NearestMemberEndpointToPlane(Member member, WorkPlane plane, MemberEndPositions endPositions)
		{
			(Point3D Start, Point3D End)? endpoints = endPositions.EndpointsOf(member);
			if (endpoints is not { } ends)
			{
					return null;
			}
			bool? startIsNearest = endPositions.IsStartNearestToPlane(member, plane);
			return startIsNearest is not bool isStart ? null : isStart ? ends.Start : ends.End;
		}

		/// <summary>
		/// Falls back to the cutting plate's origin and outline for cuts that have no spatial
		/// position, so a plate cut can still break a tie between joints.
		/// </summary>
		private static IReadOnlyList<Point3D> GetTieBreakPositions(Entity component, MemberEndPositions endPositions)
		{
				IReadOnlyList<Point3D> spatial = GetSpatialPositions(component, endPositions);
				if (spatial.Count > 0)
				{
						return spatial;
				}

				if (component is CutBase cut && CutBase.CuttingObjectOf(cut) is Plate platePieceOf)
				{
						return GetPlatePositions(platePieceOf);
				}

				return spatial;
		}

		/// <summary>
		/// The plate origin comes first, then the outline start and the end point of every segment,
		/// mapped into global coordinates. Each segment contributes only its end point.
		/// </summary>
		private static IReadOnlyList<Point3D> GetPlatePositions(Plate plate)
		{
				List<Point3D> positions = new List<Point3D> { plate.LCS.Origin };
				PolyLine2D? outline = plate.Geometry?.Outline;
				if (outline == null)
				{
						return positions;
				}
				Point2D prev = outline.StartPoint;
				positions.Add(Transform2Dto3D(prev, plate.LCS));
				foreach (Segment2D seg in outline.Segments)
				{
						prev = seg.EndPoint;
						positions.Add(Transform2Dto3D(prev, plate.LCS));
				}
				return positions;
		}

		/// <summary>
		/// Walks the references in order. The first reference that is an already placed component
		/// decides. Otherwise the first reference that is a member of some joint decides: its only
		/// joint, or the joint whose centre is nearest any tie-break position of the component.
		/// With no positions the first listed joint wins. tieBreakCandidates is set only when a
		/// nearest-joint choice was made. Returns null when no reference resolves.
		/// </summary>
		private static int? FindJointByReference(Entity component, Dictionary<Guid, int> componentToJoint, Dictionary<Guid, List<int>> memberToJoints, IReadOnlyList<JointResult> joints, MemberEndPositions endPositions, out IReadOnlyList<int>? tieBreakCandidates)
		{
				tieBreakCandidates = null;
				foreach (Guid refId in ConnectionDetectionBase.GetReferencedIds(component))
				{
						if (componentToJoint.TryGetValue(refId, out int compJoint))
						{
								return compJoint;
						}
						if (memberToJoints.TryGetValue(refId, out List<int>? joinIndices))
						{
								if (joinIndices.Count == 1)
								{
										return joinIndices[0];
								}

								IReadOnlyList<Point3D> tiePositions = ConnectionDetectionBase.GetTieBreakPositions(component, endPositions);
								if (tiePositions.Count == 0)
								{
										return joinIndices[0];
								}

								tieBreakCandidates = joinIndices;
								int best = joinIndices[0];
								double bestDist = double.MaxValue;
								foreach (Point3D p in tiePositions)
								{
										foreach (int ji in joinIndices)
										{
												double dx = p.X - joints[ji].Joint.Location.X;
												double dy = p.Y - joints[ji].Joint.Location.Y;
												double dz = p.Z - joints[ji].Joint.Location.Z;
												double d2 = dx * dx + dy * dy + dz * dz;
												if (d2 < bestDist)
												{
														bestDist = d2;
														best = ji;
												}
										}
								}
								return best;
						}
				}
				return null;
		}

		/// <summary>
		/// For example, a plate with SourceId 42 gives "P000000042". Solid blocks and other types
		/// all get "?000000000", so their relative order comes from the stable OrderBy.
		/// </summary>
		protected static string StableComponentKey(Entity c) =>
				c switch
				{
						Plate p => Key("P", p.SourceId),
						Weld w => Key("W", w.SourceId),
						FastenerGrid f => Key("F", f.SourceId),
						CutBase b => Key("C", b.SourceId),
						_ => Key("?", 0)
				};

		private static string Key(string kind, int sourceId) => kind + sourceId.ToString("D9", System.Globalization.CultureInfo.InvariantCulture);

		protected static string StableMemberKey(Member m) => Key("M", m.SourceId);

		/// <summary>
		/// Returns every referenced id of a weld or fastener grid, members included; consumers keep
		/// only the plate ids.
		/// </summary>
		private static IEnumerable<Guid>? JoinerOperands(Entity c) => (c is Weld or FastenerGrid) ? GetReferencedIds(c) : null;

		/// <summary>
		/// Returns the cut's cutting object id, or null for anything else, so cuts add to an
		/// assembly only through that object.
		/// </summary>
		private static IEnumerable<Guid>? CutCuttingObject(Entity c) => c is CutBase cut && CutBase.CuttingObjectOf(cut) is Entity cuttingObject ? new[] { cuttingObject.Id } : null;

		/// <summary>
		/// Yields the connected parts of a grid or weld, and for a cut its cutting object (when
		/// present) followed by its modified object. Other types yield nothing. The sequence is
		/// lazy, so each enumeration reads the current part lists.
		/// </summary>
		protected static IEnumerable<Guid> GetReferencedIds(Entity component)
		{
				if (component is FastenerGrid fastener)
				{
						foreach (Entity part in fastener.ConnectedParts)
						{
								yield return part.Id;
						}
						yield break;
				}

				if (component is Weld weld)
				{
						foreach (Entity part in weld.ConnectedParts)
						{
								yield return part.Id;
						}
						yield break;
				}

				if (component is CutBase cut)
				{
						if (CutBase.CuttingObjectOf(cut) is Entity cuttingObject)
						{
								yield return cuttingObject.Id;
						}
						yield return cut.ModifiedObject.Id;
				}
		}

		private static Member? SelectBearing(IReadOnlyList<(Member Member, bool Beyond)> candidates, JointData joint, IReadOnlyDictionary<Guid, int> memberJoinCount, MemberEndPositions endPositions)
		{
				// No bearing member when every captured member is out of scope.
				if (candidates.Count == 0)
				{
						return null;
				}

				int JoinCount(Member m) => memberJoinCount.TryGetValue(m.Id, out int c) ? c : 0;
				// A member passing through the joint is the bearing member outright when it is the
				// only one. Otherwise the pool is the pass-through members, or all candidates when
				// none pass through.
				List<(Member Member, bool Beyond)> beyond = candidates.Where(x => x.Beyond).ToList();
				if (beyond.Count == 1)
				{
						return beyond[0].Member;
				}

				List<(Member Member, bool Beyond)> pool = beyond.Count > 0 ? beyond : candidates.ToList();

				// A vertical member is preferred, first one that continues below the joint; otherwise the
				// largest section wins, then the most joined member, then a horizontal one.
				List<(Member Member, bool Beyond)> vertical = pool.Where(x => ConnectionDetectionBase.IsVertical(x.Member, endPositions)).ToList();
				if (vertical.Count > 0)
				{
						List<(Member Member, bool Beyond)> below = vertical.Where(x => ExtendsBelow(x.Member)).ToList();
						// A vertical member extends below when an endpoint lies outside the joint
						// box and lower than its centre. The most joined member wins, then the
						// smallest geometry key.
						return (below.Count > 0 ? below : vertical).OrderByDescending(x => JoinCount(x.Member)).ThenBy(x => ConnectionDetectionBase.MemberGeometryKey(x.Member, endPositions)).First().Member;
				}

				// The largest section wins, then the most joined member, then a horizontal member
				// (true sorts first under descending order), then the smallest geometry key.
				return pool.OrderByDescending(x => ConnectionDetectionBase.MemberCssSize(x.Member)).ThenByDescending(x => JoinCount(x.Member)).ThenByDescending(x => ConnectionDetectionBase.IsHorizontal(x.Member, endPositions)).ThenBy(x => ConnectionDetectionBase.MemberGeometryKey(x.Member, endPositions)).First().Member;

				bool ExtendsBelow(Member m)
				{
						if (TryGetEndpoints(m, endPositions) is not { } ends)
						{
								return false;
						}
						return (!joint.Contains(ends.Start) && ends.Start.Z < joint.Location.Z) || (!joint.Contains(ends.End) && ends.End.Z < joint.Location.Z);
				}
		}

		/// <summary>
		/// Orders the endpoints lexicographically so a member and its reversed copy give the same
		/// key, which makes ThenBy tie-breaks independent of modelling direction. A member without
		/// endpoints sorts last.
		/// </summary>
		protected static (double AX, double AY, double AZ, double BX, double BY, double BZ, double Length) MemberGeometryKey(Member member, MemberEndPositions endPositions)
		{
				static double R(double v) => Math.Round(v, 6);
				(Point3D Start, Point3D End)? ep = ConnectionDetectionBase.TryGetEndpoints(member, endPositions);
				if (ep is null)
				{
						return (double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, 0.0);
				}
				(Point3D start, Point3D end) = ep.Value;
				Point3D lo = start, hi = end;
				if (ConnectionDetectionBase.Lexicographic(lo).CompareTo(ConnectionDetectionBase.Lexicographic(hi)) > 0)
				{
						(lo, hi) = (hi, lo);
				}
				double length = Math.Sqrt((hi.X - lo.X) * (hi.X - lo.X) + (hi.Y - lo.Y) * (hi.Y - lo.Y) + (hi.Z - lo.Z) * (hi.Z - lo.Z));
				return (R(lo.X), R(lo.Y), R(lo.Z), R(hi.X), R(hi.Y), R(hi.Z), R(length));
		}

		private static (double X, double Y, double Z) Lexicographic(Point3D p) => (Math.Round(p.X, 6), Math.Round(p.Y, 6), Math.Round(p.Z, 6));

		/// <summary>
		/// Largest dimension of the first segment's start section, or 0 when that is not a
		/// single-material section or its shape is not recognised.
		/// </summary>
		protected static double MemberCssSize(Member member)
		{
				SingleMaterialCrossSection? single = member.MemberSegments.FirstOrDefault()?.StartCrossSection as SingleMaterialCrossSection;
				return single is null ? 0 : ConnectionDetectionBase.GetShapeMaxDimension(single.Shape);
		}

		/// <summary>
		/// Replaces entries of the given list in place and returns the same list. An intersection
		/// with a decisive member's axis is always applied. A plain projection is dropped for both
		/// sibling pieces when they would land on the same point, and those pieces keep their
		/// original point. The original point is kept in UnprojectedPoint.
		/// </summary>
		private static List<DetectedConnection> ProjectConnectionPointsOntoBearingCentroidAxis(List<DetectedConnection> connections, MemberEndPositions endPositions, SegmentPositions positions)
		{
				(Point3D Point, bool Stop)?[] projected = new (Point3D, bool)?[connections.Count];
				for (int i = 0; i < connections.Count; i++)
				{
						projected[i] = ProjectSingle(connections[i], endPositions, positions);
				}
				Point3D?[] includedPoints = projected.Select(p => p is { Stop: false } ? p.Value.Point : (Point3D?)null).ToArray();
				HashSet<int> siblingCollisions = FindSiblingCollisions(connections, includedPoints);
				for (int i = 0; i < connections.Count; i++)
				{
						// stop is not checked here; intersection points never take part in the
						// collision test because they are left out of includedPoints.
						if (projected[i] is (Point3D newPoint, bool stop) && !siblingCollisions.Contains(i))
						{
								connections[i] = connections[i] with { ConnectionPoint = newPoint, UnprojectedPoint = connections[i].ConnectionPoint };
						}
				}
				return connections;
		}

		/// <summary>
		/// Takes the first bearing member and its straight segment nearest the connection point.
		/// The decisive member is the largest-section terminating member that is not bearing and
		/// has a straight segment. The two centroid axes, offset by eccentricity, insertion point
		/// and member rotation, are intersected; Stop=true marks that result. Otherwise the
		/// connection point is projected onto the bearing axis. Returns null when neither works.
		/// </summary>
		private static (Point3D Point, bool Stop)? ProjectSingle(DetectedConnection c, MemberEndPositions endPositions, SegmentPositions positions)
		{
				DetectedMember? bearingMember = c.ConnectedMembers.FirstOrDefault(m => m.IsBearing);
				if (bearingMember == null)
				{
						return null;
				}

				MemberSegment? bearingSeg = FindNearestLinearSegment(bearingMember.Member, c.ConnectionPoint);
				if (bearingSeg == null)
				{
						return null;
				}

				Shape? bearingShape = (bearingSeg.StartCrossSection as SingleMaterialCrossSection)?.Shape as Shape;

				MemberSegment? decisiveSeg = null;
				Shape? decisiveShape = null;
				double decisiveRotation = 0;

				List<DetectedMember> others = c.ConnectedMembers.Where(m => !m.IsBearing && m.Role == ConnectedElementRole.Terminating).OrderByDescending(dm => MemberCssSize(dm.Member)).ThenBy(dm => ConnectionDetectionBase.MemberGeometryKey(dm.Member, endPositions)).ToList();

				foreach (DetectedMember other in others)
				{
						MemberSegment? seg = FindNearestLinearSegment(other.Member, c.ConnectionPoint);
						if (seg != null)
						{
								decisiveSeg = seg;
								decisiveShape = (seg.StartCrossSection as SingleMaterialCrossSection)?.Shape as Shape;
								decisiveRotation = other.Member.RotationLcs;
								break;
						}
				}

				SegmentPosition bearingPos = positions.Of(bearingSeg);
				// The segment's local system is rotated about its X axis by the member's rotation
				// before the centroid offset is computed.
				LocalCoordinateSystem bearingLcs = Geometry3DMath.RotateAroundX(bearingSeg.Lcs, bearingMember.Member.RotationLcs);

				Point3D? pointOnAxis = null;
				if (decisiveSeg != null)
				{
						SegmentPosition decisivePos = positions.Of(decisiveSeg);
						pointOnAxis = MemberCentroidAxisProjection.IntersectBearingWithDecisive(
								bearingSeg.Segment.StartPoint, bearingSeg.Segment.EndPoint,
								bearingLcs,
								bearingPos.BeginEccentricity, bearingPos.EndEccentricity, bearingPos.EccentricityReference,
								bearingShape, bearingPos.InsertionPoint,
								decisiveSeg.Segment.StartPoint, decisiveSeg.Segment.EndPoint,
								Geometry3DMath.RotateAroundX(decisiveSeg.Lcs, decisiveRotation),
								decisivePos.BeginEccentricity, decisivePos.EndEccentricity, decisivePos.EccentricityReference,
								decisiveShape, decisivePos.InsertionPoint);
				}

				if (pointOnAxis is Point3D ontoAxis)
				{
						return (ontoAxis, true);
				}

				Point3D? projected = MemberCentroidAxisProjection.ProjectOntoCentroidAxis(
						bearingSeg.Segment.StartPoint, bearingSeg.Segment.EndPoint,
						bearingLcs,
						bearingPos.BeginEccentricity, bearingPos.EndEccentricity, bearingPos.EccentricityReference,
						bearingShape, bearingPos.InsertionPoint,
						c.ConnectionPoint);
				if (projected is Point3D p)
				{
						return (p, false);
				}
				return null;
		}

		/// <summary>
		/// Groups connections by name prefix and flags every pair in a group whose projected points
		/// lie within 1e-4 of each other (squared distance under 1e-8). Connections without a
		/// projected point are never flagged.
		/// </summary>
		private static HashSet<int> FindSiblingCollisions(List<DetectedConnection> connections, Point3D?[] projected)
		{
				HashSet<int> collisions = new HashSet<int>();
				Dictionary<string, List<int>> byNode = new Dictionary<string, List<int>>();
				for (int i = 0; i < connections.Count; i++)
				{
						string nodeKey = NodePrefix(connections[i].Name);
						if (!byNode.TryGetValue(nodeKey, out List<int>? list))
						{
								byNode[nodeKey] = list = new List<int>();
						}
						list.Add(i);
				}

				foreach (List<int> group in byNode.Values)
				{
						if (group.Count < 2)
						{
								continue;
						}
						for (int a = 0; a < group.Count; a++)
						{
								for (int b = a + 1; b < group.Count; b++)
								{
										if (projected[group[a]] is Point3D pa && projected[group[b]] is Point3D pb)
										{
												double dx = pa.X - pb.X;
												double dy = pa.Y - pb.Y;
												double dz = pa.Z - pb.Z;
												if (dx * dx + dy * dy + dz * dz < 1e-8)
												{
														collisions.Add(group[a]);
														collisions.Add(group[b]);
												}
										}
								}
						}
				}

				return collisions;
		}

	 /// <summary>
	 /// Strips the text after the last dot: "A.b.c" gives "A.b". A name with no dot, or whose only
	 /// dot is at index 0, is returned whole.
	 /// </summary>
	 private static string NodePrefix(string name)
	 {
		 int dotIndex = name.LastIndexOf('.');
		 return dotIndex > 0 ? name.Substring(0, dotIndex) : name;
	}

	/// <summary>
	/// Projects the point onto each straight segment with the parameter clamped to the segment, and
	/// keeps the segment with the smallest squared distance. Curved segments and segments no longer
	/// than 1e-5 are skipped. Returns null when none qualifies.
	/// </summary>
	private static MemberSegment? FindNearestLinearSegment(Member member, Point3D point)
		{
			MemberSegment? best = null;
			double bestDist = double.PositiveInfinity;
			foreach (MemberSegment seg in member.MemberSegments)
			{
					if (seg?.Segment is not LineSegment3D line)
					{
							continue;
					}
					Point3D s = line.StartPoint;
					Point3D e = line.EndPoint;
					double dx = e.X - s.X;
					double dy = e.Y - s.Y;
					double dz = e.Z - s.Z;
					double lenSq = dx * dx + dy * dy + dz * dz;
					if (lenSq <= 1e-10)
					{
							continue;
					}
					double t = ((point.X - s.X) * dx + (point.Y - s.Y) * dy + (point.Z - s.Z) * dz) / lenSq;
					t = Math.Clamp(t, 0.0, 1.0);
					double rx = (point.X - (s.X + t * dx));
					double ry = (point.Y - (s.Y + t * dy));
					double rz = (point.Z - (s.Z + t * dz));
					double dist = rx * rx + ry * ry + rz * rz;
					if (dist < bestDist)
					{
							bestDist = dist;
							best = seg;
					}
			}
			return best;
		}

		/// <summary>
		/// For example, direction (0.2, 0, 1) has Z share 1/1.0198, about 0.981, so it counts as
		/// vertical. Zero-length members never do.
		/// </summary>
		private static bool IsVertical(Member m, MemberEndPositions endPositions)
		{
				(Point3D Start, Point3D End)? endpoints = ConnectionDetectionBase.TryGetEndpoints(m, endPositions);
				if (endpoints is null)
				{
						return false;
				}
				(Point3D start, Point3D end) = endpoints.Value;
				double vx = end.X - start.X;
				double vy = end.Y - start.Y;
				double vz = end.Z - start.Z;
				double mag = Math.Sqrt(vx * vx + vy * vy + vz * vz);
				return mag > 1e-12 && Math.Abs(vz / mag) >= VerticalCosThreshold;
		}

		/// <summary>
		/// Only members within about 0.034 of flat count as horizontal, so members between the two
		/// limits are neither vertical nor horizontal.
		/// </summary>
		private static bool IsHorizontal(Member m, MemberEndPositions endPositions)
		{
				(Point3D Start, Point3D End)? endpoints = ConnectionDetectionBase.TryGetEndpoints(m, endPositions);
				if (endpoints is null)
				{
						return false;
				}
				(Point3D start, Point3D end) = endpoints.Value;
				double vx = end.X - start.X;
				double vy = end.Y - start.Y;
				double vz = end.Z - start.Z;
				double mag = Math.Sqrt(vx * vx + vy * vy + vz * vz);
				return mag > 1e-12 && Math.Abs(vz / mag) <= (1.0 - VerticalCosThreshold);
		}

		/// <summary>
		/// Unit vector from the joint toward the member's farther endpoint; on equal distances the
		/// end point is used. Null when endpoints are missing or the farther end coincides with the
		/// joint.
		/// </summary>
		protected static Vector3D? AwayDirection(Member member, Point3D joint, MemberEndPositions endPositions)
		{
				(Point3D Start, Point3D End)? ep = endPositions.EndpointsOf(member);
				if (ep is null)
				{
						return null;
				}
				(Point3D start, Point3D end) = ep.Value;
				double d0 = (start.X - joint.X) * (start.X - joint.X) + (start.Y - joint.Y) * (start.Y - joint.Y) + (start.Z - joint.Z) * (start.Z - joint.Z);
				double d1 = (end.X - joint.X) * (end.X - joint.X) + (end.Y - joint.Y) * (end.Y - joint.Y) + (end.Z - joint.Z) * (end.Z - joint.Z);
				Point3D away = d1 >= d0 ? end : start;
				double dx = away.X - joint.X;
				double dy = away.Y - joint.Y;
				double dz = away.Z - joint.Z;
				double mag = Math.Sqrt(dx * dx + dy * dy + dz * dz);
				return mag < GeometryTieTolerance ? null : new Vector3D(dx / mag, dy / mag, dz / mag);
		}

		protected static (Point3D Start, Point3D End)? TryGetEndpoints(Member member, MemberEndPositions endPositions) => endPositions.EndpointsOf(member);

		/// <summary>
		/// u is the signed length along the member from p0 to the foot of the point. The result is
		/// true only when the foot is more than FootEndMargin inside both ends. For a member 4
		/// long, a joint projecting at u=2 passes through; one at u=0.0005 does not. The sideways
		/// distance to the axis is ignored.
		/// </summary>
		private static bool PassesBeyondFoot(Point3D p0, Point3D p1, Point3D point)
		{
				double dx = p1.X - p0.X;
				double dy = p1.Y - p0.Y;
				double dz = p1.Z - p0.Z;
				double len = Math.Sqrt(dx * dx + dy * dy + dz * dz);
				if (len < 1e-12)
				{
						return false;
				}
				double u = ((point.X - p0.X) * dx + (point.Y - p0.Y) * dy + (point.Z - p0.Z) * dz) / len;
				return u > FootEndMargin && u < len - FootEndMargin;
		}

		/// <summary>
		/// Slab clipping of the parameter range [0,1] against the cube center ± halfSize on each
		/// axis. Touching the surface counts as intersecting.
		/// </summary>
		private static bool SegmentIntersectsBox(Point3D p0, Point3D p1, Point3D center, double halfSize)
		{
				double tMin = 0, tMax = 1;
				return
						Slab(p1.X - p0.X, p0.X - center.X, halfSize, ref tMin, ref tMax) &&
						Slab(p1.Y - p0.Y, p0.Y - center.Y, halfSize, ref tMin, ref tMax) &&
						Slab(p1.Z - p0.Z, p0.Z - center.Z, halfSize, ref tMin, ref tMax);
		}

		/// <summary>
		/// An axis-parallel segment intersects only when its offset lies within the slab. Otherwise
		/// both crossing parameters narrow tMin and tMax, and an empty range means a miss.
		/// </summary>
		private static bool Slab(double d, double e, double h, ref double tMin, ref double tMax)
		{
				if (Math.Abs(d) < 1e-12)
				{
						return Math.Abs(e) <= h;
				}
				double t1 = (-h - e) / d, t2 = (h - e) / d;
				if (t1 > t2)
				{
						(t1, t2) = (t2, t1);
				}
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				return tMin <= tMax;
		}

		private static Point3D Centroid(IReadOnlyList<Point3D> points)
		{
				double x = 0, y = 0, z = 0;
				foreach (Point3D p in points)
				{
						x += p.X;
						y += p.Y;
						z += p.Z;
				}
				int n = points.Count;
				return new Point3D(x / n, y / n, z / n);
		}

		private static Point3D Midpoint(Point3D a, Point3D b) => Geometry3DMath.Midpoint(a, b);

		private static Point3D Transform2Dto3D(Point2D p, LocalCoordinateSystem lcs) => OperationConverterHelpers.ToGlobal(lcs, p.X, p.Y);

		/// <summary>
		/// The largest dimension of the first segment's start section, used as the lower bound of a
		/// joint's half size. Falls back to the default when there is no segment, no
		/// single-material section or no recognised shape.
		/// </summary>
		private double GetCssHalfSize(Member member)
		{
			MemberSegment? seg = member.MemberSegments.FirstOrDefault();
			if (seg == null)
			{
				return this._defaultCssHalfSize;
			}

			if (seg.StartCrossSection is SingleMaterialCrossSection smcs)
			{
				double dim = GetShapeMaxDimension(smcs.Shape);
				if (dim > 0)
				{
					return dim;
				}
			}

			return this._defaultCssHalfSize;
		}

		/// <summary>
		/// Half the largest section dimension, used to widen the box when testing whether a member
		/// passes beside a joint. For example, a 0.4 deep section gives 0.2.
		/// </summary>
		private double GetCssHalfExtent(Member member)
		{
			if (member.MemberSegments.FirstOrDefault()?.StartCrossSection is SingleMaterialCrossSection smcs)
			{
				double dim = GetShapeMaxDimension(smcs.Shape);
				if (dim > 0)
				{
					return dim / 2;
				}
			}

			return this._defaultCssHalfSize;
		}

		/// <summary>
		/// Width against depth, with the flange thicknesses added to the web height for welded
		/// shapes. Unrecognised shapes give 0, which callers treat as unknown.
		/// </summary>
		private static double GetShapeMaxDimension(ShapeBase shape) => shape switch
		{
				SteelRolledI i => Math.Max(i.Width, i.Height),
				SteelRolledT t => Math.Max(t.Width, t.Height),
				SteelRolledAngle a => Math.Max(a.Width, a.Height),
				SteelRolledChannel ch => Math.Max(ch.Width, ch.Height),
				SteelRolledRectangle r => Math.Max(r.Width, r.Height),
				SteelRolledRectangularHollowSection rhs => Math.Max(rhs.Width, rhs.Height),
				SteelRolledCircularSection c => c.Diameter,
				SteelRolledCircularHollowSection ch => ch.Radius * 2,
				SteelWeldedI i => Math.Max(i.FlangeWidth, i.WebHeight + 2 * i.FlangeThickness),
				SteelWeldedT t => Math.Max(t.FlangeWidth, t.WebHeight + t.FlangeThickness),
				SteelWeldedAsymI a => Math.Max(Math.Max(a.TopFlangeWidth, a.BottomFlangeWidth), a.WebHeight + a.TopFlangeThickness + a.BottomFlangeThickness),
				_ => 0,
		};

		private static bool HasAnchorGrid(IReadOnlyList<Entity> components) => components.Any(c => c is AnchorGrid);

		/// <summary>
		/// A joint with a single member is still kept when it holds an anchor grid.
		/// </summary>
		private static bool IsKeptJoint(int memberCount, IReadOnlyList<Entity> components) => memberCount >= 2 || ConnectionDetectionBase.HasAnchorGrid(components);

		/// <summary>
		/// Union-find keyed by Guid with path halving and no ranking. Find adds an unseen id as its
		/// own root, so after any Find call Contains is true for that id. Union links the root of a
		/// under the root of b.
		/// </summary>
		protected sealed class UnionFindG
		{
				private readonly Dictionary<Guid, Guid> _p = new Dictionary<Guid, Guid>();

				public void Add(Guid x) { if (!_p.ContainsKey(x)) _p[x] = x; }
				public bool Contains(Guid x) => _p.ContainsKey(x);

				public Guid Find(Guid x)
				{
						if (!_p.ContainsKey(x)) { _p[x] = x; }
						while (_p[x] != x) { _p[x] = _p[_p[x]]; x = _p[x]; }
						return x;
				}

				public void Union(Guid a, Guid b)
				{
						this.Add(a); this.Add(b);
						Guid ra = this.Find(a), rb = this.Find(b);
						if (ra != rb) _p[ra] = rb;
				}
		}

		/// <summary>
		/// Two concentric axis-aligned cubes: HalfSize bounds member capture and ComponentHalfSize
		/// bounds component placement. Both boundaries are inclusive.
		/// </summary>
		protected sealed class JointData
		{
			public JointData(Point3D location, double halfSize, double componentHalfSize, bool atSplice)
			{
					this.Location = location;
					this.HalfSize = halfSize;
					this.ComponentHalfSize = componentHalfSize;
					this.AtSplice = atSplice;
			}

			public bool AtSplice { get; }

			public Point3D Location { get; }

			public double HalfSize { get; }

			public double ComponentHalfSize { get; }

			public bool Contains(Point3D p) =>
					Math.Abs(p.X - this.Location.X) <= this.HalfSize &&
					Math.Abs(p.Y - this.Location.Y) <= this.HalfSize &&
					Math.Abs(p.Z - this.Location.Z) <= this.HalfSize;

			public bool ContainsComponent(Point3D p) =>
					Math.Abs(p.X - this.Location.X) <= this.ComponentHalfSize &&
					Math.Abs(p.Y - this.Location.Y) <= this.ComponentHalfSize &&
					Math.Abs(p.Z - this.Location.Z) <= this.ComponentHalfSize;
		}
		/// <summary>
		/// A joint with its captured members; the list index of a JointResult is the joint index
		/// used by byJoint and componentToJoint.
		/// </summary>
		protected sealed record JointResult(JointData Joint, IReadOnlyList<DetectedMember> DetectedMembers);

		/// <summary>
		/// Union-find over the indices 0 to n−1 with path halving and no ranking; Union links the
		/// root of x under the root of y.
		/// </summary>
		private sealed class UnionFind
		{
				private readonly int[] _p;

				public UnionFind(int n)
				{
						this._p = Enumerable.Range(0, n).ToArray();
				}

				public int Find(int x)
				{
						while (this._p[x] != x)
						{
								this._p[x] = this._p[this._p[x]];
								x = this._p[x];
						}
						return x;
				}

				public void Union(int x, int y)
				{
						int rx = this.Find(x), ry = this.Find(y);
						if (rx != ry)
						{
								this._p[rx] = ry;
						}
				}
		}

		/// <summary>
		/// Places unplaced components through their references, repeating until a pass places
		/// nothing. A placement can make a component that references it resolvable. Work-plane cuts
		/// are skipped, since they are placed only by position. Placements are visible to later
		/// components in the same pass. Ids are removed after the loop because the set is being
		/// enumerated.
		/// </summary>
		private bool PlaceUnassigned(HashSet<Guid> unprocessed, Dictionary<Guid, Entity> componentById, Dictionary<Guid, int> componentToJoint, Dictionary<Guid, List<int>> memberToJoints, Dictionary<int, List<Entity>> byJoint, IReadOnlyList<JointResult> joints)
		{
				bool movedAny = false;
				bool assignedAny;
				do
				{
						assignedAny = false;
						List<Guid> placed = new List<Guid>();
						foreach (Guid id in unprocessed)
						{
								if (componentById[id] is CutByWorkPlane)
								{
										continue;
								}

								if (ConnectionDetectionBase.FindJointByReference(componentById[id], componentToJoint, memberToJoints, joints, this.EndPositions, out IReadOnlyList<int>? tiedJoints) is not int jointIndex)
								{
										continue;
								}

								if (componentById[id] is Weld tieWeld && tiedJoints is not null)
								{
										this.TraceWeldNearTie(tieWeld, jointIndex, tiedJoints, joints, "reference");
								}
								byJoint[jointIndex].Add(componentById[id]);
								componentToJoint[id] = jointIndex;
								placed.Add(id);
								assignedAny = true;
								movedAny = true;
						}
						foreach (Guid id in placed)
						{
								unprocessed.Remove(id);
						}
				}
				while (assignedAny && unprocessed.Count > 0);

				return movedAny;
		}

		/// <summary>
		/// Maps each id claimed by a placed component to that component's joint. When several
		/// claimants reach the same id, the first in component order keeps it.
		/// </summary>
		private Dictionary<Guid, int> ClaimedPlates(IReadOnlyList<Entity> allComponents, Dictionary<Guid, int> componentToJoint, Func<Entity, IEnumerable<Guid>?> claimed)
		{
				Dictionary<Guid, int> plateOwnerJoint = new Dictionary<Guid, int>();
				foreach (Entity component in allComponents)
				{
						if (claimed(component) is IEnumerable<Guid> ids && componentToJoint.TryGetValue(component.Id, out int joint))
						{
								foreach (Guid plateId in ids)
								{
										plateOwnerJoint.TryAdd(plateId, joint);
								}
						}
				}
				return plateOwnerJoint;
		}

		/// <summary>
		/// Puts each unplaced plate claimed by a placed component into the claimant's joint. Plates
		/// recovered through a cut are recorded, so the satellite merge does not count them as
		/// fabrication.
		/// </summary>
		private bool RecoverPlatesGuidedByReferences(Dictionary<int, List<Entity>> byJoint, Dictionary<Guid, int> plateOwnerJoint, Dictionary<Guid, Entity> componentById, Dictionary<Guid, int> componentToJoint, HashSet<Guid> unprocessed, IReadOnlyList<JointResult> joints, HashSet<Guid> cutRecoveredPlates, bool byCut)
		{
				bool movedAny = false;
				foreach (Guid id in unprocessed.ToList())
				{
						if (componentById[id] is not Plate plate || !plateOwnerJoint.TryGetValue(id, out int owner))
						{
							continue;
						}

						byJoint[owner].Add(plate);
						componentToJoint[id] = owner;
						unprocessed.Remove(id);
						movedAny = true;
						if (byCut)
						{
							cutRecoveredPlates.Add(id);
							this._logger?.PlateRecoveredByReference(plate.Name, "cut", ConnectionDetectionBase.JointLabel(joints[owner].Joint.Location));
						}
						else
						{
							this._logger?.PlateRecoveredByReference(plate.Name, "weld/fastener", ConnectionDetectionBase.JointLabel(joints[owner].Joint.Location));
						}
				}
				return movedAny;
		}

		/// <summary>
		/// Alternates reference placement with recovery of plates claimed by welds and fasteners
		/// until neither changes anything.
		/// </summary>
		private void PlaceAndRecoverUnassignedComponents(IReadOnlyList<Entity> allComponents, Dictionary<Guid, Entity> componentById, Dictionary<Guid, int> componentToJoint, Dictionary<Guid, List<int>> memberToJoints, Dictionary<int, List<Entity>> byJoint, IReadOnlyList<JointResult> joints, HashSet<Guid> unprocessed, HashSet<Guid> cutRecoveredPlates)
		{
				bool movedAny;
				do
				{
						bool placed = this.PlaceUnassigned(unprocessed, componentById, componentToJoint, memberToJoints, byJoint, joints);
						bool recovered = unprocessed.Count > 0 && this.RecoverPlatesGuidedByReferences(byJoint, this.ClaimedPlates(allComponents, componentToJoint, ConnectionDetectionBase.JoinerOperands), componentById, componentToJoint, unprocessed, joints, cutRecoveredPlates, byCut: false);
						movedAny = placed || recovered;
				}
				while (movedAny);
		}

		/// <summary>
		/// Plates claimed only by cuts are recovered after weld and fastener claims are used up.
		/// The loop repeats while cut recovery places plates, since those plates can let more
		/// components resolve by reference.
		/// </summary>
		private void PassPriorityToCuts(IReadOnlyList<Entity> allComponents, Dictionary<Guid, Entity> componentById, Dictionary<Guid, int> componentToJoint, Dictionary<Guid, List<int>> memberToJoints, Dictionary<int, List<Entity>> byJoint, IReadOnlyList<JointResult> joints, HashSet<Guid> unprocessed, HashSet<Guid> cutRecoveredPlates)
		{
				bool recoveredPlates;
				do
				{
						this.PlaceAndRecoverUnassignedComponents(
								allComponents,
								componentById,
								componentToJoint,
								memberToJoints,
								byJoint,
								joints,
								unprocessed,
								cutRecoveredPlates);

						Dictionary<Guid, int> plateOwnerJoint = this.ClaimedPlates(allComponents, componentToJoint, ConnectionDetectionBase.CutCuttingObject);
						recoveredPlates = unprocessed.Count > 0 && this.RecoverPlatesGuidedByReferences(byJoint, plateOwnerJoint, componentById, componentToJoint, unprocessed, joints, cutRecoveredPlates, byCut: true);
				}
				while (recoveredPlates);
		}

		/// <summary>
		/// Moves each weld or fastener grid placed by reference, not by position, to the joint
		/// holding its plate operands. This happens only when every plate operand is placed, all
		/// sit at one joint, and that joint differs from the current one. Components with an
		/// unplaced plate operand or operands at two joints stay. Passes repeat until nothing
		/// moves.
		/// </summary>
		private void ReassignComponents(IReadOnlyList<Entity> allComponents, Dictionary<Guid, Entity> componentById, Dictionary<Guid, int> componentToJoint, Dictionary<int, List<Entity>> byJoint, HashSet<Guid> spatiallyPlaced)
		{
				bool reassigned;
				do
				{
						reassigned = false;
						foreach (Entity component in allComponents)
						{
								if (component is not (Weld or FastenerGrid) || spatiallyPlaced.Contains(component.Id) || !componentToJoint.TryGetValue(component.Id, out int current))
								{
										continue;
								}

								int target = -1;
								bool allSamePlatesAreAnchoredElsewhere = true;
								bool sawAnyPlateReference = false;

								foreach (Guid id in ConnectionDetectionBase.GetReferencedIds(component))
								{
										if (!componentById.TryGetValue(id, out Entity? operand) || operand is not Plate)
										{
												continue;
										}

										if (!componentToJoint.TryGetValue(id, out int operandJoint))
										{
												allSamePlatesAreAnchoredElsewhere = false;
												break;
										}

										sawAnyPlateReference = true;
										if (target < 0)
										{
												target = operandJoint;
										}
										else if (operandJoint != target)
										{
												allSamePlatesAreAnchoredElsewhere = false;
												break;
										}
								}

								if (allSamePlatesAreAnchoredElsewhere && sawAnyPlateReference && target != current)
								{
										byJoint[current].Remove(component);
										byJoint[target].Add(component);
										componentToJoint[component.Id] = target;
										reassigned = true;
								}
						}
				}
				while (reassigned);
		}

	/// <summary>
	/// Places all components in a fixed order. Every component is first placed by position, then
	/// tied member-to-member welds are adjusted, then the rest are placed by reference with plate
	/// recovery, and finally reference-placed joiners follow their plates. Whatever is still
	/// unplaced is returned as unassigned.
	/// </summary>
	private (Dictionary<int, List<Entity>> ByJoint, List<Entity> Unassigned, Dictionary<Guid, int> ComponentToJoint, HashSet<Guid> CutRecoveredPlates) AssignComponents(IReadOnlyList<Entity> allComponents, IReadOnlyList<JointResult> joints)
	{
		HashSet<Guid> cutRecoveredPlates = new HashSet<Guid>();
		Dictionary<int, List<Entity>> byJoint = new Dictionary<int, List<Entity>>();
		for (int i = 0; i < joints.Count; i++)
		{
			byJoint[i] = new List<Entity>();
		}

		Dictionary<Guid, int> componentToJoint = new Dictionary<Guid, int>();
		HashSet<Guid> spatiallyPlaced = new HashSet<Guid>();

		Dictionary<Guid, List<int>> memberToJoints = new Dictionary<Guid, List<int>>();
		// Each member's joint list is built in ascending joint order, so the first listed joint is
		// the lowest index.
		for (int i = 0; i < joints.Count; i++)
		{
			foreach (DetectedMember detectedMember in joints[i].DetectedMembers)
			{
				if (!memberToJoints.TryGetValue(detectedMember.Member.Id, out List<int>? list))
				{
					memberToJoints[detectedMember.Member.Id] = list = new List<int>();
				}
				list.Add(i);
			}
		}

		// Every component type is tried by position first, so a component inside a component box
		// never depends on references.
		foreach (Entity component in allComponents)
		{
			int joint = FindJointBySpatial(component, joints, EndPositions);
			if (joint >= 0)
			{
				byJoint[joint].Add(component);
				componentToJoint[component.Id] = joint;
				spatiallyPlaced.Add(component.Id);
				if (component is Weld spatialWeld)
				{
					Point3D anchor = Midpoint(spatialWeld.Start, spatialWeld.End);
					this.TraceWeldNearTie(spatialWeld, joint, Enumerable.Range(0, joints.Count).Where(i => joints[i].Joint.ContainsComponent(anchor)), joints, "spatial");
				}
			}
		}

		this.PlaceWeldsAtATieByTheirParts(allComponents, joints, byJoint, componentToJoint);

		Dictionary<Guid, Entity> componentById = allComponents.ToDictionary(c => c.Id, c => c);
		// Components not placed by position, which the reference passes below try to place.
		HashSet<Guid> unprocessed = allComponents.Select(c => c.Id).Where(id => !componentToJoint.ContainsKey(id)).ToHashSet();

		this.PassPriorityToCuts(allComponents, componentById, componentToJoint, memberToJoints, byJoint, joints, unprocessed, cutRecoveredPlates);

		this.ReassignComponents(allComponents, componentById, componentToJoint, byJoint, spatiallyPlaced);

		List<Entity> unassigned = unprocessed.Select(id => componentById[id]).ToList();
		return (byJoint, unassigned, componentToJoint, cutRecoveredPlates);
	}
}
