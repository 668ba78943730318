/*
 * Builds one open model from a host's members and nodes, together with the model's load cases,
 * combinations and the results on its members. Import drives a single Writer in a fixed order:
 * members, then a connection point for each node checked against the members that were written,
 * then load cases and combinations, then results. The Writer keys every object by a kind and the
 * object's id. An object reached from several places, such as a cross-section shared by two
 * elements, is therefore created and added only once, with the id the project gives it. When the
 * configuration has a skipped-items list, a member whose writing throws an exception accepted by
 * SkippedItem.MayLeaveOut is recorded and left out. Any other exception ends Import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using OpenCrossSection = SyneLin.OpenModel.CrossSection.CrossSection;
using OpenMaterial = SyneLin.OpenModel.Material.Material;

namespace PrideZa.BimImporter
{
	/// <summary>
	/// Builds the open model of the members and nodes it is given. Each object is written once, with the
	/// id the project keeps for it, and every object it refers to is written with it; the members'
	/// results become the model's results.
	/// </summary>
	public class BimImporter : IBimImporter
	{
		private readonly IIdeaModel _model;
		private readonly IProject _project;
		private readonly IPluginLogger _logger;
		private readonly IBimResultsProvider _results;
		private readonly BimImporterConfiguration _configuration;

		public BimImporter(IIdeaModel model, IProject project, IPluginLogger logger, IBimResultsProvider results = null, BimImporterConfiguration configuration = null)
		{
			_model = model;
			_project = project;
			// Replacing a null logger means every later call can log without a null check.
			_logger = logger ?? new NullLogger();
			_results = results;
			// The default configuration has no skipped-items list, so a failing member ends
			// Import. Its precision is 0, so only result sections at exactly the same position
			// merge.
			_configuration = configuration ?? new BimImporterConfiguration();
		}

		/// <summary>
		/// No nodes are passed, so the model gets no connection points, only members and what they
		/// reach.
		/// </summary>
		public ModelBIM ImportSubstructure(IEnumerable<IIdeaMember1D> members, CountryCode countryCode) =>
			Import(Enumerable.Empty<IIdeaNode>(), members, countryCode, RequestedItemsType.Substructure);

		public ModelBIM Import(IEnumerable<IIdeaNode> nodes, IEnumerable<IIdeaMember1D> members, CountryCode countryCode, RequestedItemsType requestedType)
		{
			var writer = new Writer(_project, countryCode);
			// The host's settings are used when there is a model, but the country code is always
			// overwritten with the argument.
			OriginSettings origin = _model?.GetOriginSettings() ?? new OriginSettings();
			origin.CountryCode = countryCode;
			writer.Model.OriginSettings = origin;

			var items = new List<BIMItemId>();
			var written = new List<(IIdeaMember1D Member, Member1D Open)>();
			// Null members are dropped, and of several members with the same Id only the first is
			// kept. This keeps each member from appearing twice in items and in the results.
			foreach (IIdeaMember1D member in members.Where(m => m != null).GroupBy(m => m.Id).Select(g => g.First()))
			{
				Member1D open;
				try
				{
					// Objects a member refers to are written before the member. Objects written by
					// nested calls before a failure stay in the model.
					open = writer.Member(member);
				}
				catch (Exception ex) when (_configuration.SkippedItems != null && SkippedItem.MayLeaveOut(ex))
				{
					_logger.LogWarning($"Member '{member.Id}' left out of the model: {ex.Message}", ex);
					_configuration.SkippedItems.Add(new SkippedItem(SkippedItemKind.Member, member.Id, 0, member.Name, SkipReason.Unrecognized));
					continue;
				}

				written.Add((member, open));
				items.Add(new BIMItemId { Id = open.Id, Type = BIMItemType.Member });
			}

			foreach (IIdeaNode node in nodes.Where(n => n != null).GroupBy(n => n.Id).Select(g => g.First()))
			{
				// Nodes are tested only against members that were written, so a member that was
				// left out never appears as connected. The node's point and its connection point
				// both get the project id of the node.
				items.Add(new BIMItemId { Id = writer.ConnectionPoint(node, written.Select(w => w.Member)).Id, Type = BIMItemType.Node });
			}

			// Load cases from the model are written even when no result names them. Results later
			// reuse the same objects through the Writer's cache.
			foreach (IIdeaLoadCase loadCase in _model?.GetLoadCases() ?? Enumerable.Empty<IIdeaLoadCase>())
			{
				writer.LoadCase(loadCase);
			}

			// Each combination also writes the load cases its items name.
			foreach (IIdeaCombiInput combination in _model?.GetCombinations() ?? Enumerable.Empty<IIdeaCombiInput>())
			{
				writer.Combination(combination);
			}

			// The list is materialised because ResultsOf needs its Count and the provider takes an
			// IReadOnlyList.
			OpenModelResult results = ResultsOf(writer, written.Select(w => w.Member).ToList());
			_logger.LogInformation($"Imported {written.Count} members, {writer.Model.Point3D.Count} points, {writer.Model.CrossSection.Count} cross-sections, {writer.Model.LoadCase.Count} load cases and the results of {results.ResultOnMembers.Sum(r => r.Members.Count)} members and elements");
			return new ModelBIM
			{
				Model = writer.Model,
				Results = results,
				Messages = new OpenMessages(),
				Items = items,
				RequestedItems = requestedType,
			};
		}

		private OpenModelResult ResultsOf(Writer writer, IReadOnlyList<IIdeaMember1D> members)
		{
			// With no members the provider is never called. A missing provider, or one that
			// returns null, falls back to the results each member and its elements hold.
			IEnumerable<KeyValuePair<IIdeaObject, IIdeaResult>> results = members.Count == 0
				? Enumerable.Empty<KeyValuePair<IIdeaObject, IIdeaResult>>()
				: _results?.GetResults(members) ?? members.SelectMany(OwnResults);

			// Results are grouped by coordinate system: results in two systems give two
			// ResultOnMembers entries.
			var byLocalSystem = new Dictionary<ResultLocalSystemType, ResultOnMembers>();
			foreach (var (owner, result) in results)
			{
				if (!byLocalSystem.TryGetValue(result.CoordinateSystemType, out ResultOnMembers onMembers))
				{
					onMembers = new ResultOnMembers { LocalSystemType = result.CoordinateSystemType };
					byLocalSystem.Add(result.CoordinateSystemType, onMembers);
				}

				// Each result pair becomes its own ResultOnMember, so a member with two results in
				// one system appears twice.
				onMembers.Members.Add(writer.Result(owner, result, _configuration.ResultSectionPositionPrecision));
			}

			return new OpenModelResult { ResultOnMembers = byLocalSystem.Values.ToList() };
		}

		/// <summary>
		/// Member results are paired with the member and element results with the element, so
		/// Result can give each its member type.
		/// </summary>
		private static IEnumerable<KeyValuePair<IIdeaObject, IIdeaResult>> OwnResults(IIdeaMember1D member) =>
			member.GetResults().Select(r => new KeyValuePair<IIdeaObject, IIdeaResult>(member, r))
				.Concat(member.Elements.SelectMany(e => e.GetResults().Select(r => new KeyValuePair<IIdeaObject, IIdeaResult>(e, r))));

		/// <summary>Writes the objects into one open model, each once.</summary>
		private sealed class Writer
		{
			private readonly IProject _project;
			private readonly CountryCode _countryCode;
			/// <summary>
			/// Keys are "kind:id", so the point and the connection point of one node are kept
			/// apart.
			/// </summary>
			private readonly Dictionary<string, OpenElementId> _written = new Dictionary<string, OpenElementId>();

			public Writer(IProject project, CountryCode countryCode)
			{
				_project = project;
				_countryCode = countryCode;
			}

			public OpenModel Model { get; } = new OpenModel();

			public Member1D Member(IIdeaMember1D member) => Once("member", member, () =>
			{
				var open = new Member1D
				{
					Name = member.Name,
					Alignment = member.Alignment,
					InsertionPoint = member.InsertionPoint,
					EccentricityBegin = Vector(member.EccentricityBegin),
					EccentricityEnd = Vector(member.EccentricityEnd),
					EccentricityReference = member.EccentricityReference,
					MirrorY = member.MirrorY,
					MirrorZ = member.MirrorZ,
				};
				// The check comes before any element is written, so a member without elements adds
				// nothing to the model.
				if (member.Elements == null || member.Elements.Count == 0)
				{
					throw new InvalidOperationException($"The member '{member.Name}' has no elements.");
				}

				foreach (IIdeaElement1D element in member.Elements)
				{
					open.Elements1D.Add(new ReferenceElement(Element(element)));
				}

				// A member with no cross-section of its own takes its first element's start
				// cross-section.
				IIdeaCrossSection crossSection = member.CrossSection ?? member.Elements[0].StartCrossSection;
				open.CrossSection = crossSection == null ? null : new ReferenceElement(CrossSection(crossSection));
				if (member.Taper != null)
				{
					open.Taper = new ReferenceElement(Taper(member.Taper));
				}

				return open;
			});

			/// <summary>
			/// The result is cached by node, so a later call for the same node ignores the member
			/// list it is given.
			/// </summary>
			public ConnectionPoint ConnectionPoint(IIdeaNode node, IEnumerable<IIdeaMember1D> members) => Once("connection", node, () =>
			{
				var point = new ConnectionPoint { Name = node.Name, Node = new ReferenceElement(Point(node)) };
				foreach (IIdeaMember1D member in members)
				{
					// Only written members arrive here, and each of them had at least one element,
					// so ends[0] exists.
					var ends = member.Elements.Select(e => e.Segment).ToList();
					bool atStart = ends[0].StartNode?.Id == node.Id;
					bool atEnd = ends[^1].EndNode?.Id == node.Id;
					// A node that starts any segment after the first is a joint inside the member.
					// For elements A→B and B→C, node B is inside and marked continuous, while node
					// A counts only as the start.
					bool inside = ends.Skip(1).Any(s => s.StartNode?.Id == node.Id);
					if (atStart || atEnd || inside)
					{
						// Id and MemberId both resolve to the member's project id.
						point.ConnectedMembers.Add(new ConnectedMember { Id = _project.GetIomId(member), MemberId = new ReferenceElement(Member(member)), IsContinuous = inside });
					}
				}

				return point;
			});

			public LoadCase LoadCase(IIdeaLoadCase loadCase) => Once("loadcase", loadCase, () => new LoadCase
			{
				Name = loadCase.Name,
				Description = loadCase.Description,
				LoadType = loadCase.LoadType,
				Type = loadCase.Type,
				Variable = loadCase.Variable,
				LoadGroup = loadCase.LoadGroup == null ? null : new ReferenceElement(LoadGroup(loadCase.LoadGroup)),
			});

			/// <summary>
			/// A combination without an item list is written with no items.
			/// </summary>
			public CombiInput Combination(IIdeaCombiInput combination) => Once("combination", combination, () =>
			{
				var open = new CombiInput { Name = combination.Name, Description = combination.Description };
				foreach (IIdeaCombiItem item in combination.CombiItems ?? new List<IIdeaCombiItem>())
				{
					open.Items.Add(new CombiItem { LoadCase = new ReferenceElement(LoadCase(item.LoadCase)), Coeff = item.Coeff });
				}

				return open;
			});

			/// <summary>
			/// The sections of one result, each holding the forces of every load case at its position;
			/// sections closer than <paramref name="precision"/> to the one before count as that one.
			/// </summary>
			public ResultOnMember Result(IIdeaObject owner, IIdeaResult result, double precision)
			{
				// A result whose owner is not a member is taken as an element's result, with the
				// element's project id.
				var onMember = new ResultOnMember
				{
					Member = owner is IIdeaMember1D member
						? new ResultMember { Id = Member(member).Id, MemberType = MemberType.Member1D }
						: new ResultMember { Id = _project.GetIomId(owner), MemberType = MemberType.Element1D },
				};

				// Sections are compared with the position of the section they would merge into.
				// With precision 0.001, the positions 0, 0.0008 and 0.0016 give sections at 0 and
				// 0.0016.
				foreach (IIdeaSection section in result.Sections.OrderBy(s => s.Position))
				{
					ResultOnSection last = onMember.Results.LastOrDefault();
					ResultOnSection onSection = last != null && section.Position - last.AbsoluteRelative <= precision
						? last
						: new ResultOnSection { AbsoluteRelative = section.Position };
					if (onSection != last)
					{
						onMember.Results.Add(onSection);
					}

					foreach (IIdeaSectionResult sectionResult in section.Results)
					{
						// Only internal-force data is kept; other kinds of result data are passed
						// over.
						if (sectionResult.Data is not InternalForcesData forces)
						{
							continue;
						}

						// A load case that no model or combination supplied is written here when a
						// result first names it.
						int loading = LoadCase(sectionResult.LoadCase).Id;
						// In a merged section, the first forces for a load case win, which are
						// those from the lowest position.
						if (onSection.Results.Any(r => r.Loading.Id == loading))
						{
							continue;
						}

						onSection.Results.Add(new ResultOfInternalForces
						{
							Loading = new ResultOfLoading { Id = loading, LoadingType = LoadingType.LoadCase },
							N = forces.N,
							Qy = forces.Qy,
							Qz = forces.Qz,
							Mx = forces.Mx,
							My = forces.My,
							Mz = forces.Mz,
						});
					}
				}

				return onMember;
			}

			private Element1D Element(IIdeaElement1D element) => Once("element", element, () => new Element1D
			{
				Name = element.Name,
				Segment = new ReferenceElement(Segment(element.Segment)),
				CrossSectionBegin = element.StartCrossSection == null ? null : new ReferenceElement(CrossSection(element.StartCrossSection)),
				CrossSectionEnd = element.EndCrossSection == null ? null : new ReferenceElement(CrossSection(element.EndCrossSection)),
				RotationRx = element.RotationRx,
			});

			private LineSegment3D Segment(IIdeaSegment3D segment) => Once("segment", segment, () => new LineSegment3D
			{
				StartPoint = new ReferenceElement(Point(segment.StartNode)),
				EndPoint = new ReferenceElement(Point(segment.EndNode)),
				LocalCoordinateSystem = segment.LocalCoordinateSystem,
			});

			/// <summary>
			/// Points are keyed by node, so two segments that share a node share one point.
			/// </summary>
			private Point3D Point(IIdeaNode node) => Once("node", node, () => new Point3D
			{
				Name = node.Name,
				X = node.Vector.X,
				Y = node.Vector.Y,
				Z = node.Vector.Z,
			});

			/// <summary>
			/// Spans bypass Once, so they get no project id here and are never shared between
			/// tapers.
			/// </summary>
			private Taper Taper(IIdeaTaper taper) => Once("taper", taper, () =>
			{
				var open = new Taper();
				foreach (IIdeaSpan span in taper.Spans)
				{
					var openSpan = new Span
					{
						StartPosition = span.StartPosition,
						EndPosition = span.EndPosition,
						StartCrossSection = new ReferenceElement(CrossSection(span.StartCrossSection)),
						EndCrossSection = new ReferenceElement(CrossSection(span.EndCrossSection)),
					};
					Model.AddObject(openSpan);
					open.Spans.Add(new ReferenceElement(openSpan));
				}

				return open;
			});

			private OpenCrossSection CrossSection(IIdeaCrossSection crossSection) => Once("crosssection", crossSection, () =>
			{
				OpenCrossSection open;
				// Cases are tested in order, so a cross-section that matches two interfaces takes
				// the first matching branch.
				switch (crossSection)
				{
					case IIdeaCrossSectionByParameters byParameters:
						open = new CrossSectionParameter
						{
							CrossSectionType = byParameters.Type,
							Material = MaterialReference(byParameters.Material),
							Parameters = byParameters.Parameters?.ToList() ?? new List<Parameter>(),
						};
						break;
					case IIdeaCrossSectionByCenterLine byCenterLine:
						open = new CrossSectionGeneralColdFormed
						{
							CrossSectionType = byCenterLine.Type,
							Centerline = byCenterLine.CenterLine,
							Thickness = byCenterLine.Thickness,
							Radius = byCenterLine.Radius,
						};
						break;
					case IIdeaCrossSectionByComponents byComponents:
						var components = new CrossSectionComponent();
						foreach (IIdeaCrossSectionComponent component in byComponents.Components)
						{
							if (component.Material != null)
							{
								Material(component.Material);
							}

							components.Components.Add(new CssComponent { Geometry = component.Geometry, Phase = component.Phase });
						}

						open = components;
						break;
					case IIdeaCrossSectionByName byName:
						var library = new CrossSectionParameter { Material = MaterialReference(byName.Material) };
						// The shape and its parameters come from the library name via the factory.
						CrossSectionFactory.FillLibraryShape(library, byName.Name);
						open = library;
						break;
					default:
						// This exception leaves Member, so Import may record the member as left
						// out.
						throw new NotSupportedException($"The cross-section '{crossSection.Name}' is of a kind the importer does not know ({crossSection.GetType().Name}).");
				}

				// These properties are set after the switch for every kind of cross-section.
				open.Name = crossSection.Name;
				open.CrossSectionRotation = crossSection.Rotation;
				open.IsInPrincipal = crossSection.IsInPrincipal;
				return open;
			});

			private ReferenceElement MaterialReference(IIdeaMaterial material) =>
				material == null ? null : new ReferenceElement(Material(material));

			private OpenMaterial Material(IIdeaMaterial material) => Once("material", material, () =>
			{
				// Only named materials carry a type; every other material is treated as steel.
				OpenMaterial open = OpenMaterialOf((material as IIdeaMaterialByName)?.MaterialType ?? MaterialType.Steel, _countryCode);
				open.Name = material.Name;
				open.LoadFromLibrary = true;
				return open;
			});

			private LoadGroup LoadGroup(IIdeaLoadGroup group) => Once("loadgroup", group, () => new LoadGroup
			{
				Name = group.Name,
				GroupType = group.GroupType,
				Relation = group.Relation,
				GammaQ = group.GammaQ,
				Dzeta = group.Dzeta,
				GammaGInf = group.GammaGInf,
				GammaGSup = group.GammaGSup,
				Psi0 = group.Psi0,
				Psi1 = group.Psi1,
				Psi2 = group.Psi2,
			});

			/// <summary>The open item of an object, written with the project's id the first time it is asked for.</summary>
			private T Once<T>(string kind, IIdeaObject obj, Func<T> create)
				where T : OpenElementId
			{
				string key = kind + ":" + obj.Id;
				if (_written.TryGetValue(key, out OpenElementId known))
				{
					// Each kind string is used by one method only, so the cached object always has
					// that method's type.
					return (T)known;
				}

				// create runs before the key is stored, so referenced objects enter the model
				// first. If create throws, no entry is stored and the next request tries again.
				T open = create();
				open.Id = _project.GetIomId(obj);
				_written[key] = open;
				Model.AddObject(open);
				return open;
			}

			/// <summary>
			/// A missing eccentricity becomes the zero vector.
			/// </summary>
			private static Vector3D Vector(IdeaVector3D vector) =>
				vector == null ? new Vector3D(0, 0, 0) : new Vector3D(vector.X, vector.Y, vector.Z);

			/// <summary>The library material of the design code: steel by default, concrete for concrete.</summary>
			private static OpenMaterial OpenMaterialOf(MaterialType type, CountryCode countryCode)
			{
				bool concrete = type == MaterialType.Concrete;
				switch (countryCode)
				{
					case CountryCode.American:
						return concrete ? new MatConcreteACI() : new MatSteelAISC();
					case CountryCode.Canada:
						return concrete ? new MatConcreteCAN() : new MatSteelCISC();
					case CountryCode.Australia:
						return concrete ? new MatConcreteAUS() : new MatSteelAUS();
					case CountryCode.RUS:
						return concrete ? new MatConcreteRUS() : new MatSteelRUS();
					case CountryCode.CHN:
						return concrete ? new MatConcreteCHN() : new MatSteelCHN();
					case CountryCode.India:
						return concrete ? new MatConcreteIND() : new MatSteelIND();
					case CountryCode.HKG:
						return concrete ? new MatConcreteHKG() : new MatSteelHKG();
					// Country codes not listed above get these default material types.
					default:
						return concrete ? new MatConcreteEc2() : new MatSteelEc2();
				}
			}
		}
	}
}
