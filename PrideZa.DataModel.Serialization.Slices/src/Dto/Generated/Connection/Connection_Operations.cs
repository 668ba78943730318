// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Serialization.Dto.Connection.Operations;

internal sealed class AnchorGridOperationDto_v1 : EntityDto
{
    /// <summary>
    /// This string is what the TypeId override returns for this DTO. It is the class name without
    /// the Dto_v1 suffix, in lower case with hyphens, prefixed by connection-. Every TypeId in this
    /// file differs from the others, and differs from the connection-anchor-grid string of the grid
    /// entity DTO, so keep any new one distinct.
    /// </summary>
    public override string TypeId => "connection-anchor-grid-operation";

    /// <summary>
    /// Version reported by this DTO layout. It matches the _v1 suffix of the class name, and each
    /// DTO in this file returns 1.
    /// </summary>
    public override int Version => 1;

    /// <summary>
    /// Name has no initializer, so it is null until assigned. Empty and null are different values
    /// here, and nothing in the DTO trims or checks the text.
    /// </summary>
    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Ids of the connected items, in list order. A List allows repeated ids, and the property
    /// starts as null, so null, empty and populated are three distinct states for whoever reads it.
    /// </summary>
    public List<Guid> ConnectedItems { get; set; }
    /// <summary>Recorded <c>AnchorGrid</c> reference.</summary>
    public Guid? AnchorGrid { get; set; }
    /// <summary>Recorded <c>FoundationBlock</c> reference.</summary>
    public Guid? FoundationBlock { get; set; }
    /// <summary>
    /// PlateSide is stored as an enum value rather than a reference. Unlike the Guid? members
    /// around it, it cannot be null, and a new instance holds the enum value 0.
    /// </summary>
    public PlateSide PlateSide { get; set; }
    /// <summary>Recorded <c>ConcreteBlock</c> reference.</summary>
    public Guid? ConcreteBlock { get; set; }
    /// <summary>
    /// DefinedBy is a plain enum value, held separately from CoordinateSystem. Nothing in the DTO
    /// links the two.
    /// </summary>
    public DefinedBy DefinedBy { get; set; }
    /// <summary>
    /// CoordinateSystem is declared as the ValueDto base type, so it can hold any ValueDto
    /// subclass, such as SideOffsetsDto_v1 at the end of this file. It is null until assigned.
    /// </summary>
    public ValueDto CoordinateSystem { get; set; }
}

/// <summary>
/// Entity DTO for a base plate. Its members fall into three kinds: Guid? ids of other entities,
/// enum values, and doubles. No unit or range is enforced on the doubles, so negatives, NaN or
/// infinity can all be assigned.
/// </summary>
internal sealed class BasePlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-base-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>Recorded <c>AnchorGrid</c> reference.</summary>
    public Guid? AnchorGrid { get; set; }
    /// <summary>
    /// OriginDimensions is an enum held next to the four edge doubles. The DTO does not change or
    /// validate those doubles whatever its value is.
    /// </summary>
    public OriginDimensions OriginDimensions { get; set; }
    /// <summary>
    /// Top, Left, Bottom and Right are four independent doubles that default to 0.
    /// EndPlateOperationDto_v1 declares the same four in the order Top, Bottom, Left, Right, so
    /// match them by name rather than by position.
    /// </summary>
    public double Top { get; set; }
    public double Left { get; set; }
    public double Bottom { get; set; }
    public double Right { get; set; }
    /// <summary>
    /// No ordering between OuterRadius and InnerRadius is enforced. An instance can hold an inner
    /// value that is larger than the outer one.
    /// </summary>
    public double OuterRadius { get; set; }
    public double InnerRadius { get; set; }
    /// <summary>
    /// ConnectedBy is an enum value here. ConnectingPlateOperationDto_v1 uses the same enum type
    /// for its RemainingPart member.
    /// </summary>
    public ConnectedBy ConnectedBy { get; set; }
    public BasePlateOrientation Orientation { get; set; }
    /// <summary>
    /// CoordinateSystem here is a BasePlateCoordinateSystem enum value. The grid operation DTOs in
    /// this file keep a member of the same name as a nested ValueDto, so the two are not
    /// interchangeable.
    /// </summary>
    public BasePlateCoordinateSystem CoordinateSystem { get; set; }
    /// <summary>
    /// Rotation is a bare double with no range applied. For example, 0, 360 and -360 are all stored
    /// exactly as given.
    /// </summary>
    public double Rotation { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>ConcreteBlock</c> reference.</summary>
    public Guid? ConcreteBlock { get; set; }
    /// <summary>
    /// ConcreteSurface is an enum value, while ConcreteBlock above it is a Guid? id. Setting one
    /// does not set the other.
    /// </summary>
    public ConcreteBlockSurface ConcreteSurface { get; set; }
    /// <summary>Recorded <c>FoundationBlock</c> reference.</summary>
    public Guid? FoundationBlock { get; set; }
}

/// <summary>
/// Entity DTO for a bolt grid operation. It has the same members as AnchorGridOperationDto_v1 minus
/// FoundationBlock, PlateSide and ConcreteBlock. It matches PinGridOperationDto_v1 except that
/// BoltGrid takes the place of PinGrid.
/// </summary>
internal sealed class BoltGridOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-bolt-grid-operation";

    public override int Version => 1;

    /// <summary>
    /// Name is null on a new instance, as in every operation DTO here that declares it.
    /// </summary>
    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// ConnectedItems is a separate list from the single BoltGrid id. An instance can hold either
    /// one without the other.
    /// </summary>
    public List<Guid> ConnectedItems { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
    /// <summary>
    /// DefinedBy is an enum, so an instance that was never assigned holds the enum value 0, not an
    /// empty state.
    /// </summary>
    public DefinedBy DefinedBy { get; set; }
    public ValueDto CoordinateSystem { get; set; }
}

