/*
 * Provides in-memory implementations of the connection-model interfaces, so calculators can run on
 * hand-built bolts, anchors, pins, plates, welds and concrete blocks. A connector carries a
 * properties object and an optional map of slotted holes keyed by plate id. A grid holds
 * connectors and the plates they join, and TestConnectorData gathers grids and anchor grids into
 * the collections a calculator reads. TestModel builds the parts a test usually varies: a
 * connector whose bore hole is 2 mm wider than its diameter, a named plate, grid parts wrapped
 * around plates, and one shear plane of forces. Members a test cannot set return fixed constants,
 * zero, false or null.
 */
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace Backend.Tests.ConnectionCheckModel;

/// <summary>
/// A small connection model for the code check calculators (006, 058, 112, 124, 127): bolts and anchors
/// with their properties, the plates of a grid, grids (bolts, anchors, pins), welds and the connector
/// data the calculators read.
/// </summary>
internal sealed class TestConnectorProperties : IConnectorProperties
{
    public string BoltAssemblyName { get; set; }
    public string GradeName { get; set; }
    public double Diameter { get; set; }
    /// <summary>
    /// Stored rather than derived: TestModel.Connector sets it once to Diameter + 0.002, so
    /// changing Diameter later leaves it unchanged.
    /// </summary>
    public double BoreHole { get; set; }
    public double ConnectorTensileArea { get; set; }
    /// <summary>
    /// Gross area is the full circle of Diameter, independent of the settable tensile area; for
    /// example, Diameter 0.02 gives π·0.02²/4 ≈ 3.142e-4.
    /// </summary>
    public double ConnectorGrossArea => Math.PI * Diameter * Diameter / 4.0;
    public double ShankDiameter => Diameter;
    public double fy { get; set; }
    public double fu { get; set; }
    /// <summary>
    /// Fixed modulus for every connector; fy and fu are the only strengths a test can set.
    /// </summary>
    public double E => 210e9;
    public double Elongation => 0.12;
    /// <summary>
    /// Material is always null, so strengths are available only through fy and fu.
    /// </summary>
    public IMaterial Material => null;
    public double HeadDiameter { get; set; }
    /// <summary>
    /// Head, nut, washer and pin-cap data are all fixed at zero or false; HeadDiameter is the only
    /// head value a test can set.
    /// </summary>
    public double DiagonalHeadDiameter => 0;
    public double HeadThickness => 0;
    public double NutDiameter => 0;
    public double NutThickness => 0;
    public double WasherDiameter => 0;
    public double WasherThickness => 0;
    public bool WasherAtHeat => false;
    public bool WasherAtNut => false;
    public bool HasPinCap => false;
    public double PinCapDiameter => 0;
    public double PinCapThickness => 0;
    public double PinOverlap => 0;
    public IDictionary<string, double> CustomProperties => null;
}

internal sealed class TestSlottedHole : ISlottedHole
{
    public int PlateId { get; set; }
    public double SizeFactor { get; set; }
    public double Angle => 0;
}

internal sealed class TestConnector : IConnector
{
    public int UniqueId { get; set; }
    /// <summary>
    /// Derived on each read; for example, UniqueId 7 gives "B7".
    /// </summary>
    public string Name => "B" + UniqueId;
    public int OperationId => 0;
    public int OperationSubId => 0;
    public bool IsValidForAnalysis => true;
    public object Parameters => null;
    /// <summary>
    /// Every connector reports position (0, 0), with a new GridPoint made on each read.
    /// </summary>
    public GridPoint PositionInGrid => new GridPoint(0, 0);
    public double Length => 0.05;
    public IConnectorProperties Properties { get; set; }

    /// <summary>Slotted holes by plate id; plates not listed have round holes.</summary>
    public Dictionary<int, ISlottedHole> Slots { get; } = new();

    /// <summary>
    /// A plate id with no entry gives null, which is how a round hole is represented.
    /// </summary>
    public ISlottedHole GetSlottedHoleByPlateId(int plateId) => Slots.TryGetValue(plateId, out var hole) ? hole : null;
    /// <summary>
    /// True when any stored hole reports itself slotted; an empty map gives false.
    /// </summary>
    public bool IsAnySlottedHole() => Slots.Values.Any(h => h.IsSlottedHole());
    /// <summary>
    /// Looks up by plate.UniqueId, so the key in Slots must match the plate's id; for an unlisted
    /// plate, null is passed on to IsSlottedHole.
    /// </summary>
    public bool IsHoleInPlateSlotted(IOpenPlate plate) => GetSlottedHoleByPlateId(plate.UniqueId).IsSlottedHole();
}

internal sealed class TestGridPart : IOpenConnectorGridPart
{
    public IOpenPlate Plate { get; set; }
}

