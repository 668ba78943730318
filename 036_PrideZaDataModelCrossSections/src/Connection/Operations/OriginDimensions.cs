namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// What the dimensions of a plate or fastener grid are measured from.
/// </summary>
public enum OriginDimensions
{
    NotDefined,

    AutoBoltBoundaryCrossSection,

    AutoBoltBoundaryGrid,

    AutoConcreteBlockCylindrical,

    AutoConcreteBlockRectangular,

    Beam,

    BeamAxis,

    BeamCentreLine,

    BeamEdge,

    Bolt,

    BoltColumn,

    BoltGridSetback,

    BoltLine,

    BoltSize,

    BySectionProfile,

    CenterlineOfWeb,

    CentreBoundingBox,

    CentreBoundingBoxWithShape,

    Circle,

    Clearence,

    EdgeOfFlange,

    EdgeOfWeb,

    ExtendToAll,

    ExtendToBeamFlanges,

    ExtendToBolt,

    ExtendToColumnWeb,

    FilledWithCircle,

    FitAroundPlanBounds,

    FromBottomOfSteelFlange,

    FromOrigin,

    FromTopOfSteelFlange,

    FromTopOfSteelFlangeSketch,

    InnerEdgeOfFlange,

    LeftBottom,

    LeftTop,

    LeftTopAnchoringZone,

    LeftTopBoundingBox,

    LeftTopBoundingBoxWithShape,

    LeftTopOutmostAnchorShape,

    MemberAxes,

    MemberPlate,

    MemberProfile,

    MemberProfileCenterOfMass,

    MemberWeb,

    MemberWebCenterOfMass,

    MemberWidth,

    MemberWidthWithoutConnectionCorners,

    Normal,

    OriginBeamSide,

    OriginBottomFlangeRight,

    OriginCenter,

    OriginFirstPoint,

    OriginHeightCenter,

    OriginRightSelection,

    OuterEdgeOfProfile,

    Plate,

    Radius,

    Rectangle,

    RightBottom,

    RightTop,

    Rotated,

    Screening,

    StiffenerAxes,

    StiffenerFitted,

    StiffenerOverrideFlangeWidth,

    Support,

    TailorParameter,

    ToOrigin,

    Width,

    WorkPlane,

    WorkPlane2,

    CentroidDimensions,

    ExtremeDimensions,

    FullPlateDimensions,

    InnerRadius,

    OuterRadius,

    TemplateDimensions,
}