/// <summary>
/// Entity DTO for a clip angle operation. It holds pairs of references: Member and Member2,
/// MemberWeld and ConnectedToWeld, BoltGrid and BoltGrid2. Each id is nullable on its own, so any
/// subset can be present.
/// </summary>
internal sealed class ClipAngleOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-clip-angle-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>Member2</c> reference.</summary>
    public Guid? Member2 { get; set; }
    /// <summary>Recorded <c>ConnectedTo</c> reference.</summary>
    public Guid? ConnectedTo { get; set; }
    /// <summary>Recorded <c>Profile</c> reference.</summary>
    public Guid? Profile { get; set; }
    /// <summary>
    /// ProfileConversely is a bool stored separately from the Profile id. It is false on a new
    /// instance.
    /// </summary>
    public bool ProfileConversely { get; set; }
    /// <summary>
    /// Position uses the Location enum type. Other DTOs here use the same enum for members named
    /// Alignment or Location.
    /// </summary>
    public Location Position { get; set; }
    public bool BehindMemberPlate { get; set; }
    /// <summary>
    /// OffsetTop, Length, Shift and Gap are independent doubles that default to 0. The DTO applies
    /// no sign or range check to them.
    /// </summary>
    public double OffsetTop { get; set; }
    public double Length { get; set; }
    public double Shift { get; set; }
    public double Gap { get; set; }
    /// <summary>
    /// The property is named ConnectionType, but its type is ClipAngleConnectionType, not the
    /// ConnectionType enum that most other operation DTOs here use.
    /// </summary>
    public ClipAngleConnectionType ConnectionType { get; set; }
    /// <summary>
    /// Notch and NotchOffset are stored independently. NotchOffset keeps whatever value it was
    /// given even when Notch is false.
    /// </summary>
    public bool Notch { get; set; }
    public double NotchOffset { get; set; }
    /// <summary>Recorded <c>MemberWeld</c> reference.</summary>
    public Guid? MemberWeld { get; set; }
    /// <summary>Recorded <c>ConnectedToWeld</c> reference.</summary>
    public Guid? ConnectedToWeld { get; set; }
    /// <summary>
    /// SameBoltsOnLegs is a plain flag. Setting it true does not clear or copy BoltGrid2 in this
    /// DTO.
    /// </summary>
    public bool SameBoltsOnLegs { get; set; }
    /// <summary>
    /// OriginDimensions is an enum value that sits among the weld and bolt grid ids. It does not
    /// affect them here.
    /// </summary>
    public OriginDimensions OriginDimensions { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
    /// <summary>Recorded <c>BoltGrid2</c> reference.</summary>
    public Guid? BoltGrid2 { get; set; }
}

/// <summary>
/// Entity DTO for a connecting plate operation. Its members are grouped by gusset, tongue and cap
/// plate, followed by the weld ids and one BoltGrid id. Each Guid? is independent, and each double
/// defaults to 0.
/// </summary>
internal sealed class ConnectingPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-connecting-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>
    /// RemainingPart is a ConnectedBy enum value here. In PlateCutOperationDto_v1 a member of the
    /// same name uses PlateSide instead.
    /// </summary>
    public ConnectedBy RemainingPart { get; set; }
    /// <summary>
    /// ConnectedTo is a ConnectedToType enum value here. In ClipAngleOperationDto_v1 and
    /// ShiftedEndPlateOperationDto_v1, ConnectedTo is a Guid? id instead.
    /// </summary>
    public ConnectedToType ConnectedTo { get; set; }
    /// <summary>Recorded <c>PlateTarget</c> reference.</summary>
    public Guid? PlateTarget { get; set; }
    /// <summary>Recorded <c>FlangeTarget</c> reference.</summary>
    public Guid? FlangeTarget { get; set; }
    /// <summary>Recorded <c>BottomTarget</c> reference.</summary>
    public Guid? BottomTarget { get; set; }
    /// <summary>Recorded <c>SideTarget</c> reference.</summary>
    public Guid? SideTarget { get; set; }
    /// <summary>Recorded <c>GussetPlate</c> reference.</summary>
    public Guid? GussetPlate { get; set; }
    /// <summary>
    /// The Gusset-prefixed doubles have unprefixed counterparts in GussetOperationDto_v1, namely
    /// Width, Height, PositionX, Shape, ShapeParam1 and ShapeParam2.
    /// </summary>
    public double GussetWidth { get; set; }
    public double GussetHeight { get; set; }
    public double GussetPositionX { get; set; }
    public double GussetAngle { get; set; }
    public GussetPlateShape GussetShape { get; set; }
    /// <summary>
    /// GussetShapeParam1 and GussetShapeParam2 are two generic doubles stored next to GussetShape.
    /// Both are kept regardless of which shape is set.
    /// </summary>
    public double GussetShapeParam1 { get; set; }
    public double GussetShapeParam2 { get; set; }
    /// <summary>Recorded <c>TonguePlate</c> reference.</summary>
    public Guid? TonguePlate { get; set; }
    /// <summary>
    /// XPosition and Alignment are stored as given. No bounds are checked against any referenced
    /// member.
    /// </summary>
    public double XPosition { get; set; }
    public Location Alignment { get; set; }
    /// <summary>
    /// TongueType is an enum held with the tongue doubles below it. Those doubles keep their values
    /// whatever TongueType is.
    /// </summary>
    public TongueType TongueType { get; set; }
    public double TongueLength { get; set; }
    public double TongueWidth { get; set; }
    public double TongueEccentricity { get; set; }
    public double Overlap { get; set; }
    public double CapPlateThickness { get; set; }
    /// <summary>
    /// CapPlateOffset is a nested ValueDto. TimberConnectingPlateOperationDto_v1 holds its cap
    /// plate offsets as a single string instead.
    /// </summary>
    public ValueDto CapPlateOffset { get; set; }
    public PlateShape CapPlateShape { get; set; }
    /// <summary>
    /// ConnectionType is an enum value. The weld ids and BoltGrid id that follow are stored
    /// regardless of which connection type is set.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }
    /// <summary>
    /// InsideWeldLength is a bare double that defaults to 0.
    /// </summary>
    public double InsideWeldLength { get; set; }
    /// <summary>Recorded <c>GussetPlateWeld</c> reference.</summary>
    public Guid? GussetPlateWeld { get; set; }
    /// <summary>Recorded <c>TonguePlateWeld</c> reference.</summary>
    public Guid? TonguePlateWeld { get; set; }
    /// <summary>Recorded <c>CapPlateWeld</c> reference.</summary>
    public Guid? CapPlateWeld { get; set; }
    /// <summary>Recorded <c>TongueWeld</c> reference.</summary>
    public Guid? TongueWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a contact grid operation. It has ConnectedItems, FoundationBlock, PlateSide and
