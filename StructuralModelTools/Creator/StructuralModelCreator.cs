/*
 * Turns one open model into structural-model items through a fresh Conversion per Create call,
 * which walks the open model's lists in a fixed order: points, materials, cross-sections, members,
 * load groups, load cases, combinations, connection points. Each converter keeps a map from the
 * source object to the item it made, so an item referenced from several places is made once, and a
 * converter makes what it refers to on demand. Two things outlive a call and are shared with other
 * creators of the same scope: ReusedLibraryItems, which lets materials and cross-sections be
 * reused by name, and DesignMemberIndex. The model is committed only after the whole walk when
 * CommitsModel is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Common.CheckMember;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.Canadian;
using CI.StructModel.Libraries.Material.CHN;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.HKG;
using CI.StructModel.Libraries.Material.IND;
using CI.StructModel.Libraries.Material.RUS;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using Om = SyneLin.OpenModel;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Builds the items of a structural model from an open model: the nodes, the steel and concrete
	/// materials, the cross-sections, the segments, elements and members (each member with its own
	/// design member), the load groups, load cases, loads at nodes and combinations, and the
	/// connection points with the members that meet in them. Items keep the open model's ids where
	/// the model has them free. Loads on surfaces, 2D members, tapers and the reinforcement, welding
	/// and bolt materials have no place in this structural model and are not carried over.
	/// </summary>
	public class StructuralModelCreator
	{
		/// <summary>
		/// May be shared with other creators and calls. Conversion reads it through its creator
		/// reference, and each use checks it for null first.
		/// </summary>
		private readonly ReusedLibraryItems libraryItems;

		/// <summary>
		/// A creator. Materials and cross-sections are taken from <paramref name="libraryItems"/> by
		/// name when it holds them for the same model, and the ones made are added to it; null makes
		/// every item anew.
		/// </summary>
		public StructuralModelCreator(ReusedLibraryItems libraryItems)
		{
			this.libraryItems = libraryItems;
		}

		/// <summary>Whether <see cref="Create"/> commits the model when it is done; true unless set.</summary>
		public bool CommitsModel { get; set; } = true;

		/// <summary>
		/// The index the design members made are recorded in and that connection points look them up
		/// in; null looks them up in the model.
		/// </summary>
		public DesignMemberIndex DesignMembers { get; set; }

		/// <summary>Adds the items of <paramref name="openModel"/> to <paramref name="model"/>.</summary>
		public void Create(IStructuralModel model, Om.OpenModel openModel, out OpenMessages messages)
		{
			// The messages are always a new, empty set; the Conversion below is not given them.
			messages = new OpenMessages();
			// Called before the Conversion reads any ReferenceElement.Element, so whatever it sets
			// up holds for the whole walk.
			openModel.ReferenceElementsReconstruction(false);

			// A new Conversion each call, so its source-to-item map starts empty. Only
			// libraryItems and DesignMembers carry items from one call to the next.
			var conversion = new Conversion(this, model.ContainerStorage);
			conversion.Run(openModel);

			if (CommitsModel)
			{
				// Commits once, after every item of the open model has been added.
				model.Commit();
			}
		}

		/// <summary>The items converted in one call of <see cref="Create"/>, by the open-model item they came from.</summary>
		private sealed class Conversion
		{
			/// <summary>
			/// Gives access to the shared libraryItems and DesignMembers of the creator.
			/// </summary>
			private readonly StructuralModelCreator creator;
			private readonly IContainerStorage storage;
			/// <summary>
			/// Keyed by reference identity, so two distinct open-model objects that compare equal
			/// still get an item each. Holds every converted kind, segments included, which are
			/// never added to a container.
			/// </summary>
			private readonly Dictionary<object, object> converted = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

			public Conversion(StructuralModelCreator creator, IContainerStorage storage)
			{
				this.creator = creator;
				this.storage = storage;
			}

			public void Run(Om.OpenModel om)
			{
				// Most items are also made on demand from the later loops. Each loop here converts
				// the items of its list, including the ones nothing refers to.
				foreach (var point in om.Point3D)
				{
					Point(point);
				}

				// Cast lets the steel and concrete lists, whose element types differ, run through
				// one loop; steel goes first.
				foreach (var material in om.MatSteel.Cast<Om.Material.Material>().Concat(om.MatConcrete))
				{
					Material(material);
				}

				foreach (var css in om.CrossSection)
				{
					CrossSection(css);
				}

				foreach (var member in om.Member1D)
				{
					Member(member);
				}

				foreach (var group in om.LoadGroup)
				{
					LoadGroup(group);
				}

				foreach (var loadCase in om.LoadCase)
				{
					LoadCase(loadCase);
				}

				foreach (var combination in om.CombiInput)
				{
					Combination(combination);
				}

				// Must stay last: connection points only look members up in the map and never
				// convert one. Members are all converted in the loop above.
				foreach (var connectionPoint in om.ConnectionPoint)
				{
					ConnectionPoint(connectionPoint);
				}
			}

			/// <summary>
			/// Null for a null source, for a source not yet converted, and for an item that is not
			/// a T.
			/// </summary>
			private T Find<T>(object source)
				where T : class
				=> source != null && converted.TryGetValue(source, out object item) ? item as T : null;

			/// <summary>
			/// Null for a null reference and for an element that is not a T.
			/// </summary>
			private static T Target<T>(ReferenceElement reference)
				where T : class
				=> reference?.Element as T;

			/// <summary>
			/// T is given explicitly by most callers (IMaterial, ICrossSection, ...), so the item
			/// goes into the container of that interface. Find and the Contains checks look in the
			/// same container. Recording the source here is what makes every later call for it
			/// return this item.
			/// </summary>
			private T Add<T>(object source, T item, int id)
				where T : class, IModelItem
			{
				item.Id = id;
				storage.GetContainer<T>().Add(item);
				converted[source] = item;
				return item;
			}

			private CI.Geometry3D.Point3D Point(Om.Geometry3D.Point3D point)
			{
				if (point == null)
				{
					return null;
				}

				// Made once per source point; later references get the same item back.
				return Find<CI.Geometry3D.Point3D>(point)
					?? Add(point, new CI.Geometry3D.Point3D(point.X, point.Y, point.Z) { Name = point.Name }, point.Id);
			}

			private IMaterial Material(Om.Material.Material material)
			{
				if (material == null)
				{
					return null;
				}

				IMaterial item = Find<IMaterial>(material);
				if (item != null)
				{
					return item;
				}

				// A library item counts only if this model's container holds it, because the
				// library may keep items of another model converted in the same scope. An empty
				// name never matches, since TryGet refuses it.
				if (creator.libraryItems != null && creator.libraryItems.TryGet(material.Name, out item)
					&& storage.GetContainer<IMaterial>().Contains(item))
				{
					// Recorded so later references to the same source skip the library lookup.
					converted[material] = item;
					return item;
				}

				// For an unsupported kind nothing is recorded, so each later reference tries again
				// and gets null too. Sections then lack that material.
				StructuralMaterial made = NewMaterial(material);
				if (made == null)
				{
					return null;
				}

				made.Name = material.Name;
				made.E = material.E;
				made.Poisson = material.Poisson;
				made.UnitMass = material.UnitMass;
				made.SpecificHeat = material.SpecificHeat;
				made.ThermalExpansion = material.ThermalExpansion;
				made.ThermalConductivity = material.ThermalConductivity;
				made.IsDefaultMaterial = material.IsDefaultMaterial;
				item = Add<IMaterial>(material, made, material.Id);
				// Offered to later conversions by name; ReusedLibraryItems drops an unnamed item.
				creator.libraryItems?.Add(material.Name, item);
				return item;
			}

			/// <summary>The material of the same design code; null for the kinds the model does not hold.</summary>
			private static StructuralMaterial NewMaterial(Om.Material.Material material)
			{
				switch (material)
				{
					case Om.Material.MatSteel steel:
						// A steel subtype with no arm here yields null, as the default case does
						// for any other material.
						CI.StructModel.Libraries.Material.MatSteel made = steel switch
						{
							Om.Material.MatSteelEc2 ec2 => new MatSteelECEN { fy40 = ec2.fy40, fu40 = ec2.fu40 },
							Om.Material.MatSteelAISC => new MatSteelASTM(),
							Om.Material.MatSteelAUS aus => new MatSteelAUS { PhiOMFy = aus.PhiOMFy, PhiOMFu = aus.PhiOMFu },
							Om.Material.MatSteelCISC => new MatSteelCAN(),
							Om.Material.MatSteelIND ind => new MatSteelIND { GammaOVfy = ind.GammaOVfy, GammaOVfu = ind.GammaOVfu },
							Om.Material.MatSteelHKG hkg => new MatSteelHKG { GammaOVfy = hkg.GammaOVfy, GammaOVfu = hkg.GammaOVfu },
							Om.Material.MatSteelCHN chn => new MatSteelCHN { PhiOMFy = chn.PhiOMFy, PhiOMFu = chn.PhiOMFu },
							Om.Material.MatSteelRUS rus => new MatSteelRUS { GammaM = rus.GammaM },
							_ => null,
						};
						if (made != null)
						{
							// Yield and ultimate strength are common to every steel kind, so they
							// are set once after the code-specific arm.
							made.fy = steel.fy;
							made.fu = steel.fu;
						}

						return made;
					case Om.Material.MatConcreteEc2 ec2:
						return new MatConcreteECEN { Fck = ec2.Fck, Fcm = ec2.Fcm, Fctm = ec2.Fctm };
					case Om.Material.MatConcreteACI aci:
						return new MatConcreteACI { Fcc = aci.Fcc };
					case Om.Material.MatConcreteAUS aus:
						return new MatConcreteAUS { Fcc = aus.Fcc, Fcm = aus.Fcm };
					case Om.Material.MatConcreteCAN can:
						return new MatConcreteCAN { Fcc = can.Fcc, Fct = can.Fct, Fr = can.Fr };
					case Om.Material.MatConcreteCHN chn:
						// The open model's Fck goes to Fcc for this code.
						return new MatConcreteCHN { Fcc = chn.Fck };
					case Om.Material.MatConcreteHKG hkg:
						return new MatConcreteHKG { Fcu = hkg.Fcu };
					case Om.Material.MatConcreteIND ind:
						return new MatConcreteIND { Fck = ind.Fck };
					case Om.Material.MatConcreteRUS rus:
						return new MatConcreteRUS { Fck = rus.Fck };
					default:
						return null;
				}
			}

			/// <summary>
			/// The cross-section with the open model's name, kind and rotation; a parametric section
			/// keeps its library name ("UniqueName") and gets one component of its material. Its
			/// regions are drawn from the library by name (CssFactory).
			/// </summary>
			private ICrossSection CrossSection(Om.CrossSection.CrossSection css)
			{
				if (css == null)
				{
					return null;
				}

				ICrossSection item = Find<ICrossSection>(css);
				if (item != null)
				{
					return item;
				}

				// Same reuse rule as for materials: the name must match and the item must already
				// be in this model's container.
				if (creator.libraryItems != null && creator.libraryItems.TryGet(css.Name, out item)
					&& storage.GetContainer<ICrossSection>().Contains(item))
				{
					converted[css] = item;
					return item;
				}

				var made = new CI.StructModel.Libraries.CrossSection.CrossSection
				{
					Name = css.Name,
					CrossSectionRotation = css.CrossSectionRotation,
				};

				switch (css)
				{
					case Om.CrossSection.CrossSectionParameter parametric:
						(made.CrossSectionType, made.Fabrication) = Kind(parametric.CrossSectionType);
						// Example: a parametric section with no string parameter named
						// "UniqueName" gets the section's own Name as MPRLName.
						made.MPRLName = parametric.Parameters.OfType<Om.CrossSection.ParameterString>()
							.FirstOrDefault(p => p.Name == "UniqueName")?.Value ?? css.Name;
						// The material is converted here on demand if no earlier step made it.
						// With no convertible material the section has no component.
						IMaterial material = Material(Target<Om.Material.Material>(parametric.Material));
						if (material != null)
						{
							made.Components.Items.Add(new CssComponent(null, material));
						}

						break;
					case Om.CrossSection.CrossSectionGeneralColdFormed:
						made.CrossSectionType = CrossSectionType.ColdFormedSection;
						made.Fabrication = FabricationType.ColdFormed;
						break;
					default:
						made.CrossSectionType = CrossSectionType.General;
						break;
				}

				// Added only after its kind and components are set, then offered to the library
				// under its name.
				item = Add<ICrossSection>(css, made, css.Id);
				creator.libraryItems?.Add(css.Name, item);
				return item;
			}

			/// <summary>
			/// Maps the open model's section kind to the structural kind and how it is fabricated.
			/// Pairs such as DoubleUClosed and DoubleUOpen map to one kind, so that distinction is
			/// not carried over.
			/// </summary>
			private static (CrossSectionType, FabricationType) Kind(Om.CrossSection.CrossSectionType type)
			{
				switch (type)
				{
					case Om.CrossSection.CrossSectionType.I: return (CrossSectionType.RolledI, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.U: return (CrossSectionType.RolledChannel, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.L: return (CrossSectionType.RolledAngle, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.T: return (CrossSectionType.RolledT, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.RHS: return (CrossSectionType.SquareTube, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.CHS: return (CrossSectionType.RoundTube, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.RECT_STEEL: return (CrossSectionType.Rectangle, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.SimpleBar: return (CrossSectionType.RoundBar, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.WeldedI: return (CrossSectionType.WeldedI, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.WeldedAsymI: return (CrossSectionType.WeldedIAsym, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.WeldedT: return (CrossSectionType.WeldedT, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.BoxFlange: return (CrossSectionType.BoxFlange, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.BoxWeb: return (CrossSectionType.BoxWeb, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.I_Box_delta: return (CrossSectionType.BoxDelta, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.BoxTriangle: return (CrossSectionType.BoxTriangle, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.Box2I: return (CrossSectionType.Box2I, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.C_Box_2U: return (CrossSectionType.Box2U, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.Box2L: return (CrossSectionType.Box2L, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.Box4L: return (CrossSectionType.Box4L, FabricationType.Welded);
					case Om.CrossSection.CrossSectionType.I_Composed_2In: return (CrossSectionType.RolledDoubleI, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.DoubleUClosed:
					case Om.CrossSection.CrossSectionType.DoubleUOpen: return (CrossSectionType.RolledDoubleU, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.DoubleLInward:
					case Om.CrossSection.CrossSectionType.DoubleLOutward: return (CrossSectionType.RolledDoubleL, FabricationType.Rolled);
					case Om.CrossSection.CrossSectionType.Rect: return (CrossSectionType.Rectangle, FabricationType.General);
					case Om.CrossSection.CrossSectionType.Circle: return (CrossSectionType.RoundBar, FabricationType.General);
					case Om.CrossSection.CrossSectionType.HollowCircle: return (CrossSectionType.RoundTube, FabricationType.General);
					case Om.CrossSection.CrossSectionType.HollowRect: return (CrossSectionType.SquareTube, FabricationType.General);
					case Om.CrossSection.CrossSectionType.UniqueName: return (CrossSectionType.General, FabricationType.General);
				}

				// Kinds not listed above are sorted by their enum name. Any name starting with
				// "ColdFormed" is cold formed; every other kind falls to the concrete shape below.
				string name = type.ToString();
				if (name.StartsWith("ColdFormed", StringComparison.Ordinal))
				{
					return (CrossSectionType.ColdFormedSection, FabricationType.ColdFormed);
				}

				// The remaining kinds are the concrete and other massive shapes.
				return (CrossSectionType.ConcreteShape, FabricationType.General);
			}

			/// <summary>
			/// Segments are not added to any container; they are only kept in the map, so elements
			/// sharing a source segment share one segment item.
			/// </summary>
			private ISegment3D Segment(Om.Geometry3D.Segment3D segment)
			{
				if (segment == null)
				{
					return null;
				}

				if (converted.TryGetValue(segment, out object done))
				{
					return (ISegment3D)done;
				}

				IPoint3D start = Point(Target<Om.Geometry3D.Point3D>(segment.StartPoint));
				IPoint3D end = Point(Target<Om.Geometry3D.Point3D>(segment.EndPoint));
				// An arc also takes its middle point; every other segment kind becomes a straight
				// line between its ends.
				ISegment3D made = segment is Om.Geometry3D.ArcSegment3D arc
					? new CI.Geometry3D.ArcSegment3D(start, Point(Target<Om.Geometry3D.Point3D>(arc.Point)), end)
					: new CI.Geometry3D.LineSegment3D(start, end);
				// Only a coordinate system given by vectors is carried over. Any other kind leaves
				// the new segment's own default.
				if (segment.LocalCoordinateSystem is Om.Geometry3D.CoordSystemByVector byVector)
				{
					made.LocalCoordinateSystem = new CoordSystemByVector(Vector(byVector.VecX), Vector(byVector.VecY), Vector(byVector.VecZ));
				}

				converted[segment] = made;
				return made;
			}

			/// <summary>
			/// A missing vector becomes a default-constructed vector rather than null.
			/// </summary>
			private static CI.Geometry3D.Vector3D Vector(Om.Geometry3D.Vector3D vector)
				=> vector == null ? new CI.Geometry3D.Vector3D() : new CI.Geometry3D.Vector3D(vector.X, vector.Y, vector.Z);

			/// <summary>
			/// Has no null check; Member filters out null elements before calling it.
			/// </summary>
			private IElement1D Element(Om.Model.Element1D element, ICrossSection memberSection)
			{
				IElement1D item = Find<IElement1D>(element);
				if (item != null)
				{
					return item;
				}

				// Example: an element with no begin or end section gets the member's section at
				// both ends. One with only a begin section uses it at the end too.
				ICrossSection begin = CrossSection(Target<Om.CrossSection.CrossSection>(element.CrossSectionBegin)) ?? memberSection;
				return Add<IElement1D>(element, new Element1DItem
				{
					Name = element.Name,
					LineSegment = Segment(Target<Om.Geometry3D.Segment3D>(element.Segment)),
					CrossSectionBegin = begin,
					CrossSectionEnd = CrossSection(Target<Om.CrossSection.CrossSection>(element.CrossSectionEnd)) ?? begin,
					RotationRx = element.RotationRx,
				}, element.Id);
			}

			/// <summary>
			/// The member with its elements in order and its own design member. The insertion point
			/// and the eccentricity reference apply to every element (the open model numbers both as the
			/// structural model does); the eccentricities to the member's ends.
			/// </summary>
			private IMember1D Member(Om.Model.Member1D member)
			{
				IMember1D item = Find<IMember1D>(member);
				if (item != null)
				{
					return item;
				}

				ICrossSection memberSection = CrossSection(Target<Om.CrossSection.CrossSection>(member.CrossSection));
				var made = new Member1DItem { Name = member.Name, MirrorY = member.MirrorY, MirrorZ = member.MirrorZ };
				// References that do not lead to an Element1D are dropped, and the rest keep the
				// member's order.
				foreach (var element in member.Elements1D.Select(Target<Om.Model.Element1D>).Where(e => e != null))
				{
					IElement1D element1D = Element(element, memberSection);
					// An element already converted for another member is the same item, so these
					// two settings are overwritten by the member converted last.
					element1D.CardinalPoints = (CardinalPoints)member.InsertionPoint;
					element1D.EccentricityReference = (CI.StructModel.Structure.EccentricityReference)member.EccentricityReference;
					made.Elements1D.Add(element1D);
				}

				// Begin eccentricity goes on the first element and end eccentricity on the last; a
				// single element gets both. With no elements neither is kept.
				if (made.Elements1D.Count > 0)
				{
					if (member.EccentricityBegin != null)
					{
						made.Elements1D[0].EccentricityBegin = new Eccentricity(Vector(member.EccentricityBegin));
					}

					if (member.EccentricityEnd != null)
					{
						made.Elements1D[made.Elements1D.Count - 1].EccentricityEnd = new Eccentricity(Vector(member.EccentricityEnd));
					}
				}

				// Added before the design member is made, because CreateDesignMember takes the id
				// that Add assigns.
				item = Add<IMember1D>(member, made, member.Id);

				IDesignMember designMember = new CheckMemberFactory(storage).CreateDesignMember(item.Id);
				designMember.Name = item.Name;
				designMember.AddMember(item, storage);
				// Recorded so ConnectionPoint finds this design member without searching the
				// model.
				creator.DesignMembers?.Add(designMember);
				return item;
			}

			private ILoadGroup LoadGroup(Om.Loading.LoadGroup group)
			{
				if (group == null)
				{
					return null;
				}

				// Group type and relation are cast by their numeric values.
				return Find<ILoadGroup>(group) ?? Add<ILoadGroup>(group, new LoadGroupItem
				{
					Name = group.Name,
					GroupType = (LoadGroupType)group.GroupType,
					Relation = (LoadGroupRelation)group.Relation,
					GammaQ = group.GammaQ,
					Psi0 = group.Psi0,
					Psi1 = group.Psi1,
					Psi2 = group.Psi2,
				}, group.Id);
			}

			/// <summary>
			/// The load case with its loads at nodes. A load case of a kind the structural model has
			/// no name for (design, none) takes the kind of its group; the open model's distribution
			/// of the loads (Variable) has no counterpart and is not carried over.
			/// </summary>
			private ILoadCase LoadCase(Om.Loading.LoadCase loadCase)
			{
				if (loadCase == null)
				{
					return null;
				}

				ILoadCase item = Find<ILoadCase>(loadCase);
				if (item != null)
				{
					return item;
				}

				// The group is converted on demand, even if it is missing from the open model's
				// group list.
				ILoadGroup group = LoadGroup(Target<Om.Loading.LoadGroup>(loadCase.LoadGroup));
				// Example: a load case of another kind whose group is Accidental becomes
				// Accidental. With no group it becomes Variable.
				LoadCaseType type = loadCase.LoadType switch
				{
					Om.Loading.LoadCaseType.typePermanent => LoadCaseType.Permanent,
					Om.Loading.LoadCaseType.typeVariable => LoadCaseType.Variable,
					Om.Loading.LoadCaseType.typeAccidental => LoadCaseType.Accidental,
					_ => group?.GroupType switch
					{
						LoadGroupType.Permanent => LoadCaseType.Permanent,
						LoadGroupType.Accidental => LoadCaseType.Accidental,
						_ => LoadCaseType.Variable,
					},
				};
				// Example: a SEIS case is VariableDynamic even when its type is Permanent.
				// Otherwise Permanent gives PermanentStandard, and Variable or Accidental give
				// VariableStatic.
				LoadCaseSubType subType = loadCase.Type switch
				{
					Om.Loading.LoadCaseSubType.subtypePermanentPrestress => LoadCaseSubType.PermanentPrestress,
					Om.Loading.LoadCaseSubType.SEIS => LoadCaseSubType.VariableDynamic,
					_ => type == LoadCaseType.Permanent ? LoadCaseSubType.PermanentStandard : LoadCaseSubType.VariableStatic,
				};

				// Added before its loads, which refer to it.
				item = Add<ILoadCase>(loadCase, new LoadCaseItem
				{
					Name = loadCase.Name,
					Description = loadCase.Description,
					LoadGroup = group,
					LoadType = type,
					Type = subType,
				}, loadCase.Id);

				// Reached once per load case, since the case is memoized, so each load is added
				// once.
				foreach (var load in loadCase.LoadsInPoint.Select(Target<Om.Loading.LoadInPoint>).Where(l => l != null))
				{
					Add<ILoadInPoint>(load, new LoadInPointItem
					{
						Name = load.Name,
						Geometry = Point(Target<Om.Geometry3D.Point3D>(load.ReferencePoint)),
						LoadCase = item,
						Direction = (LoadDirection)load.CoordSystem,
						Fx = load.Fx,
						Fy = load.Fy,
						Fz = load.Fz,
						Mx = load.Mx,
						My = load.My,
						Mz = load.Mz,
					}, load.Id);
				}

				return item;
			}

			/// <summary>
			/// Not memoized: Run calls it once for each entry of the open model's list.
			/// </summary>
			private void Combination(Om.Loading.CombiInput combination)
			{
				var made = new CI.StructModel.Loading.CombiInput
				{
					Name = combination.Name,
					Description = combination.Description,
					TypeOfCombination = (CombinationType)combination.TypeOfCombination,
					CalculationType = (CombinationCalculationType)combination.CalculationType,
				};
				foreach (var combiItem in combination.Items)
				{
					// The load case is converted on demand. An item whose reference does not lead
					// to a load case is left out, and its coefficient with it.
					ILoadCase loadCase = LoadCase(Target<Om.Loading.LoadCase>(combiItem.LoadCase));
					if (loadCase != null)
					{
						made.Items.Add(new CI.StructModel.Loading.CombiItem { LoadCase = loadCase, Coeff = combiItem.Coeff });
					}
				}

				Add<ICombiInput>(combination, made, combination.Id);
			}

			private void ConnectionPoint(Om.Connection.ConnectionPoint connectionPoint)
			{
				var made = new ConnectionPointItem
				{
					Name = connectionPoint.Name,
					Node = Point(Target<Om.Geometry3D.Point3D>(connectionPoint.Node)),
				};
				foreach (var connected in connectionPoint.ConnectedMembers)
				{
					// Uses Find only, so a referenced member that has not been converted is
					// skipped, not made here.
					IMember1D member = Find<IMember1D>(Target<Om.Model.Member1D>(connected.MemberId));
					if (member == null)
					{
						continue;
					}

					// Looks in the index first and falls back to searching the model's design
					// members.
					IDesignMember designMember = creator.DesignMembers?.Find(member)
						?? MemberDesignGroupTools.GetDesignMemberSafe(storage, member);
					made.ConnectedMembers.Add(new ConnectedMember(member, designMember, connected.IsContinuous));
				}

				Add<IConnectionPoint>(connectionPoint, made, connectionPoint.Id);
			}
		}
	}
}
