/*
 * Maps a sequence of BIM API objects onto a flat list of hub physical items, in the order the
 * objects arrive. Writer.Add sends each object to the handler for its kind. Before adding its own
 * item, a handler writes, through the same Writer, the shared things it uses: cross-sections,
 * materials, bolt assemblies, a folded plate's flats, and a cutting plate or member. So each of
 * those appears earlier in the list than the item naming it. All handlers share one set of already
 * written kind-and-id pairs, which keeps each pair to one item however often it is reached. The
 * static helpers below translate enums and geometry, sending unlisted enum values to a fallback
 * and most null geometry to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimLinkHub.Contracts;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using Hub = PrideZa.BimLinkHub.Contracts;
using Open = SyneLin.OpenModel;

namespace PrideZa.BimLinkHub.PhysicalStream.BimApi
{
    /// <summary>
    /// Turns the BIM API objects a CAD link reads (members, plates, negative plates, folded plates,
    /// welds, bolt grids, cuts) into the physical items of the hub's stream. Each item's native id is
    /// its object's id; the cross-sections, materials and bolt assemblies they use are written once,
    /// before the first item that refers to them.
    /// </summary>
    public static class BimApiPhysicalConverter
    {
        /// <summary>The hub's numbers of the parametric section types it knows; any other section goes by name.</summary>
        private static readonly Dictionary<Open.CrossSection.CrossSectionType, Hub.CrossSectionType> SectionTypes = new Dictionary<Open.CrossSection.CrossSectionType, Hub.CrossSectionType>
        {
            [Open.CrossSection.CrossSectionType.UniqueName] = Hub.CrossSectionType.Uniquename,
            [Open.CrossSection.CrossSectionType.I] = Hub.CrossSectionType.Rolledi,
            [Open.CrossSection.CrossSectionType.ColdFormedLgen] = Hub.CrossSectionType.Cflgen,
            [Open.CrossSection.CrossSectionType.ColdFormedCp] = Hub.CrossSectionType.Cfcp,
            [Open.CrossSection.CrossSectionType.ColdFormedDoubleCp] = Hub.CrossSectionType.Cf2Cpo,
            [Open.CrossSection.CrossSectionType.ColdFormedRHS] = Hub.CrossSectionType.Cfrhs,
        };

        /// <summary>
        /// Runs every object through one Writer and returns its list only after all have been
        /// added, so the result is complete when Convert returns rather than built while it is
        /// enumerated. The log receives a line for each object or parametric section type that
        /// cannot be mapped.
        /// </summary>
        public static IEnumerable<PhysicalItem> Convert(IEnumerable<IIdeaObject> objects, Action<string> log)
        {
            var writer = new Writer(log);
            foreach (var item in objects)
            {
                writer.Add(item);
            }

            return writer.Items;
        }

        /// <summary>
        /// Holds the output list and the set of written refs for one conversion. Each Convert call
        /// makes a fresh Writer, so no object is skipped because an earlier call wrote it.
        /// </summary>
        private sealed class Writer
        {
            private readonly Action<string> _log;
            /// <summary>
            /// Kind-and-id pairs already written, tested and filled only through Once. Because the
            /// kind is part of each entry, a plate and a weld that share an id are each written.
            /// </summary>
            private readonly HashSet<NativeRef> _written = new HashSet<NativeRef>();

            public Writer(Action<string> log)
            {
                _log = log;
            }

            /// <summary>
            /// Grows only by appending, so its order is the order in which handlers finished
            /// building their items.
            /// </summary>
            public List<PhysicalItem> Items { get; } = new List<PhysicalItem>();

            public void Add(IIdeaObject item)
            {
                // Type patterns are tried top to bottom, so the folded-plate case comes ahead of
                // the plate case, and an object matching both is handled as a folded plate.
                switch (item)
                {
                    case IIdeaMember1D member:
                        Member(member);
                        break;
                    case IIdeaFoldedPlate foldedPlate:
                        FoldedPlate(foldedPlate);
                        break;
                    case IIdeaPlate plate:
                        Plate(plate);
                        break;
                    case IIdeaWeld weld:
                        Weld(weld);
                        break;
                    case IIdeaBoltGrid boltGrid:
                        BoltGrid(boltGrid);
                        break;
                    case IIdeaCut cut:
                        Cut(cut);
                        break;
                    default:
                        // The message names the runtime type and id, and the object adds nothing
                        // to Items.
                        _log($"physical stream: {item.GetType().Name} '{item.Id}' has no physical item; left out");
                        break;
                }
            }

            /// <summary>True the first time an item of this kind and id is asked for.</summary>
            private bool Once(PhysicalKind kind, string id) => _written.Add(new NativeRef { Kind = kind, NativeId = id ?? string.Empty });

            private void Member(IIdeaMember1D member)
            {
                // A member already written, for example as the cutting member of an earlier cut,
                // is skipped here without a second item.
                if (!Once(PhysicalKind.Member, member.Id))
                {
                    return;
                }

                // Any member type other than Truss1D becomes a beam, and any eccentricity
                // reference other than the global system becomes local.
                var item = new Hub.Member
                {
                    NativeId = member.Id,
                    Name = member.Name ?? string.Empty,
                    Type = member.Type == Open.Model.Member1DType.Truss1D ? Hub.Member1DType.Truss : Hub.Member1DType.Beam,
                    MirrorY = member.MirrorY,
                    MirrorZ = member.MirrorZ,
                    Alignment = Alignment(member.Alignment),
                    InsertionPoint = InsertionPoint(member.InsertionPoint),
                    EccentricityReference = member.EccentricityReference == Open.Model.EccentricityReference.GlobalCoordinateSystem
                        ? Hub.EccentricityReference.GlobalCoordinateSystem
                        : Hub.EccentricityReference.LocalCoordinateSystem,
                    EccentricityBegin = Vector(member.EccentricityBegin),
                    EccentricityEnd = Vector(member.EccentricityEnd),
                };
                // The member's own section is written here for its side effect only. The ids each
                // segment needs come from its element's start and end sections below, which are
                // written too if new. All of them land in Items before the member is added at the
                // end.
                CrossSection(member.CrossSection);
                // A null element list yields a member with no segments. Each segment's coordinate
                // system is anchored at its start node.
                foreach (var element in member.Elements ?? new List<IIdeaElement1D>())
                {
                    item.Segments.Add(new MemberSegment
                    {
                        Start = Point(element.Segment.StartNode),
                        End = Point(element.Segment.EndNode),
                        Lcs = CoordSystem(element.Segment.StartNode, element.Segment.LocalCoordinateSystem),
                        StartCrossSectionId = CrossSection(element.StartCrossSection),
                        EndCrossSectionId = CrossSection(element.EndCrossSection),
                        RotationRx = element.RotationRx,
                    });
                }

                Items.Add(new PhysicalItem { Member = item });
            }

            private string CrossSection(IIdeaCrossSection section)
            {
                // A null section gives an empty id. A section seen before just returns its id, so
                // a section shared by many members is written once.
                if (section == null || !Once(PhysicalKind.CrossSection, section.Id))
                {
                    return section?.Id ?? string.Empty;
                }

                var item = new Hub.CrossSection
                {
                    NativeId = section.Id,
                    Name = section.Name ?? string.Empty,
                    Rotation = section.Rotation,
                    IsInPrincipal = section.IsInPrincipal,
                };
                switch (section)
                {
                    // A parametric section whose type is in SectionTypes carries its parameters.
                    // An unlisted type is logged, and the section keeps only its name, rotation,
                    // principal flag and material.
                    case IIdeaCrossSectionByParameters byParameters:
                        item.MaterialId = Material(byParameters.Material, null);
                        if (SectionTypes.TryGetValue(byParameters.Type, out var type))
                        {
                            var parametric = new ParametricSection { Type = type };
                            // Parameters of a kind that Parameter does not map come back null and
                            // are dropped here rather than written as empty entries.
                            parametric.Parameters.AddRange(byParameters.Parameters.Select(Parameter).Where(p => p != null));
                            item.Parametric = parametric;
                        }
                        else
                        {
                            _log($"physical stream: the hub knows no section type {byParameters.Type}; '{section.Name}' goes by name");
                        }

                        break;
                    // A center-line section falls back to the hub's general cold-formed type when
                    // its type is not in SectionTypes, so it keeps its geometry either way.
                    case IIdeaCrossSectionByCenterLine byCenterLine:
                        item.MaterialId = Material(byCenterLine.Material, null);
                        item.CenterLine = new CenterLineSection
                        {
                            Type = SectionTypes.TryGetValue(byCenterLine.Type, out var centerLineType) ? centerLineType : Hub.CrossSectionType.Cfgeneral,
                            CenterLine = Polygon(byCenterLine.CenterLine),
                            Thickness = byCenterLine.Thickness,
                            Radius = byCenterLine.Radius,
                        };
                        break;
                    // Each component writes its own material. The section-level MaterialId stays
                    // unset for this kind.
                    case IIdeaCrossSectionByComponents byComponents:
                        var components = new ComponentSection();
                        components.Components.AddRange(byComponents.Components.Select(c => new SectionComponent
                        {
                            Geometry = Region(c.Geometry),
                            MaterialId = Material(c.Material, null),
                            Phase = c.Phase,
                        }));
                        item.Components = components;
                        break;
                    // Sections by name carry only their material. Any other section kind gets no
                    // material and no geometry.
                    case IIdeaCrossSectionByName byName:
                        item.MaterialId = Material(byName.Material, null);
                        break;
                }

                // Added after any materials written above, so those come first in Items.
                Items.Add(new PhysicalItem { CrossSection = item });
                return section.Id;
            }

            private static SectionParameter Parameter(Open.CrossSection.Parameter parameter)
            {
                // Sets exactly one value field, the one matching the parameter's runtime type; a
                // null string value becomes empty.
                var item = new SectionParameter { Name = parameter.Name ?? string.Empty };
                switch (parameter)
                {
                    case Open.CrossSection.ParameterDouble number:
                        item.Number = number.Value;
                        return item;
                    case Open.CrossSection.ParameterInt integer:
                        item.Integer = integer.Value;
                        return item;
                    case Open.CrossSection.ParameterBool flag:
                        item.Flag = flag.Value;
                        return item;
                    case Open.CrossSection.ParameterString text:
                        item.Text = text.Value ?? string.Empty;
                        return item;
                    default:
                        return null;
                }
            }

            /// <summary>The material's id; its kind, when it is not given, from the material itself.</summary>
            private string Material(IIdeaMaterial material, MaterialKind? kind)
            {
                // No material gives an empty id and writes nothing.
                if (material == null)
                {
                    return string.Empty;
                }

                // Only the first call for an id writes the material, so its kind is fixed by
                // whichever caller reaches it first. Met first through a weld, a material is
                // Welding even if a plate names it later. Met first through a plate, it takes its
                // kind from its material type, or Unspecified if it is not a material by name.
                if (Once(PhysicalKind.Material, material.Id))
                {
                    Items.Add(new PhysicalItem
                    {
                        Material = new Hub.Material
                        {
                            NativeId = material.Id,
                            Name = material.Name ?? string.Empty,
                            Kind = kind ?? (material is IIdeaMaterialByName byName ? MaterialKindOf(byName.MaterialType) : MaterialKind.Unspecified),
                        },
                    });
                }

                return material.Id;
            }

            /// <summary>
            /// Returns the plate id whether or not the plate was already written. FoldedPlate uses
            /// it as a selector, and Cut uses it as the cutting plate id.
            /// </summary>
            private string Plate(IIdeaPlate plate)
            {
                if (Once(PhysicalKind.Plate, plate.Id))
                {
                    // The Material call inside the initializer runs before Items.Add, so the
                    // material precedes the plate. IsNegative marks plates that also implement the
                    // negative-plate interface.
                    Items.Add(new PhysicalItem
                    {
                        Plate = new Hub.Plate
                        {
                            NativeId = plate.Id,
                            Name = plate.Name ?? string.Empty,
                            Thickness = plate.Thickness,
                            MaterialId = Material(plate.Material, null),
                            Lcs = CoordSystem(plate.Origin, plate.LocalCoordinateSystem),
                            Geometry = Region(plate.Geometry),
                            IsNegative = plate is IIdeaNegativePlate,
                        },
                    });
                }

                return plate.Id;
            }

            /// <summary>Its flats as plates first, then the folded plate naming them and its bends.</summary>
            private void FoldedPlate(IIdeaFoldedPlate foldedPlate)
            {
                if (!Once(PhysicalKind.FoldedPlate, foldedPlate.Id))
                {
                    return;
                }

                var item = new Hub.FoldedPlate { NativeId = foldedPlate.Id, Name = foldedPlate.Name ?? string.Empty };
                // ToList makes Plate run on every flat now, so each flat is written, or found
                // already written, before the folded plate item is added below.
                item.PlateIds.AddRange(foldedPlate.Plates.Select(Plate).ToList());
                // A bend only names its two plates by id and does not write them. A missing plate
                // gives an empty id, and a missing side line gives null points.
                item.Bends.AddRange(foldedPlate.Bends.Select(bend => new Hub.Bend
                {
                    Plate1Id = bend.Plate1?.Id ?? string.Empty,
                    Plate2Id = bend.Plate2?.Id ?? string.Empty,
                    Radius = bend.Radius,
                    Boundary1Start = Point(bend.LineOnSideBoundary1?.StartNode),
                    Boundary1End = Point(bend.LineOnSideBoundary1?.EndNode),
                    Boundary2Start = Point(bend.LineOnSideBoundary2?.StartNode),
                    Boundary2End = Point(bend.LineOnSideBoundary2?.EndNode),
                    EndFaceNormal = Vector(bend.EndFaceNormal),
                }));
                Items.Add(new PhysicalItem { FoldedPlate = item });
            }

            private void Weld(IIdeaWeld weld)
            {
                if (!Once(PhysicalKind.Weld, weld.Id))
                {
                    return;
                }

                // The weld's material is always written as a welding material, whatever kind the
                // material object reports. The point is the weld's start node, and the edge part
                // is referenced by id only.
                var item = new Hub.Weld
                {
                    NativeId = weld.Id,
                    Name = weld.Name ?? string.Empty,
                    Type = WeldType(weld.WeldType),
                    Thickness = weld.Thickness,
                    MaterialId = Material(weld.Material, MaterialKind.Welding),
                    Point = Point(weld.Start),
                    EdgePartId = weld.Detail?.EdgePart?.Id ?? string.Empty,
                    SourceTypeName = weld.Detail?.SourceTypeName ?? string.Empty,
                };
                // Connected parts are referenced by id only, and weld lines by coordinates; null
                // collections give empty lists.
                item.ConnectedPartIds.AddRange((weld.ConnectedParts ?? Enumerable.Empty<IIdeaObjectConnectable>()).Select(p => p.Id));
                item.Lines.AddRange((weld.Detail?.Lines ?? new List<IdeaWeldLine>()).Select(line => new WeldLine
                {
                    Start = Point(line.Start),
                    End = Point(line.End),
                    SideNormal = Vector(line.SideNormal),
                }));

                // A weld the reader found continuous after all goes without a pattern, as a continuous one does.
                var intermittent = weld.Detail?.Intermittent;
                // Chain maps to chain and every other non-continuous pattern to staggered; length
                // and pitch pass through unchanged.
                if (intermittent != null && intermittent.Pattern != IdeaWeldIntermittentPattern.Continuous)
                {
                    item.Intermittent = new WeldIntermittent
                    {
                        Pattern = intermittent.Pattern == IdeaWeldIntermittentPattern.Chain ? WeldIntermittentPattern.Chain : WeldIntermittentPattern.Staggered,
                        Length = intermittent.Length,
                        Pitch = intermittent.Pitch,
                    };
                }

                Items.Add(new PhysicalItem { Weld = item });
            }

            private void BoltGrid(IIdeaBoltGrid boltGrid)
            {
                if (!Once(PhysicalKind.BoltGrid, boltGrid.Id))
                {
                    return;
                }

                // The grid's coordinate system is anchored at its origin node. Positions are
                // converted from nodes to points, and a null position list gives none.
                var grid = new FastenerGridBase
                {
                    NativeId = boltGrid.Id,
                    Name = boltGrid.Name ?? string.Empty,
                    Lcs = CoordSystem(boltGrid.Origin, boltGrid.LocalCoordinateSystem),
                    Length = boltGrid.Length,
                };
                grid.Positions.AddRange((boltGrid.Positions ?? Enumerable.Empty<IIdeaNode>()).Select(Point));
                grid.ConnectedPartIds.AddRange((boltGrid.ConnectedParts ?? Enumerable.Empty<IIdeaObjectConnectable>()).Select(p => p.Id));
                // BoltAssembly runs while this item is built, so the assembly and its grade
                // material are added to Items before the bolt grid. Any shear type but friction
                // maps to bearing.
                Items.Add(new PhysicalItem
                {
                    BoltGrid = new Hub.BoltGrid
                    {
                        Grid = grid,
                        ShearInThread = boltGrid.ShearInThread,
                        ShearType = boltGrid.BoltShearType == Open.Parameters.BoltShearType.FRICTION ? Hub.BoltShearType.Friction : Hub.BoltShearType.Bearing,
                        BoltAssemblyId = BoltAssembly(boltGrid.BoltAssembly),
                    },
                });
            }

            private string BoltAssembly(IIdeaBoltAssembly assembly)
            {
                // A grid without an assembly refers to none, by an empty id.
                if (assembly == null)
                {
                    return string.Empty;
                }

                if (Once(PhysicalKind.BoltAssembly, assembly.Id))
                {
                    var item = new Hub.BoltAssembly { NativeId = assembly.Id, Name = assembly.Name ?? string.Empty };
                    // Only parametric assemblies carry a grade and dimensions; any other assembly
                    // is written with its id and name alone. The grade is written as a bolt-grade
                    // material whatever kind the material object reports.
                    if (assembly is IIdeaBoltAssemblyByParameters byParameters)
                    {
                        item.BoltGradeId = Material(byParameters.BoltGrade, MaterialKind.BoltGrade);
                        item.Dimensions = new BoltDimensions
                        {
                            Diameter = byParameters.Diameter,
                            BoreHole = byParameters.BoreHole,
                            HeadDiameter = byParameters.HeadDiameter,
                            DiagonalHeadDiameter = byParameters.DiagonalHeadDiameter,
                            HeadHeight = byParameters.HeadHeight,
                            GrossArea = byParameters.GrossArea,
                            TensileStressArea = byParameters.TensileStressArea,
                            NutThickness = byParameters.NutThickness,
                            WasherThickness = byParameters.WasherThickness,
                            WasherAtHead = byParameters.WasherAtHead,
                            WasherAtNut = byParameters.WasherAtNut,
                        };
                    }

                    Items.Add(new PhysicalItem { BoltAssembly = item });
                }

                return assembly.Id;
            }

            private void Cut(IIdeaCut cut)
            {
                if (!Once(PhysicalKind.Cut, cut.Id))
                {
                    return;
                }

                // The modified object and both welds are referenced by id only and are not written
                // here. Orientation maps Vertical to perpendicular, Rotated to parallel and any
                // other value to the hub default. Only a High distance comparison means farther,
                // and only an End cut part means end.
                var item = new Hub.Cut
                {
                    NativeId = cut.Id,
                    Name = cut.Name ?? string.Empty,
                    ModifiedObjectId = cut.ModifiedObject?.Id ?? string.Empty,
                    Offset = cut.Offset,
                    WeldId = cut.Weld?.Id ?? string.Empty,
                    FlangeWeldId = cut.FlangesWeld?.Id ?? string.Empty,
                    Method = CutMethod(cut.CutMethod),
                    Orientation = cut.CutOrientation == Open.Connection.CutOrientation.Vertical ? Hub.CutOrientation.Perpendicular
                        : cut.CutOrientation == Open.Connection.CutOrientation.Rotated ? Hub.CutOrientation.Parallel
                        : Hub.CutOrientation.Default,
                    DistanceComparison = cut.DistanceComparison == Open.Connection.DistanceComparison.High ? Hub.DistanceComparison.Farther : Hub.DistanceComparison.Closer,
                    CutPart = cut.CutPart == Open.Connection.CutPart.End ? Hub.CutPart.End : Hub.CutPart.Begin,
                    ExtendBeforeCut = cut.ExtendBeforeCut,
                };
                // A cutting plate or member is written through its own handler before the cut, so
                // the cut's reference points to an earlier item. A work plane is carried inline.
                // Any other or null cutting object leaves all three cutting fields unset.
                switch (cut.CuttingObject)
                {
                    case IIdeaPlate plate:
                        item.CuttingPlateId = Plate(plate);
                        break;
                    case IIdeaMember1D member:
                        Member(member);
                        item.CuttingMemberId = member.Id;
                        break;
                    case IIdeaWorkPlane plane:
                        item.WorkPlane = new WorkPlane { Point = Point(plane.Origin), Normal = Vector(plane.Normal) };
                        break;
                }

                Items.Add(new PhysicalItem { Cut = item });
            }
        }

        /// <summary>A cut by a plane cuts by that surface; a cut by a part takes away the part's whole volume.</summary>
        private static Hub.CutMethod CutMethod(Open.Connection.CutMethod method) => method switch
        {
            Open.Connection.CutMethod.Plane => Hub.CutMethod.Surface,
            Open.Connection.CutMethod.Element => Hub.CutMethod.SurfaceAll,
            _ => Hub.CutMethod.BoundingBox,
        };

        /// <summary>Penetration welds go as the hub's bevel (full) and PJP (partial) welds; types it does not know as not specified.</summary>
        private static Hub.WeldType WeldType(Open.Connection.WeldType type) => type switch
        {
            Open.Connection.WeldType.Fillet => Hub.WeldType.Fillet,
            Open.Connection.WeldType.DoubleFillet => Hub.WeldType.DoubleFillet,
            Open.Connection.WeldType.Bevel => Hub.WeldType.Bevel,
            Open.Connection.WeldType.Butt => Hub.WeldType.Bevel,
            Open.Connection.WeldType.FullPenetration => Hub.WeldType.Bevel,
            Open.Connection.WeldType.PartialPenetration => Hub.WeldType.Pjp,
            Open.Connection.WeldType.Intermittent => Hub.WeldType.Intermittent,
            _ => Hub.WeldType.NotSpecified,
        };

        /// <summary>
        /// Types beyond the five listed yield Unspecified.
        /// </summary>
        private static MaterialKind MaterialKindOf(MaterialType type) => type switch
        {
            MaterialType.Steel => MaterialKind.Steel,
            MaterialType.Concrete => MaterialKind.Concrete,
            MaterialType.Reinforcement => MaterialKind.Reinforcement,
            MaterialType.Welding => MaterialKind.Welding,
            MaterialType.BoltGrade => MaterialKind.BoltGrade,
            _ => MaterialKind.Unspecified,
        };

        /// <summary>
        /// Mid-left and mid-right collapse onto plain left and right; for example, MidLeft and
        /// LeftOfAxes both give Left. Any value not listed ends as center.
        /// </summary>
        private static Hub.Alignment Alignment(Open.Model.Alignment alignment) => alignment switch
        {
            Open.Model.Alignment.AboveAxes => Hub.Alignment.Top,
            Open.Model.Alignment.BelowAxes => Hub.Alignment.Bottom,
            Open.Model.Alignment.LeftOfAxes => Hub.Alignment.Left,
            Open.Model.Alignment.MidLeft => Hub.Alignment.Left,
            Open.Model.Alignment.RightOfAxes => Hub.Alignment.Right,
            Open.Model.Alignment.MidRight => Hub.Alignment.Right,
            Open.Model.Alignment.LeftTopCorner => Hub.Alignment.TopLeft,
            Open.Model.Alignment.RightTopCorner => Hub.Alignment.TopRight,
            _ => Hub.Alignment.Center,
        };

        /// <summary>
        /// Maps the eight corner and edge positions to the hub's names for them, for example
        /// LeftBottom to BottomLeft and MiddleTop to CenterTop; any other value becomes center.
        /// </summary>
        private static Hub.InsertionPoints InsertionPoint(Open.Model.InsertionPoints point) => point switch
        {
            Open.Model.InsertionPoints.LeftBottom => Hub.InsertionPoints.BottomLeft,
            Open.Model.InsertionPoints.LeftMiddle => Hub.InsertionPoints.CenterLeft,
            Open.Model.InsertionPoints.LeftTop => Hub.InsertionPoints.TopLeft,
            Open.Model.InsertionPoints.MiddleBottom => Hub.InsertionPoints.CenterBottom,
            Open.Model.InsertionPoints.MiddleTop => Hub.InsertionPoints.CenterTop,
            Open.Model.InsertionPoints.RightBottom => Hub.InsertionPoints.BottomRight,
            Open.Model.InsertionPoints.RightMiddle => Hub.InsertionPoints.CenterRight,
            Open.Model.InsertionPoints.RightTop => Hub.InsertionPoints.TopRight,
            _ => Hub.InsertionPoints.Center,
        };

        /// <summary>
        /// Null when either the node or its vector is missing, so absent geometry stays absent
        /// rather than becoming the origin.
        /// </summary>
        private static Point3 Point(IIdeaNode node) => node?.Vector == null ? null : Point(node.Vector);

        private static Point3 Point(IdeaVector3D vector) => vector == null ? null : new Point3 { X = vector.X, Y = vector.Y, Z = vector.Z };

        /// <summary>
        /// This overload and the next cover the two source vector types with the same component
        /// copy; both return null on null.
        /// </summary>
        private static Vector3 Vector(IdeaVector3D vector) => vector == null ? null : new Vector3 { X = vector.X, Y = vector.Y, Z = vector.Z };

        private static Vector3 Vector(Vector3D vector) => vector == null ? null : new Vector3 { X = vector.X, Y = vector.Y, Z = vector.Z };

        /// <summary>At the node; the axes where the system is given by them.</summary>
        private static CoordSystem3 CoordSystem(IIdeaNode origin, CoordSystem system)
        {
            // The origin is always set, and is null when the node is. Axes are filled only for
            // systems given by vectors; any other kind of system leaves them unset.
            var cs = new CoordSystem3 { Origin = Point(origin) };
            if (system is CoordSystemByVector byVector)
            {
                cs.AxisX = Vector(byVector.VecX);
                cs.AxisY = Vector(byVector.VecY);
                cs.AxisZ = Vector(byVector.VecZ);
            }

            return cs;
        }

        private static Region2 Region(Region2D region)
        {
            if (region == null)
            {
                return null;
            }

            // A region is an outline plus its openings; null openings give a region without holes.
            var item = new Region2 { Outline = Polygon(region.Outline) };
            item.Openings.AddRange((region.Openings ?? new List<PolyLine2D>()).Select(Polygon));
            return item;
        }

        private static Polygon2 Polygon(PolyLine2D polyline)
        {
            if (polyline == null)
            {
                return null;
            }

            // A polygon is its start point followed by each segment's end point only, so each
            // segment begins where the previous one ended: three segments give four points.
            // Nothing else a segment holds is carried over.
            var item = new Polygon2 { Start = Point(polyline.StartPoint) };
            item.Segments.AddRange((polyline.Segments ?? new List<Segment2D>()).Select(s => new Segment2 { End = Point(s.EndPoint) }));
            return item;
        }

        /// <summary>
        /// The two-dimensional counterpart of the 3D point conversion; null stays null.
        /// </summary>
        private static Point2 Point(Point2D point) => point == null ? null : new Point2 { X = point.X, Y = point.Y };
    }
}
