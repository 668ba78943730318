/*
 * Turns Tekla model objects into the plain objects of the stream. From sorts a part into a member,
 * a plate or a folded plate, while Weld, BoltGrid and Cut turn connection objects into welds, bolt
 * grids and cuts. Those three look their parts up in partsByGuid, so parts have to be read into it
 * first; a part missing from it is dropped from a weld or bolt grid, and drops a cut whole. Nodes,
 * materials and sections are made afresh on each call and tied together by the ids TeklaIds
 * builds. From and Cut are lazy iterators, so their reading and logging happen only as the caller
 * enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using PrideZa.TeklaStructures.PhysicalReader;
using TeklaBoolean = Tekla.Structures.Model.Boolean;
using TeklaCoordinateSystem = Tekla.Structures.Geometry3d.CoordinateSystem;
using TeklaPoint = Tekla.Structures.Geometry3d.Point;
using TeklaVector = Tekla.Structures.Geometry3d.Vector;

namespace PrideZa.TeklaStructures.PhysicalStream
{
	/// <summary>
	/// The plain objects the stream is made of.
	/// </summary>
	internal static class TeklaBimApi
	{
		/// <summary>What a member, a plate or a folded plate becomes; nothing else is asked of the stream.</summary>
		public static IEnumerable<IIdeaObject> From(Tekla.Structures.Model.ModelObject item, Action<string> log)
		{
			// anchors and concrete blocks are not read yet
			var part = item as Tekla.Structures.Model.Part;
			// the concrete-block and anchor-rod test comes before every other branch, so such a
			// part is left out even where it would also read as a plate or a beam; an item that is
			// not a Part skips this test
			if (part != null && (TeklaPartKinds.IsConcreteBlock(part) || TeklaPartKinds.IsAnchorRod(part)))
			{
				log($"physical stream: anchor or concrete block '{item.Identifier.GUID}' is not read yet; left out");
				yield break;
			}

			// a bent plate is tested first and a poly beam next, each going its own way; only an
			// item that is neither reaches the plate reading below
			var foldedPlate = item as Tekla.Structures.Model.BentPlate;
			if (foldedPlate != null)
			{
				yield return FoldedPlate(FoldedPlateReading.Read(foldedPlate, log));
			}
			else if (item is Tekla.Structures.Model.PolyBeam polyBeam)
			{
				yield return Member(polyBeam, log);
			}
			else
			{
				// plate reading is tried before the beam test, so a Beam that PlateReading accepts
				// comes out as a plate, and only a Beam it turns down with null becomes a member;
				// the solid is asked for with its plane cuts applied
				var plate = PlateReading.Read(item, target => target.GetSolid(Tekla.Structures.Model.Solid.SolidCreationTypeEnum.PLANECUTTED), log);
				if (plate != null)
				{
					// a plate of any material but steel is logged and yields nothing, so the item
					// gives an empty sequence rather than falling back to a member
					var materialType = TeklaMaterialType.OfMaterial(plate.Material);
					if (materialType != MaterialType.Steel)
					{
						log($"physical stream: {item.GetType().Name} '{item.Identifier.GUID}' is {materialType}, and a plate is steel; left out");
					}
					else
					{
						yield return Plate(plate);
					}
				}
				else if (item is Tekla.Structures.Model.Beam beam)
				{
					yield return Member(beam, log);
				}
				else
				{
					// nothing else is read yet; left out behind one plain line
					log($"physical stream: {item.GetType().Name} '{item.Identifier.GUID}' is not read yet; left out");
				}
			}
		}

		/// <summary>A weld becomes its type, its throat, and both parts it connects.</summary>
		public static IIdeaWeld Weld(Tekla.Structures.Model.BaseWeld weld, IReadOnlyDictionary<Guid, IIdeaObjectConnectable> partsByGuid,
			WeldTimings timings, Func<Tekla.Structures.Model.Part, IReadOnlyList<WeldSolidFace>> facesOf, Action<string> log)
		{
			// the weld's guid string is both its name and the source of its id, and names it in
			// every log line
			string id = weld.Identifier.GUID.ToString();
			Tekla.Structures.Model.ModelObject main = weld.MainObject;
			Tekla.Structures.Model.ModelObject secondary = weld.SecondaryObject;

			// a null type reading means neither side has a weld type; the weld is then logged and
			// null is returned, so callers must allow for a null weld
			var typeReading = TeklaWeldReader.MapType(weld, main, secondary, timings);
			if (typeReading == null)
			{
				log($"physical stream: weld '{id}' has no weld type on either side; left out");
				return null;
			}

			// either side maps to null when it is absent or was not read into partsByGuid; the
			// list below drops nulls and duplicates, so a weld can carry two, one or no parts
			IIdeaObjectConnectable first = PartOf(main, partsByGuid);
			IIdeaObjectConnectable second = PartOf(secondary, partsByGuid);

			TeklaCoordinateSystem placement = weld.GetCoordinateSystem();
			// start and end are both the placement origin, so the weld itself is a point and both
			// nodes share one id; its lines come only with the detail
			var result = new WeldObject
			{
				Id = TeklaIds.IdOf<IIdeaWeld>(id),
				Name = id,
				Thickness = typeReading.Throat,
				WeldType = typeReading.Type,
				Start = Node(placement.Origin),
				End = Node(placement.Origin),
				ConnectedParts = new[] { first, second }.Where(part => part != null).Distinct().ToList()
			};

			// a failure while reading the detail is caught and logged, and the weld is still
			// returned with Detail left null
			try
			{
				// the last argument is a callback that does nothing with what it is given
				TeklaWeldDetail<IIdeaObjectConnectable> detail = TeklaWeldReader.ReadDetail(id, weld,
					placement, typeReading, main, secondary, first, second, facesOf, timings, log, _ => { });
				result.Detail = new WeldDetailObject
				{
					EdgePart = detail.EdgePart,
					Lines = detail.Lines,
					Intermittent = detail.Intermittent,
					SourceTypeName = detail.SourceTypeName
				};
			}
			catch (Exception error)
			{
				log($"physical stream: the detail of weld '{id}' could not be read, it goes without one: {error.Message}");
			}

			// WeldDone is reached by every weld that got a type, whether or not its detail was
			// read; the early null return above skips it
			timings.WeldDone();
			return result;
		}

		/// <summary>A bolt group becomes its assembly, its matrix, its positions and the parts it fastens.</summary>
		public static IIdeaBoltGrid BoltGrid(Tekla.Structures.Model.BoltGroup boltGroup, IReadOnlyDictionary<Guid, IIdeaObjectConnectable> partsByGuid)
		{
			string id = boltGroup.Identifier.GUID.ToString();
			// one assembly reading serves the whole group; its name joins the diameter and the
			// assembly name with a space, so 20 and A give "20 A"
			var assemblyReading = BoltAssemblyReading.Read(boltGroup);
			(TeklaPoint Origin, TeklaVector Frame, TeklaVector XAxis, TeklaVector ZAxis) frame = BoltGroupReading.BoltFrame(boltGroup);

			// positions keep only the entries of BoltPositions that are Tekla points, each made
			// into a node in metres; bolted parts not in partsByGuid are dropped, a part bolted
			// more than once appears once, the length goes from millimetres to metres and the
			// shear type is fixed at single
			return new BoltGridObject
			{
				Id = TeklaIds.IdOf<IIdeaBoltGrid>(id),
				Name = id,
				Origin = Node(frame.Origin),
				LocalCoordinateSystem = new CoordSystemByVector
				{
					VecX = new Vector3D { X = frame.Frame.X, Y = frame.Frame.Y, Z = frame.Frame.Z },
					VecY = new Vector3D { X = frame.XAxis.X, Y = frame.XAxis.Y, Z = frame.XAxis.Z },
					VecZ = new Vector3D { X = frame.ZAxis.X, Y = frame.ZAxis.Y, Z = frame.ZAxis.Z }
				},
				Positions = boltGroup.BoltPositions.OfType<TeklaPoint>().Select(Node).ToList(),
				ConnectedParts = BoltGroupReading.PartsBoltedBy(boltGroup)
					.Select(bolted => PartOf(bolted.Part, partsByGuid))
					.Where(part => part != null)
					.Distinct()
					.ToList(),
				Length = TeklaUnits.MillimetresToMetres(boltGroup.Length),
				BoltShearType = SyneLin.OpenModel.Parameters.BoltShearType.Single,
				// one head stands for the whole group, since every bolt of a group shares one assembly
				BoltAssembly = new BoltAssemblyObject
				{
					Id = TeklaIds.IdOf<IIdeaBoltAssemblyByParameters>(assemblyReading.Identity),
					Name = $"{assemblyReading.DiameterMillimetres} {assemblyReading.AssemblyName}",
					Diameter = assemblyReading.Diameter,
					BoreHole = assemblyReading.BoreHole,
					HeadDiameter = assemblyReading.HeadDiameter,
					DiagonalHeadDiameter = assemblyReading.DiagonalHeadDiameter,
					HeadHeight = assemblyReading.HeadHeight,
					NutThickness = assemblyReading.NutThickness,
					BoltGrade = Material(assemblyReading.Grade)
				}
			};
		}

		/// <summary>
		/// A cut becomes the part it modifies and its cutting part, or the plane it cuts by. The
		/// part modified is a connectable the stream has already written.
		/// </summary>
		public static IEnumerable<IIdeaObject> Cut(TeklaBoolean boolean, IReadOnlyDictionary<Guid, IIdeaObjectConnectable> partsByGuid, Action<string> log)
		{
			// like From, this is an iterator: nothing is read, logged or yielded until the caller
			// enumerates it
			string guid = boolean.Identifier.GUID.ToString();
			// a null reading means the boolean is not a cut
			CutReading reading = CutReading.Read(boolean);
			if (reading == null)
			{
				log($"physical stream: {boolean.GetType().Name} '{guid}' is not a cut; left out");
				yield break;
			}

			// the modified part must already be in partsByGuid, so parts have to be read before
			// cuts; an absent father also gives null here, and the log line then shows an empty
			// guid
			IIdeaObjectConnectable modified = PartOf(reading.Father, partsByGuid);
			if (modified == null)
			{
				log($"physical stream: cut '{guid}' modifies '{reading.Father?.Identifier.GUID}', which the stream did not read; left out");
				yield break;
			}

			// what the cut is made by is either a plate or a plane
			IIdeaObject cutting;
			// no cutting part means the cut is by a plane: the origin goes through Node and so
			// into metres, while the normal is copied as it is; the plane takes its id from the
			// cut's own guid
			if (reading.CuttingPart == null)
			{
				cutting = new WorkPlaneObject
				{
					Id = TeklaIds.IdOf<IIdeaWorkPlane>(guid),
					Name = guid,
					Origin = Node(reading.PlaneOrigin),
					Normal = new IdeaVector3D(reading.PlaneNormal.X, reading.PlaneNormal.Y, reading.PlaneNormal.Z)
				};
			}
			else
			{
				// a whole plate to cut with; anything else is not sent yet
				PlateReading plate = PlateReading.Read(reading.CuttingPart, part => part.GetSolid(Tekla.Structures.Model.Solid.SolidCreationTypeEnum.PLANECUTTED), log);
				// the cutting part must read as a plate; anything else drops the whole cut, so
				// neither a negative plate nor the cut is yielded
				if (plate == null)
				{
					log($"physical stream: cut '{guid}' cuts by '{reading.CuttingGuid}', which is not a plate, and negative members are not sent yet; left out");
					yield break;
				}

				IIdeaNegativePlate negative = NegativePlate(plate);
				// the negative plate is yielded before the cut, so a consumer meets the cutting
				// object before the cut that refers to it
				yield return negative;
				cutting = negative;
			}

			yield return new CutObject
			{
				Id = TeklaIds.IdOf<IIdeaCut>(guid),
				Name = guid,
				ModifiedObject = modified,
				CuttingObject = cutting,
				CutMethod = reading.Method
			};
		}

		/// <summary>
		/// a null item, or one whose guid is not a key of partsByGuid, gives null; each caller
		/// filters or logs that null
		/// </summary>
		private static IIdeaObjectConnectable PartOf(Tekla.Structures.Model.ModelObject item, IReadOnlyDictionary<Guid, IIdeaObjectConnectable> partsByGuid)
		{
			return item != null && partsByGuid.TryGetValue(item.Identifier.GUID, out IIdeaObjectConnectable part) ? part : null;
		}

		private static IIdeaMember1D Member(Tekla.Structures.Model.Part part, Action<string> log)
		{
			string guid = part.Identifier.GUID.ToString();
			// the section id joins profile and material, so parts sharing both get sections with
			// one id
			IIdeaCrossSection crossSection = CrossSection(part.Profile.ProfileString, part.Material.MaterialString, log);
			var byParameters = crossSection as CrossSectionByParametersObject;
			// height is the value of the parameter named H, taken only when the section went by
			// parameters and that parameter is a ParameterDouble; otherwise null goes to
			// Eccentricity
			double? height = byParameters?.Parameters.FirstOrDefault(p => p.Name == "H") is SyneLin.OpenModel.CrossSection.ParameterDouble parameter ? (double?)parameter.Value : null;
			IdeaVector3D eccentricity = MemberGeometry.Eccentricity(part, byParameters?.Type, height);
			(TeklaPoint Start, TeklaPoint End) line = MemberGeometry.CentreLine(part);

			// the member holds one element spanning the whole centre line, with one eccentricity
			// at both ends; member, element and segment all take the part's guid as id, the
			// element's start and end section are one object, and Rotation is told whether the
			// section fell back to a name, with a null type for any non-parametric section
			return new MemberObject
			{
				Id = TeklaIds.IdOf<IIdeaMember1D>(guid),
				Name = guid,
				// every member goes as a beam
				Type = Member1DType.Beam,
				CrossSection = crossSection,
				MirrorY = MemberGeometry.IsAngle(part),
				EccentricityBegin = eccentricity,
				EccentricityEnd = eccentricity,
				Elements = new List<IIdeaElement1D>
				{
					new ElementObject
					{
						Id = guid,
						StartCrossSection = crossSection,
						EndCrossSection = crossSection,
						RotationRx = MemberGeometry.Rotation(crossSection is CrossSectionByNameObject, byParameters?.Type),
						Segment = new SegmentObject
						{
							Id = guid,
							StartNode = Node(line.Start),
							EndNode = Node(line.End),
							LocalCoordinateSystem = MemberGeometry.Lcs(part)
						}
					}
				}
			};
		}

		/// <summary>
		/// the id joins profile and material, so profile P with material M builds its id from "P;M"
		/// </summary>
		private static IIdeaCrossSection CrossSection(string profile, string material, Action<string> log)
		{
			string id = TeklaIds.IdOf<IIdeaCrossSection>($"{profile};{material}");
			IIdeaMaterial sectionMaterial = Material(material);

			// Resolve gets the profile string and what FindProfile finds for it; a read error is
			// logged and the profile goes by name
			CrossSectionResolution resolution = CrossSectionReading.Resolve(profile, CrossSectionReading.FindProfile(profile),
				error => log($"physical stream: profile '{profile}' could not be read ({error.Message}); sent by name"));

			// the first filled form wins, in the order parameters, centre line, components, and a
			// resolution with none of them gives a section by name
			if (resolution.ByParameters != null)
			{
				return new CrossSectionByParametersObject
				{
					Id = id,
					Name = resolution.Name,
					Material = sectionMaterial,
					Type = resolution.ByParameters.CrossSectionType,
					Parameters = new HashSet<SyneLin.OpenModel.CrossSection.Parameter>(resolution.ByParameters.Parameters)
				};
			}

			if (resolution.ByCenterLine != null)
			{
				return new CrossSectionByCenterLineObject
				{
					Id = id,
					Name = resolution.Name,
					Material = sectionMaterial,
					Type = resolution.ByCenterLine.CrossSectionType,
					CenterLine = resolution.ByCenterLine.Centerline,
					Thickness = resolution.ByCenterLine.Thickness,
					Radius = resolution.ByCenterLine.Radius
				};
			}

			// the components form holds no material of its own; each component carries the one
			// section material made above
			if (resolution.ByComponents != null)
			{
				return new CrossSectionByComponentsObject
				{
					Id = id,
					Name = resolution.Name,
					Components = new HashSet<IIdeaCrossSectionComponent>(
						resolution.ByComponents.Components.Select(component => new CrossSectionComponentObject
						{
							Geometry = component.Geometry,
							Material = sectionMaterial,
							Phase = component.Phase
						}))
				};
			}

			return new CrossSectionByNameObject { Id = id, Name = resolution.Name, Material = sectionMaterial };
		}

		/// <summary>
		/// Plate and NegativePlate fill the same fields through Fill and differ only in the object
		/// made and the type passed to IdOf
		/// </summary>
		private static IIdeaPlate Plate(PlateReading reading)
		{
			return Fill(new PlateObject(), reading, TeklaIds.IdOf<IIdeaPlate>(reading.Guid.ToString()));
		}

		private static IIdeaNegativePlate NegativePlate(PlateReading reading)
		{
			return Fill(new NegativePlateObject(), reading, TeklaIds.IdOf<IIdeaNegativePlate>(reading.Guid.ToString()));
		}

		/// <summary>A folded plate becomes one plate per flat, and the bends between them.</summary>
		private static IIdeaFoldedPlate FoldedPlate(FoldedPlateReading reading)
		{
			// flats are numbered from 1 for their ids, so the first flat of G gets
			// FoldedPlateFlatId(G, 1); every flat shares the reading's thickness and one material
			// object
			string guid = reading.Guid.ToString();
			IIdeaMaterial material = Material(reading.Material);

			var plates = reading.Flats.Select((flat, index) =>
			{
				string id = TeklaIds.FoldedPlateFlatId(reading.Guid, index + 1);
				return (IIdeaPlate)new PlateObject
				{
					Id = TeklaIds.IdOf<IIdeaPlate>(id),
					Name = id,
					Thickness = reading.Thickness,
					Material = material,
					Origin = Node(flat.Origin),
					LocalCoordinateSystem = flat.Lcs,
					Geometry = flat.Geometry
				};
			}).ToList();

			// a bend's Plate1 and Plate2 are zero-based positions that pick from plates, which
			// keeps the order of Flats; a missing position leaves that side null; the third bend
			// of G is "G;bend 3", with boundary lines "G;bend 3;1" and "G;bend 3;2"
			return new FoldedPlateObject
			{
				Id = TeklaIds.IdOf<IIdeaFoldedPlate>(guid),
				Name = guid,
				Plates = plates,
				Bends = reading.Bends.Select((bend, index) => (IIdeaBend)new BendObject
				{
					Id = $"{guid};bend {index + 1}",
					Plate1 = bend.Plate1.HasValue ? plates[bend.Plate1.Value] : null,
					Plate2 = bend.Plate2.HasValue ? plates[bend.Plate2.Value] : null,
					Radius = bend.Radius,
					LineOnSideBoundary1 = new SegmentObject { Id = $"{guid};bend {index + 1};1", StartNode = Node(bend.Boundary1.Item1), EndNode = Node(bend.Boundary1.Item2) },
					LineOnSideBoundary2 = new SegmentObject { Id = $"{guid};bend {index + 1};2", StartNode = Node(bend.Boundary2.Item1), EndNode = Node(bend.Boundary2.Item2) },
					EndFaceNormal = new IdeaVector3D(bend.EndFaceNormal.X, bend.EndFaceNormal.Y, bend.EndFaceNormal.Z)
				}).ToList()
			};
		}

		/// <summary>
		/// fills the given plate in place and returns that same instance, so T keeps its own type;
		/// the name is the reading's guid whatever id is passed
		/// </summary>
		private static T Fill<T>(T plate, PlateReading reading, string id) where T : PlateObject
		{
			plate.Id = id;
			plate.Name = reading.Guid.ToString();
			plate.Thickness = reading.Thickness;
			plate.Material = Material(reading.Material);
			plate.Origin = Node(reading.Origin);
			plate.LocalCoordinateSystem = reading.Lcs;
			plate.Geometry = reading.Geometry;
			return plate;
		}

		private static IIdeaMaterial Material(string name)
		{
			// id and name come from the name as MaterialName gives it, while the type is judged
			// from the raw name; each call makes a new object, so equal materials are separate
			// objects with equal ids
			string materialName = TeklaIds.MaterialName(name);
			return new MaterialObject
			{
				Id = TeklaIds.IdOf<IIdeaMaterial>(materialName),
				Name = materialName,
				MaterialType = TeklaMaterialType.OfMaterial(name)
			};
		}

		/// <summary>
		/// Tekla coordinates are in millimetres. Every node goes through MillimetresToMetres, as
		/// the bolt length does. Nodes at one position share their id, made of that position.
		/// </summary>
		private static IIdeaNode Node(TeklaPoint millimetres)
		{
			// the id is built from the raw millimetre values with invariant formatting, so the
			// decimal sign does not depend on the culture; a point at 1500, 0, 250.5 gets its id
			// from "1500;0;250.5" and a vector of 1.5, 0, 0.2505 in metres, and points that differ
			// at all get different ids
			return new NodeObject
			{
				Id = TeklaIds.IdOf<IIdeaNode>(FormattableString.Invariant($"{millimetres.X};{millimetres.Y};{millimetres.Z}")),
				Vector = new IdeaVector3D(TeklaUnits.MillimetresToMetres(millimetres.X), TeklaUnits.MillimetresToMetres(millimetres.Y), TeklaUnits.MillimetresToMetres(millimetres.Z))
			};
		}

		/// <summary>
		/// base of the stream objects with a settable id and name; the token is null for each of
		/// them
		/// </summary>
		private abstract class TeklaObject : IIdeaPersistentObject
		{
			public string Id { get; set; }
			public string Name { get; set; }
			public IIdeaPersistenceToken Token => null;
		}

		private sealed class NodeObject : TeklaObject, IIdeaNode
		{
			public IdeaVector3D Vector { get; set; }
		}

		private sealed class MaterialObject : TeklaObject, IIdeaMaterialByName
		{
			public MaterialType MaterialType { get; set; }
		}

		private class PlateObject : TeklaObject, IIdeaPlate
		{
			public double Thickness { get; set; }
			public IIdeaMaterial Material { get; set; }
			public IIdeaNode Origin { get; set; }
			public SyneLin.OpenModel.Geometry3D.CoordSystem LocalCoordinateSystem { get; set; }
			public Region2D Geometry { get; set; }
		}

		/// <summary>
		/// adds nothing to a plate; only its type tells it apart
		/// </summary>
		private sealed class NegativePlateObject : PlateObject, IIdeaNegativePlate { }

		private sealed class FoldedPlateObject : TeklaObject, IIdeaFoldedPlate
		{
			public IEnumerable<IIdeaPlate> Plates { get; set; }
			public IEnumerable<IIdeaBend> Bends { get; set; }
		}

		/// <summary>
		/// the name mirrors the id, and this class does not derive from TeklaObject
		/// </summary>
		private sealed class BendObject : IIdeaBend
		{
			public string Id { get; set; }
			public string Name => Id;
			public IIdeaPlate Plate1 { get; set; }
			public IIdeaPlate Plate2 { get; set; }
			public double Radius { get; set; }
			public IIdeaLineSegment3D LineOnSideBoundary1 { get; set; }
			public IIdeaLineSegment3D LineOnSideBoundary2 { get; set; }
			public IdeaVector3D EndFaceNormal { get; set; }
		}

		private sealed class WorkPlaneObject : TeklaObject, IIdeaWorkPlane
		{
			public IIdeaNode Origin { get; set; }
			public IdeaVector3D Normal { get; set; }
		}

		private sealed class CutObject : TeklaObject, IIdeaCut
		{
			public IIdeaObject ModifiedObject { get; set; }
			public IIdeaObject CuttingObject { get; set; }

			// a cut carries no weld, no offset and no orientation
			public double Offset => 0d;
			public IIdeaWeld Weld => null;
			public IIdeaWeld FlangesWeld => null;
			public SyneLin.OpenModel.Connection.CutMethod CutMethod { get; set; }
			public SyneLin.OpenModel.Connection.CutOrientation CutOrientation => SyneLin.OpenModel.Connection.CutOrientation.None;
			public SyneLin.OpenModel.Connection.DistanceComparison DistanceComparison => SyneLin.OpenModel.Connection.DistanceComparison.None;
			/// <summary>
			/// the cut part is fixed at Start and no extension is asked for before cutting
			/// </summary>
			public SyneLin.OpenModel.Connection.CutPart CutPart => SyneLin.OpenModel.Connection.CutPart.Start;
			public bool ExtendBeforeCut => false;
		}

		private sealed class WeldObject : TeklaObject, IIdeaWeld
		{
			public double Thickness { get; set; }

			// a weld involves the parts it joins, never a material of its own
			public IIdeaMaterial Material => null;

			public IIdeaNode Start { get; set; }
			public IIdeaNode End { get; set; }
			public IEnumerable<IIdeaObjectConnectable> ConnectedParts { get; set; }
			public SyneLin.OpenModel.Connection.WeldType WeldType { get; set; }
			/// <summary>
			/// stays null when reading the detail fails
			/// </summary>
			public IIdeaWeldDetail Detail { get; set; }
		}

		private sealed class BoltGridObject : TeklaObject, IIdeaBoltGrid
		{
			public IIdeaNode Origin { get; set; }
			public SyneLin.OpenModel.Geometry3D.CoordSystem LocalCoordinateSystem { get; set; }
			public IEnumerable<IIdeaNode> Positions { get; set; }
			public IEnumerable<IIdeaObjectConnectable> ConnectedParts { get; set; }
			public double Length { get; set; }
			public bool ShearInThread => false;
			public SyneLin.OpenModel.Parameters.BoltShearType BoltShearType { get; set; }
			public IIdeaBoltAssembly BoltAssembly { get; set; }
		}

		private sealed class BoltAssemblyObject : IIdeaBoltAssemblyByParameters
		{
			public string Id { get; set; }
			public string Name { get; set; }
			public double Diameter { get; set; }
			public double BoreHole { get; set; }
			public double HeadDiameter { get; set; }
			public double DiagonalHeadDiameter { get; set; }
			public double HeadHeight { get; set; }

			// the gross and tensile stress areas are not read
			public double GrossArea => 0;
			public double TensileStressArea => 0;

			public double NutThickness { get; set; }
			/// <summary>
			/// washer values are settable but BoltGrid does not set them, so they stay at 0 and
			/// false
			/// </summary>
			public double WasherThickness { get; set; }
			public bool WasherAtHead { get; set; }
			public bool WasherAtNut { get; set; }
			public IIdeaMaterial BoltGrade { get; set; }
		}

		private sealed class WeldDetailObject : IIdeaWeldDetail
		{
			public IIdeaObjectConnectable EdgePart { get; set; }
			public IReadOnlyList<IdeaWeldLine> Lines { get; set; }
			public IdeaWeldIntermittent Intermittent { get; set; }
			public string SourceTypeName { get; set; }
		}

		private sealed class MemberObject : TeklaObject, IIdeaMember1D
		{
			public SyneLin.OpenModel.Model.Member1DType Type { get; set; }
			public List<IIdeaElement1D> Elements { get; set; }

			// a tapered member is not read yet
			public IIdeaTaper Taper => null;

			public IIdeaCrossSection CrossSection { get; set; }

			// the member is read on its own centre-line
			public Alignment Alignment => Alignment.Undefined;

			public bool MirrorY { get; set; }

			// the section is mirrored about its own y axis only
			public bool MirrorZ => false;

			public IdeaVector3D EccentricityBegin { get; set; }
			public IdeaVector3D EccentricityEnd { get; set; }

			// the member is read on its centre-line
			public InsertionPoints InsertionPoint => InsertionPoints.Axis;

			// and the eccentricity is given in the centre-line's own coordinate system
			public EccentricityReference EccentricityReference => EccentricityReference.Axis;

			/// <summary>
			/// a member here carries no results; the sequence is empty
			/// </summary>
			public IEnumerable<IIdeaResult> GetResults()
			{
				return System.Linq.Enumerable.Empty<IIdeaResult>();
			}
		}

		private sealed class ElementObject : IIdeaElement1D
		{
			public string Id { get; set; }
			/// <summary>
			/// the name mirrors the id, as in bends and segments
			/// </summary>
			public string Name => Id;
			public IIdeaCrossSection StartCrossSection { get; set; }
			public IIdeaCrossSection EndCrossSection { get; set; }
			public double RotationRx { get; set; }
			public IIdeaSegment3D Segment { get; set; }

			public IEnumerable<IIdeaResult> GetResults()
			{
				return System.Linq.Enumerable.Empty<IIdeaResult>();
			}
		}

		private sealed class SegmentObject : IIdeaLineSegment3D
		{
			public string Id { get; set; }
			public string Name => Id;
			public IIdeaNode StartNode { get; set; }
			public IIdeaNode EndNode { get; set; }
			public SyneLin.OpenModel.Geometry3D.CoordSystem LocalCoordinateSystem { get; set; }
		}

		private abstract class CrossSectionObject : IIdeaCrossSection
		{
			public string Id { get; set; }
			public string Name { get; set; }

			// no profile carries a rotation or a principal orientation, so the shape is sent exactly as
			// the Tekla profile writes it.
			public double Rotation => 0d;
			public bool IsInPrincipal => false;
		}

		private sealed class CrossSectionByNameObject : CrossSectionObject, IIdeaCrossSectionByName
		{
			public IIdeaMaterial Material { get; set; }
		}

		/// <summary>
		/// Parameters is a set, so when it is built from the resolution a parameter equal, by its
		/// own equality, to one already in it is kept once
		/// </summary>
		private sealed class CrossSectionByParametersObject : CrossSectionObject, IIdeaCrossSectionByParameters
		{
			public IIdeaMaterial Material { get; set; }
			public SyneLin.OpenModel.CrossSection.CrossSectionType Type { get; set; }
			public HashSet<SyneLin.OpenModel.CrossSection.Parameter> Parameters { get; set; }
		}

		private sealed class CrossSectionByCenterLineObject : CrossSectionObject, IIdeaCrossSectionByCenterLine
		{
			public IIdeaMaterial Material { get; set; }
			public SyneLin.OpenModel.CrossSection.CrossSectionType Type { get; set; }
			public PolyLine2D CenterLine { get; set; }
			public double Radius { get; set; }
			public double Thickness { get; set; }
		}

		private sealed class CrossSectionByComponentsObject : CrossSectionObject, IIdeaCrossSectionByComponents
		{
			public HashSet<IIdeaCrossSectionComponent> Components { get; set; }
		}

		private sealed class CrossSectionComponentObject : IIdeaCrossSectionComponent
		{
			public IIdeaMaterial Material { get; set; }
			public Region2D Geometry { get; set; }
			/// <summary>
			/// copied from the resolution's component as it is
			/// </summary>
			public int Phase { get; set; }
		}
	}
}