/// ConcreteBlock, like AnchorGridOperationDto_v1. It has no grid id, no DefinedBy and no
/// CoordinateSystem.
/// </summary>
internal sealed class ContactGridOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-contact-grid-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// List of connected item ids. It is null until assigned, and repeated ids are allowed.
    /// </summary>
    public List<Guid> ConnectedItems { get; set; }
    /// <summary>Recorded <c>FoundationBlock</c> reference.</summary>
    public Guid? FoundationBlock { get; set; }
    public PlateSide PlateSide { get; set; }
    /// <summary>Recorded <c>ConcreteBlock</c> reference.</summary>
    public Guid? ConcreteBlock { get; set; }
}

/// <summary>
/// Entity DTO for a contact operation between MemberOrPlate and SecondPlate. Both ids are optional,
/// and the edge indices sit alongside them.
/// </summary>
internal sealed class ContactOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-contact-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>MemberOrPlate</c> reference.</summary>
    public Guid? MemberOrPlate { get; set; }
    /// <summary>Recorded <c>SecondPlate</c> reference.</summary>
    public Guid? SecondPlate { get; set; }
    /// <summary>
    /// Placement is a WeldPlacement enum value that defaults to 0.
    /// </summary>
    public WeldPlacement Placement { get; set; }
    /// <summary>
    /// FirstPlateEdgeIndex is a list of ints, while SecondPlateEdgeIndex is a single int. The list
    /// may be null, empty or contain repeated indices, and nothing checks them against the plate.
    /// </summary>
    public List<int> FirstPlateEdgeIndex { get; set; }
    /// <summary>
    /// SecondPlateEdgeIndex is an int that defaults to 0. An instance that was never assigned
    /// therefore cannot be told apart from one that holds index 0.
    /// </summary>
    public int SecondPlateEdgeIndex { get; set; }
}