internal class TestConnectorGrid : IOpenConnectorGrid
{
    public int UniqueId { get; set; }
    /// <summary>
    /// One matrix per grid, made at construction and returned by every read.
    /// </summary>
    public IMatrix44 LCS { get; } = new Matrix44();
    public IList<IConnector> Fasteners { get; set; } = new List<IConnector>();
    public IList<IOpenConnectorGridPart> ConnectedParts { get; set; } = new List<IOpenConnectorGridPart>();
    /// <summary>
    /// Grid-level properties come from the first fastener only; with the default list and no
    /// fasteners, the index read throws.
    /// </summary>
    public IConnectorProperties FastenerProperties => Fasteners[0].Properties;
    public bool ShearPlaneThread { get; set; }
    public BoltShearType ApplyInteractionBolt => default;
}

/// <summary>
/// Inherits the fastener and part lists, so the same connectors serve both the plain grid view and
/// the anchor view. The defaults are a circular anchor with friction shear transfer.
/// </summary>
internal sealed class TestAnchorGrid : TestConnectorGrid, IOpenAnchorGrid
{
    public AnchorType AnchorTypeData { get; set; } = AnchorType.Circular;
    public IOpenPlate BasePlate { get; set; }
    public IConcreteBlock ConcreteBlock { get; set; }
    public BasePlateContact BasePlateContact => null;
    public ShearForceTransferMethod ShearForceTransfer { get; set; } = ShearForceTransferMethod.Friction;
    public IShearIron ShearIron => null;
    public double AnchorHookLength => 0;
    public double AnchorWasherPlateSize => 0;
}

internal sealed class TestPinGrid : TestConnectorGrid, IOpenPinGrid
{
    public bool IsReplaceablePin { get; set; }
}

internal sealed class TestWeldMaterial : IOpenWeldMaterial
{
    public string Name => "weld";
    public IMaterial WeldingMaterial { get; set; }
    public IList<IMaterial> BaseMaterials { get; set; } = new List<IMaterial>();
    public IList<double> BaseThicknesses { get; set; } = new List<double>();
}

internal sealed class TestWeld : IOpenWeld
{
    public int UniqueId { get; set; }
    public string Name => "W" + UniqueId;
    /// <summary>
    /// Fillet unless a test sets another type; Name is derived from UniqueId, as for connectors.
    /// </summary>
    public WeldTypeCode WeldType { get; set; } = WeldTypeCode.Fillet;
    public double Thickness { get; set; }
    public IOpenWeldMaterial Material { get; set; }
}

internal sealed class TestConnectorData : IConnectorData
{
    /// <summary>
    /// Grids and AnchorGrids are separate lists: an anchor grid added to one does not appear in the
    /// other unless a test adds it to both.
    /// </summary>
    public IEnumerable<IOpenConnectorGrid> Grids { get; set; } = new List<IOpenConnectorGrid>();
    public IEnumerable<IOpenAnchorGrid> AnchorGrids { get; set; } = new List<IOpenAnchorGrid>();
    /// <summary>
    /// BoltsLCS and ConnectorsInBending are created empty and only their contents can change, while
    /// FillerPlates can be replaced as a whole.
    /// </summary>
    public IDictionary<int, IMatrix44> BoltsLCS { get; } = new Dictionary<int, IMatrix44>();
    public ICollection<int> ConnectorsInBending { get; } = new List<int>();
    public IList<int> FillerPlates { get; set; } = new List<int>();
}

internal sealed class TestConcreteBlock : IConcreteBlock
{
    public int UniqueId { get; set; }
    public int Id => UniqueId;
    public string Name => "CB" + UniqueId;
    public int OperationId => 0;
    public int OperationSubId => 0;
    public bool IsValidForAnalysis => true;
    public object Parameters => null;
    public IRegion3D Geometry => null;
    public IMatrix44 LCS { get; } = new Matrix44();
    public double Depth => 0.6;
    public IMatConcrete Material { get; set; }
    /// <summary>
    /// One surface, and any index returns the block's single LCS.
    /// </summary>
    public int GetSurfaceCount() => 1;
    public IMatrix44 GetSelectedSurfaceLCS(int surfaceIndex) => LCS;
}

internal static class TestModel
{
    /// <summary>A bolt (or anchor) of the given size and grade with a bore hole 2 mm wider.</summary>
    public static TestConnector Connector(int id, string assembly, double diameter, double tensileArea, double fu, double fy) => new()
    {
        UniqueId = id,
        Properties = new TestConnectorProperties { BoltAssemblyName = assembly, Diameter = diameter, BoreHole = diameter + 0.002, ConnectorTensileArea = tensileArea, fu = fu, fy = fy },
    };

    /// <summary>
    /// The name is derived from the id; for example, id 3 gives "P3".
    /// </summary>
    public static Plate Plate(int id, double thickness, IMaterial material) => new() { UniqueId = id, Name = "P" + id, Thickness = thickness, Material = material };

    /// <summary>
    /// Wraps the plates in order, one part per plate; no plates gives an empty list.
    /// </summary>
    public static IList<IOpenConnectorGridPart> Parts(params IOpenPlate[] plates) => plates.Select(p => (IOpenConnectorGridPart)new TestGridPart { Plate = p }).ToList();

    /// <summary>One shear plane with tension n and shear vy (newtons).</summary>
    public static BoltInternalForcesShearPlanes OnePlane(double n, double vy) => new() { new BoltShearPlaneInternalForces(n, vy, 0.0) };
}