/// <summary>
/// Entity DTO for an end plate operation. It references two members, RelatedTo, PlateData, three
/// weld ids and BoltGrid. The rest are plate, backing plate and notch values.
/// </summary>
internal sealed class EndPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-end-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member1</c> reference.</summary>
    public Guid? Member1 { get; set; }
    /// <summary>Recorded <c>Member2</c> reference.</summary>
    public Guid? Member2 { get; set; }
    /// <summary>Recorded <c>RelatedTo</c> reference.</summary>
    public Guid? RelatedTo { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>
    /// ConnectionType is stored as an enum and defaults to the value 0.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    /// <summary>
    /// These edge doubles are declared in the order Top, Bottom, Left, Right, which differs from
    /// the order in the base plate and member splice DTOs.
    /// </summary>
    public double Top { get; set; }
    public double Bottom { get; set; }
    public double Left { get; set; }
    public double Right { get; set; }
    public double OuterRadius { get; set; }
    public double InnerRadius { get; set; }
    /// <summary>
    /// Height and Width are separate doubles, stored next to the four edge values without being
    /// derived from them.
    /// </summary>
    public double Height { get; set; }
    public double Width { get; set; }
    /// <summary>
    /// BackingPlate is a flag. The four backing plate doubles after it keep their values even when
    /// the flag is false.
    /// </summary>
    public bool BackingPlate { get; set; }
    public double BackingPlateThickness { get; set; }
    public double BackingPlateOffset { get; set; }
    public double BackingPlateOffsetTop { get; set; }
    public double BackingPlateOffsetBottom { get; set; }
    /// <summary>
    /// Notch and NotchOffset are independent, as in ClipAngleOperationDto_v1.
    /// </summary>
    public bool Notch { get; set; }
    public double NotchOffset { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>PlateWeld</c> reference.</summary>
    public Guid? PlateWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a foundation block. Like ShearLugDto_v1 and TimberGussetMemberDto_v1, it has no
/// Name or IsActive, unlike the operation DTOs around it.
/// </summary>
internal sealed class FoundationBlockDto_v1 : EntityDto
{
    public override string TypeId => "connection-foundation-block";

    public override int Version => 1;

    /// <summary>Recorded <c>ConcreteMaterial</c> reference.</summary>
    public Guid? ConcreteMaterial { get; set; }
    /// <summary>
    /// ContactType and MortarThickness are stored separately. The DTO keeps the thickness whichever
    /// contact type is set.
    /// </summary>
    public BasePlateContactType ContactType { get; set; }
    public double MortarThickness { get; set; }
    public double Height { get; set; }
    /// <summary>
    /// Offset is a nested ValueDto that is null until assigned.
    /// </summary>
    public ValueDto Offset { get; set; }
    /// <summary>
    /// ShearForceTransfer uses the ShearForceTransferMethod enum type. The same-named member in
    /// BoltGridDto_v1 and TimberGussetOperationDto_v1 uses BoltShearTransfer instead.
    /// </summary>
    public ShearForceTransferMethod ShearForceTransfer { get; set; }
    /// <summary>Recorded <c>ShearLug</c> reference.</summary>
    public Guid? ShearLug { get; set; }
}

/// <summary>
/// Entity DTO for a gusset operation. It has the same ConnectedTo enum and four target ids as
/// ConnectingPlateOperationDto_v1, plus one PlateData id, two weld ids and a BoltGrid id.
/// </summary>
internal sealed class GussetOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-gusset-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>
    /// ConnectedTo is an enum value. The four target ids below are each nullable and are all
    /// stored, whatever the enum holds.
    /// </summary>
    public ConnectedToType ConnectedTo { get; set; }
    /// <summary>Recorded <c>PlateTarget</c> reference.</summary>
    public Guid? PlateTarget { get; set; }
    /// <summary>Recorded <c>FlangeTarget</c> reference.</summary>
    public Guid? FlangeTarget { get; set; }
    /// <summary>Recorded <c>BottomTarget</c> reference.</summary>
    public Guid? BottomTarget { get; set; }
    /// <summary>Recorded <c>SideTarget</c> reference.</summary>
    public Guid? SideTarget { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>
    /// Width, Height and PositionX are the unprefixed versions of the gusset doubles in the
    /// connecting plate DTO.
    /// </summary>
    public double Width { get; set; }
    public double Height { get; set; }
    public double PositionX { get; set; }
    /// <summary>
    /// Shape is stored next to two generic parameters, and all three keep their values
    /// independently.
    /// </summary>
    public GussetPlateShape Shape { get; set; }
    public double ShapeParam1 { get; set; }
    public double ShapeParam2 { get; set; }
    public double Gap { get; set; }
    public Location Alignment { get; set; }
    /// <summary>
    /// NotchType and NotchGap are stored separately. NotchGap keeps its value whatever notch type
    /// is set.
    /// </summary>
    public GussetNotchType NotchType { get; set; }
    public double NotchGap { get; set; }
    /// <summary>
    /// ConnectionType is an enum value that defaults to 0.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }
    /// <summary>Recorded <c>PlateWeld</c> reference.</summary>
    public Guid? PlateWeld { get; set; }
    /// <summary>Recorded <c>MemberWeld</c> reference.</summary>
    public Guid? MemberWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a lateral torsional restraint operation. SupportedPlate is its only Guid? id.
/// Everything else is a value.
/// </summary>
internal sealed class LateralTorsionalRestraintOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-lateral-torsional-restraint-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>SupportedPlate</c> reference.</summary>
    public Guid? SupportedPlate { get; set; }
    /// <summary>
    /// FullPlateLength is a flag. XPosition and Length are still stored when it is true.
    /// </summary>
    public bool FullPlateLength { get; set; }
    public double XPosition { get; set; }
    public double Length { get; set; }
    /// <summary>
    /// Distribution is an enum, and DiscreteSpacing is kept beside it whichever distribution is
    /// set.
    /// </summary>
    public RestraintDistribution Distribution { get; set; }
    public double DiscreteSpacing { get; set; }
    /// <summary>
    /// The torsional and lateral restraints each use a type and stiffness pair of the same
    /// RestraintStiffnessType enum. The two pairs are independent.
    /// </summary>
    public RestraintStiffnessType TorsionalRestraintType { get; set; }
    public double TorsionalRestraintStiffness { get; set; }
    public RestraintStiffnessType LateralRestraintType { get; set; }
    public double LateralRestraintStiffness { get; set; }
}

/// <summary>
/// Entity DTO for a member splice. It holds two member ids, PlateData, two weld ids and BoltGrid,
/// along with the same edge and radius doubles as BasePlateOperationDto_v1.
/// </summary>
internal sealed class MemberSpliceOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-member-splice-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member1</c> reference.</summary>
    public Guid? Member1 { get; set; }
    /// <summary>Recorded <c>Member2</c> reference.</summary>
    public Guid? Member2 { get; set; }
    /// <summary>
    /// XPosition is a bare double. No check ties it to either member.
    /// </summary>
    public double XPosition { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>
    /// ConnectionType and OriginDimensions are enum values that default to 0.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    /// <summary>
    /// Top, Left, Bottom and Right follow the same order as in BasePlateOperationDto_v1.
    /// </summary>
    public double Top { get; set; }
    public double Left { get; set; }
    public double Bottom { get; set; }
    public double Right { get; set; }
    /// <summary>
    /// As in the base plate DTO, no order between OuterRadius and InnerRadius is enforced.
    /// </summary>
    public double OuterRadius { get; set; }
    public double InnerRadius { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a negative volume member operation. Its members match
/// StiffeningMemberOperationDto_v1 except that there is no Weld id.
/// </summary>
internal sealed class NegativeVolumeMemberOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-negative-volume-member-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    /// <summary>
    /// Length1 and Length2 are independent doubles that default to 0.
    /// </summary>
    public double Length1 { get; set; }
    public double Length2 { get; set; }
    /// <summary>
    /// MirrorY and MirrorZ are independent flags, so all four combinations can be stored.
    /// </summary>
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    /// <summary>Recorded <c>Positioning</c> reference.</summary>
    public Guid? Positioning { get; set; }
}

/// <summary>
/// Entity DTO for a negative volume plate operation. Its members match
/// StiffeningPlateOperationDto_v1 except that there is no PlateType and no Weld id.
/// </summary>
internal sealed class NegativeVolumePlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-negative-volume-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public PlateShape Shape { get; set; }
    /// <summary>
    /// PolygonData is held as text and is null until assigned. This DTO does not parse or check it.
    /// </summary>
    public string PolygonData { get; set; }
    /// <summary>
    /// Width, Height, Width2, Height2 and Radius are all stored whatever Shape is set.
    /// </summary>
    public double Width { get; set; }
    public double Height { get; set; }
    public double Width2 { get; set; }
    public double Height2 { get; set; }
    /// <summary>
    /// Radius is a bare double, and nothing here prevents a negative value.
    /// </summary>
    public double Radius { get; set; }
    /// <summary>Recorded <c>Positioning</c> reference.</summary>
    public Guid? Positioning { get; set; }
}

/// <summary>
/// Entity DTO for an opening operation on the part referenced by CrossSectionPart. It carries shape
/// dimensions and optional stiffener data.
/// </summary>
internal sealed class OpeningOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-opening-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>CrossSectionPart</c> reference.</summary>
    public Guid? CrossSectionPart { get; set; }
    /// <summary>
    /// Shape is an enum. All the dimension members below are stored, whatever shape is set.
    /// </summary>
    public OpeningShape Shape { get; set; }
    public double XPosition { get; set; }
    public double Eccentricity { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
    public double RoundingRadius { get; set; }
    public double Rotation { get; set; }
    public double Diameter { get; set; }
    /// <summary>
    /// NSides is an int that defaults to 0. Any int, including a negative one, can be assigned.
    /// </summary>
    public int NSides { get; set; }
    public Location Location { get; set; }
    /// <summary>
    /// WidthB, WidthB1, DepthH and DepthH1 are independent doubles that sit alongside Width and
    /// Depth.
    /// </summary>
    public double WidthB { get; set; }
    public double WidthB1 { get; set; }
    public double DepthH { get; set; }
    public double DepthH1 { get; set; }
    /// <summary>
    /// Stiffener is a flag. StiffenerPlateData and StiffenerWidth keep their values even when it is
    /// false.
    /// </summary>
    public bool Stiffener { get; set; }
    /// <summary>Recorded <c>StiffenerPlateData</c> reference.</summary>
    public Guid? StiffenerPlateData { get; set; }
    public double StiffenerWidth { get; set; }
}

/// <summary>
/// Entity DTO for a pin grid operation. Its layout is the same as BoltGridOperationDto_v1, with a
/// PinGrid id in place of the BoltGrid id.
/// </summary>
internal sealed class PinGridOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-pin-grid-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    public List<Guid> ConnectedItems { get; set; }
    /// <summary>Recorded <c>PinGrid</c> reference.</summary>
    public Guid? PinGrid { get; set; }
    public DefinedBy DefinedBy { get; set; }
    /// <summary>
    /// CoordinateSystem is a nested ValueDto, as in the bolt and anchor grid operation DTOs.
    /// </summary>
    public ValueDto CoordinateSystem { get; set; }
}

/// <summary>
/// Entity DTO for a plate cut. It holds the ids of the modified object, of the object it is cut by,
/// and of a weld, together with the cutting settings.
/// </summary>
internal sealed class PlateCutOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-plate-cut-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>ModifiedObject</c> reference.</summary>
    public Guid? ModifiedObject { get; set; }
    /// <summary>Recorded <c>CutBy</c> reference.</summary>
    public Guid? CutBy { get; set; }
    /// <summary>
    /// CuttingMethod is an enum value. Offset is stored regardless of which method is set.
    /// </summary>
    public CuttingMethod CuttingMethod { get; set; }
    /// <summary>
    /// RemainingPart uses the PlateSide enum type here, not ConnectedBy.
    /// </summary>
    public PlateSide RemainingPart { get; set; }
    public double Offset { get; set; }
    /// <summary>Recorded <c>Weld</c> reference.</summary>
    public Guid? Weld { get; set; }
}

/// <summary>
/// Entity DTO for a rib operation. It has three ids on the rib side and a single AllWelds id. The
/// rest are placement and repeat values.
/// </summary>
internal sealed class RibOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-rib-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    /// <summary>Recorded <c>RelatedTo</c> reference.</summary>
    public Guid? RelatedTo { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
    /// <summary>
    /// Shape uses the WidenerShape enum type, the same type that WidenerOperationDto_v1 uses.
    /// </summary>
    public WidenerShape Shape { get; set; }
    /// <summary>
    /// SidePlateIndex is an int that defaults to 0. The DTO does not check it against any plate.
    /// </summary>
    public int SidePlateIndex { get; set; }
    public PlateSide Surface { get; set; }
    public Location Location { get; set; }
    public double XPosition { get; set; }
    /// <summary>
    /// RepeatCount is an int and DeltaX is a double. Both default to 0, and no relation between
    /// them is checked.
    /// </summary>
    public int RepeatCount { get; set; }
    public double DeltaX { get; set; }
    public double RadialPosition { get; set; }
    public double Angle { get; set; }
    /// <summary>
    /// AddFirstRib and AddLastRib are independent flags that default to false.
    /// </summary>
    public bool AddFirstRib { get; set; }
    public bool AddLastRib { get; set; }
    /// <summary>
    /// Division is an int stored separately from RepeatCount.
    /// </summary>
    public int Division { get; set; }
    /// <summary>Recorded <c>AllWelds</c> reference.</summary>
    public Guid? AllWelds { get; set; }
}

/// <summary>
/// Entity DTO for a shear lug. It references a CrossSection and two weld ids, and holds a length, a
/// position and a rotation. It has no Name or IsActive.
/// </summary>
internal sealed class ShearLugDto_v1 : EntityDto
{
    public override string TypeId => "connection-shear-lug";

    public override int Version => 1;

    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    /// <summary>
    /// Length, PositionX, PositionY and Rotation are bare doubles that default to 0.
    /// </summary>
    public double Length { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double Rotation { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
}

/// <summary>
/// Entity DTO for a shear plate operation. It references Member, RelatedMember, PlateData, two weld
/// ids and BoltGrid.
/// </summary>
internal sealed class ShearPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-shear-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>RelatedMember</c> reference.</summary>
    public Guid? RelatedMember { get; set; }
    /// <summary>
    /// MemberPlateIndex is an int that defaults to 0, the same as an unassigned value.
    /// </summary>
    public int MemberPlateIndex { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public ConnectionType ConnectionType { get; set; }
    /// <summary>
    /// Position uses the Location enum type here, while the same-named member in
    /// SpliceOperationDto_v1 uses PlateSide.
    /// </summary>
    public Location Position { get; set; }
    public double Gap { get; set; }
    public double Overlap { get; set; }
    public double OffsetTop { get; set; }
    public double OffsetBottom { get; set; }
    /// <summary>
    /// Notch and NotchOffset are stored independently of each other.
    /// </summary>
    public bool Notch { get; set; }
    public double NotchOffset { get; set; }
    public double Height { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    /// <summary>Recorded <c>PlateWeld</c> reference.</summary>
    public Guid? PlateWeld { get; set; }
    /// <summary>Recorded <c>MemberWeld</c> reference.</summary>
    public Guid? MemberWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a shifted end plate. It holds two sets of plate dimensions, one for the end plate
/// and one prefixed BeamPlate, each with its own PlateData id.
/// </summary>
internal sealed class ShiftedEndPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-shifted-end-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>ConnectedTo</c> reference.</summary>
    public Guid? ConnectedTo { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public ConnectionType ConnectionType { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    public double Top { get; set; }
    public double Left { get; set; }
    public double Bottom { get; set; }
    public double Right { get; set; }
    /// <summary>
    /// AutomaticHeight is a flag. The edge doubles above it are kept regardless of its value.
    /// </summary>
    public bool AutomaticHeight { get; set; }
    /// <summary>
    /// StiffenerType is an enum. StiffenerPlateData and the chamfer values are stored whatever it
    /// holds.
    /// </summary>
    public EndPlateStiffenerType StiffenerType { get; set; }
    /// <summary>Recorded <c>StiffenerPlateData</c> reference.</summary>
    public Guid? StiffenerPlateData { get; set; }
    public bool StiffenerChamferedCorners { get; set; }
    public double StiffenerChamferSize { get; set; }
    /// <summary>
    /// BeamPlateOriginDimensions has its own enum type, distinct from the OriginDimensions type
    /// used above.
    /// </summary>
    public BeamPlateOriginDimensions BeamPlateOriginDimensions { get; set; }
    /// <summary>Recorded <c>BeamPlateData</c> reference.</summary>
    public Guid? BeamPlateData { get; set; }
    /// <summary>
    /// The BeamPlate edge doubles are independent of the end plate edge doubles.
    /// </summary>
    public double BeamPlateTop { get; set; }
    public double BeamPlateLeft { get; set; }
    public double BeamPlateBottom { get; set; }
    public double BeamPlateRight { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>PlateWeld</c> reference.</summary>
    public Guid? PlateWeld { get; set; }
    /// <summary>Recorded <c>StiffenerWeld</c> reference.</summary>
    public Guid? StiffenerWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a splice operation. It has two member ids, an optional existing splice plate id,
/// PlateData, two weld ids and BoltGrid.
/// </summary>
internal sealed class SpliceOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-splice-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    public int MemberPlateIndex { get; set; }
    /// <summary>Recorded <c>Member2</c> reference.</summary>
    public Guid? Member2 { get; set; }
    /// <summary>
    /// ConnectedTo is an enum value, and ExistingSplicePlate is a separate optional id.
    /// </summary>
    public ConnectedToType ConnectedTo { get; set; }
    /// <summary>Recorded <c>ExistingSplicePlate</c> reference.</summary>
    public Guid? ExistingSplicePlate { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public PlateSide Position { get; set; }
    /// <summary>
    /// B1, B2, Offset1 and Offset2 are independent doubles that default to 0.
    /// </summary>
    public double B1 { get; set; }
    public double B2 { get; set; }
    public double Offset1 { get; set; }
    public double Offset2 { get; set; }
    public double TopOfSteelOffset { get; set; }
    public double Height { get; set; }
    public ConnectionType ConnectionType { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    public double Gap { get; set; }
    /// <summary>
    /// BackingPlate is a flag, and the two backing plate doubles keep their values when it is
    /// false.
    /// </summary>
    public bool BackingPlate { get; set; }
    public double BackingPlateThickness { get; set; }
    public double BackingPlateOffset { get; set; }
    /// <summary>Recorded <c>LongitudinalWeld</c> reference.</summary>
    public Guid? LongitudinalWeld { get; set; }
    /// <summary>Recorded <c>TransversalWeld</c> reference.</summary>
    public Guid? TransversalWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a stiffener operation. It references OnMember, RelatedTo and PlateData, and holds
/// two weld ids.
/// </summary>
internal sealed class StiffenerOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-stiffener-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    /// <summary>Recorded <c>RelatedTo</c> reference.</summary>
    public Guid? RelatedTo { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>
    /// Position uses PlateSide and Location uses the Location enum type. Both default to the value
    /// 0.
    /// </summary>
    public PlateSide Position { get; set; }
    public Location Location { get; set; }
    public double PositionX { get; set; }
    public double Inclination { get; set; }
    public double Width { get; set; }
    public double OffsetTop { get; set; }
    public double OffsetBottom { get; set; }
    /// <summary>
    /// RepeatCount is an int and RepeatCountDeltaX is a double. Both default to 0.
    /// </summary>
    public int RepeatCount { get; set; }
    public double RepeatCountDeltaX { get; set; }
    public double Gap { get; set; }
    /// <summary>
    /// ChamferedCorners is a flag, and ChamferSize is stored even when it is false.
    /// </summary>
    public bool ChamferedCorners { get; set; }
    public double ChamferSize { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
}

/// <summary>
/// Entity DTO for a stiffening member operation. It has the members of
/// NegativeVolumeMemberOperationDto_v1 plus a Weld id.
/// </summary>
internal sealed class StiffeningMemberOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-stiffening-member-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    public double Length1 { get; set; }
    public double Length2 { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    /// <summary>Recorded <c>Positioning</c> reference.</summary>
    public Guid? Positioning { get; set; }
    /// <summary>Recorded <c>Weld</c> reference.</summary>
    public Guid? Weld { get; set; }
}

/// <summary>
/// Entity DTO for a stiffening plate operation. It has the members of
/// NegativeVolumePlateOperationDto_v1 plus PlateType and a Weld id.
/// </summary>
internal sealed class StiffeningPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-stiffening-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>
    /// PlateType is an enum, and Shape is another enum stored independently of it.
    /// </summary>
    public StiffeningPlateType PlateType { get; set; }
    public PlateShape Shape { get; set; }
    /// <summary>
    /// PolygonData is unparsed text here, as in the negative volume plate DTO.
    /// </summary>
    public string PolygonData { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double Width2 { get; set; }
    public double Height2 { get; set; }
    public double Radius { get; set; }
    /// <summary>Recorded <c>Positioning</c> reference.</summary>
    public Guid? Positioning { get; set; }
    /// <summary>Recorded <c>Weld</c> reference.</summary>
    public Guid? Weld { get; set; }
}

/// <summary>
/// Entity DTO for a stub operation. It has Member, PlateData, CrossSection, two weld ids and
/// BoltGrid, together with edge, profile and inclination values.
/// </summary>
internal sealed class StubOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-stub-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public ConnectionType ConnectionType { get; set; }
    public OriginDimensions OriginDimensions { get; set; }
    public double Top { get; set; }
    public double Left { get; set; }
    public double Bottom { get; set; }
    public double Right { get; set; }
    public double OuterRadius { get; set; }
    public double InnerRadius { get; set; }
    public double Position { get; set; }
    /// <summary>
    /// ProfileType is an enum. The CrossSection id after it is optional and independent of it.
    /// </summary>
    public StubProfileType ProfileType { get; set; }
    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    /// <summary>
    /// EccentricityY and EccentricityZ are separate doubles that default to 0.
    /// </summary>
    public double EccentricityY { get; set; }
    public double EccentricityZ { get; set; }
    /// <summary>
    /// ExplodeToPlates is a flag, and StubPlateThickness is stored whatever its value.
    /// </summary>
    public bool ExplodeToPlates { get; set; }
    public double StubPlateThickness { get; set; }
    /// <summary>
    /// The four inclinations are independent doubles with no range applied.
    /// </summary>
    public double InclinationTop { get; set; }
    public double InclinationBottom { get; set; }
    public double InclinationLeft { get; set; }
    public double InclinationRight { get; set; }
    /// <summary>Recorded <c>WebsWeld</c> reference.</summary>
    public Guid? WebsWeld { get; set; }
    /// <summary>Recorded <c>FlangesWeld</c> reference.</summary>
    public Guid? FlangesWeld { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
}

/// <summary>
/// Entity DTO for a timber connecting plate operation. It follows ConnectingPlateOperationDto_v1
/// but references plate data ids for the gusset, tongue, cap and inserted plates, and holds two
/// bolt grid ids.
/// </summary>
internal sealed class TimberConnectingPlateOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-timber-connecting-plate-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    public ConnectedBy RemainingPart { get; set; }
    /// <summary>
    /// ConnectedTo uses TimberConnectedToType, not the ConnectedToType enum of the steel connecting
    /// plate DTO.
    /// </summary>
    public TimberConnectedToType ConnectedTo { get; set; }
    /// <summary>Recorded <c>PlateTarget</c> reference.</summary>
    public Guid? PlateTarget { get; set; }
    /// <summary>Recorded <c>FlangeTarget</c> reference.</summary>
    public Guid? FlangeTarget { get; set; }
    /// <summary>Recorded <c>BottomTarget</c> reference.</summary>
    public Guid? BottomTarget { get; set; }
    /// <summary>Recorded <c>SideTarget</c> reference.</summary>
    public Guid? SideTarget { get; set; }
    /// <summary>Recorded <c>GussetPlateData</c> reference.</summary>
    public Guid? GussetPlateData { get; set; }
    public double GussetWidth { get; set; }
    public double GussetHeight { get; set; }
    public double GussetPositionX { get; set; }
    public double GussetAngle { get; set; }
    public GussetPlateShape GussetShape { get; set; }
    public double GussetShapeParam1 { get; set; }
    public double GussetShapeParam2 { get; set; }
    /// <summary>
    /// TonguePlateType is an enum stored next to the optional TonguePlateData id.
    /// </summary>
    public TimberTonguePlateType TonguePlateType { get; set; }
    /// <summary>Recorded <c>TonguePlateData</c> reference.</summary>
    public Guid? TonguePlateData { get; set; }
    public double XPosition { get; set; }
    public Location Alignment { get; set; }
    public double TongueLength { get; set; }
    public double TongueWidth { get; set; }
    public double TongueEccentricity { get; set; }
    public double Overlap { get; set; }
    /// <summary>Recorded <c>CapPlateData</c> reference.</summary>
    public Guid? CapPlateData { get; set; }
    /// <summary>
    /// CapPlateOffsets is a string, null until assigned. The steel connecting plate DTO holds its
    /// offsets as a nested ValueDto instead.
    /// </summary>
    public string CapPlateOffsets { get; set; }
    public PlateShape CapPlateShape { get; set; }
    /// <summary>
    /// InsertedPlateType is an enum. InsertedPlateData and the two inserted plate offsets are
    /// stored independently of it.
    /// </summary>
    public TimberInsertedPlateType InsertedPlateType { get; set; }
    /// <summary>Recorded <c>InsertedPlateData</c> reference.</summary>
    public Guid? InsertedPlateData { get; set; }
    public double InsertedPlateSurfaceOffset { get; set; }
    public double InsertedPlateBoltEndOffset { get; set; }
    /// <summary>
    /// ConnectionType is an enum value that defaults to 0.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }
    public double InsideWeldLength { get; set; }
    /// <summary>Recorded <c>GussetPlateWeld</c> reference.</summary>
    public Guid? GussetPlateWeld { get; set; }
    /// <summary>Recorded <c>TonguePlateWeld</c> reference.</summary>
    public Guid? TonguePlateWeld { get; set; }
    /// <summary>Recorded <c>InsertedPlateWeld</c> reference.</summary>
    public Guid? InsertedPlateWeld { get; set; }
    /// <summary>Recorded <c>CapPlateWeld</c> reference.</summary>
    public Guid? CapPlateWeld { get; set; }
    /// <summary>Recorded <c>TonguePlateBoltGrid</c> reference.</summary>
    public Guid? TonguePlateBoltGrid { get; set; }
    /// <summary>Recorded <c>InsertedPlateBoltGrid</c> reference.</summary>
    public Guid? InsertedPlateBoltGrid { get; set; }
}

/// <summary>
/// Entity DTO that pairs a Member id with a BoltGrid id and two bolt offsets. It has no Name or
/// IsActive.
/// </summary>
internal sealed class TimberGussetMemberDto_v1 : EntityDto
{
    public override string TypeId => "connection-timber-gusset-member";

    public override int Version => 1;

    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>BoltGrid</c> reference.</summary>
    public Guid? BoltGrid { get; set; }
    /// <summary>
    /// BoltStartOffset and BoltEndOffset are independent doubles that default to 0.
    /// </summary>
    public double BoltStartOffset { get; set; }
    public double BoltEndOffset { get; set; }
}

/// <summary>
/// Entity DTO for a timber gusset operation. It lists member ids and holds plate settings.
/// </summary>
internal sealed class TimberGussetOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-timber-gusset-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Members is a list of ids, null until assigned, and repeated ids are allowed.
    /// </summary>
    public List<Guid> Members { get; set; }
    public TimberGussetPlateType PlateType { get; set; }
    /// <summary>
    /// PlateCount is an int that defaults to 0. Any int can be assigned.
    /// </summary>
    public int PlateCount { get; set; }
    public double SurfaceOffset { get; set; }
    public double SinglePlateExtension { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    public bool ShearPlaneInThread { get; set; }
    /// <summary>
    /// ShearForceTransfer uses BoltShearTransfer, the same enum type as BoltGridDto_v1.
    /// </summary>
    public BoltShearTransfer ShearForceTransfer { get; set; }
}

/// <summary>
/// Entity DTO for a widener operation. It references OnMember, RelatedTo, PlateData and AllWelds.
/// </summary>
internal sealed class WidenerOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-widener-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Recorded <c>OnMember</c> reference.</summary>
    public Guid? OnMember { get; set; }
    /// <summary>Recorded <c>RelatedTo</c> reference.</summary>
    public Guid? RelatedTo { get; set; }
    /// <summary>
    /// CrossSectionParts uses the WidenerCssParts enum type.
    /// </summary>
    public WidenerCssParts CrossSectionParts { get; set; }
    public Location Location { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
    public WidenerShape Shape { get; set; }
    /// <summary>
    /// DimensionD1, DimensionD2, FlangeThickness and FlangeWidth are independent doubles that
    /// default to 0.
    /// </summary>
    public double DimensionD1 { get; set; }
    public double DimensionD2 { get; set; }
    public double FlangeThickness { get; set; }
    public double FlangeWidth { get; set; }
    /// <summary>Recorded <c>PlateData</c> reference.</summary>
    public Guid? PlateData { get; set; }
    /// <summary>Recorded <c>AllWelds</c> reference.</summary>
    public Guid? AllWelds { get; set; }
}

/// <summary>
/// Entity DTO for a work plane operation. It has three optional ids along with an origin, rotations
/// and a normal vector.
/// </summary>
internal sealed class WorkPlaneOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-work-plane-operation";

    public override int Version => 1;

    public string Name { get; set; }
    public bool IsActive { get; set; }
    public WorkPlaneMethod Method { get; set; }
    /// <summary>
    /// RelatedTo is a WorkPlaneRelatedTo enum here. In the rib, stiffener, widener and end plate
    /// DTOs, RelatedTo is a Guid? id instead.
    /// </summary>
    public WorkPlaneRelatedTo RelatedTo { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
    /// <summary>Recorded <c>Plate</c> reference.</summary>
    public Guid? Plate { get; set; }
    /// <summary>Recorded <c>RelatedMember</c> reference.</summary>
    public Guid? RelatedMember { get; set; }
    /// <summary>
    /// Origin and NormalVector are nested ValueDto members, null until assigned. Nothing here
    /// checks the length of the normal vector.
    /// </summary>
    public ValueDto Origin { get; set; }
    /// <summary>
    /// RotationX, RotationY and RotationZ are separate doubles with no range applied.
    /// </summary>
    public double RotationX { get; set; }
    public double RotationY { get; set; }
    public double RotationZ { get; set; }
    public ValueDto NormalVector { get; set; }
    public double OffsetX { get; set; }
    /// <summary>
    /// IsFatigue and NearIntersection are independent flags that default to false.
    /// </summary>
    public bool IsFatigue { get; set; }
    public bool NearIntersection { get; set; }
}

/// <summary>
/// SideOffsetsDto_v1 is the only value DTO in this file. It derives from ValueDto, not EntityDto,
/// so it can be assigned to any ValueDto member here.
/// </summary>
internal sealed class SideOffsetsDto_v1 : ValueDto
{
    /// <summary>
    /// This TypeId follows the same connection-prefixed pattern as the entity DTOs, and it differs
    /// from all of them.
    /// </summary>
    public override string TypeId => "connection-side-offsets";

    public override int Version => 1;

    /// <summary>
    /// Left, Right, Top and Bottom are independent doubles that default to 0, declared in that
    /// order.
    /// </summary>
    public double Left { get; set; }
    public double Right { get; set; }
    public double Top { get; set; }
    public double Bottom { get; set; }
}
