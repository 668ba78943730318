/*
 * Feeds the geometric calculators of the connection checks with hand-built fakes and compares
 * their output with numbers traced by hand. Block, Anchor, Grid and Plate build a rectangular
 * block from the origin, anchors at grid points, and grids that tie anchors to a block and a base
 * plate. Geometry wraps these into a cone breakout run with one load case. The unity check,
 * governing result and anchorage tests drive the bookkeeping classes directly, and
 * RecordingAnchorCalculator logs which resistance checks an anchorage type calls, in order.
 */
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 013 (geometric calculations of the connection checks) with the PrideZa.ConnectionCheck
/// family it fills: anchor distances, cone breakout geometry, anchor interaction between base
/// plates, unity check bookkeeping and the anchorage types.
/// </summary>
public class Part013GeometricChecksTests
{
    [Fact]
    public void DistancesToNearestAnchorAndBlockEdge()
    {
        var block = Block(1.0, 0.6, 0.5);
        var a1 = Anchor(1, 0.2, 0.2, 0.020);
        var a2 = Anchor(2, 0.5, 0.2, 0.024);
        var lone = Anchor(3, 0.3, 0.3, 0.020);
        var calculator = new ConcreteBlockAnchorsGeometryCalculator(new[] { Grid(10, block, Plate(100), a1, a2), Grid(11, Block(1.0, 1.0, 0.5, 2), Plate(101), lone) });

        // a1 and a2 are 0.3 apart in x; the clear distance subtracts the half diameters 0.010 and
        // 0.012, giving 0.278.
        Assert.Equal(0.3, calculator.GetDistanceToNearestAnchor(a1), 9);
        Assert.Equal(0.3 - 0.010 - 0.012, calculator.GetClearDistanceToNearestAnchor(a1), 9);
        // a1 sits 0.2 from both x = 0 and y = 0, and subtracting its 0.01 radius gives the clear
        // 0.19. lone is only about 0.14 from a1 but lies in another grid on another block, so it
        // is not a1's neighbour and has no neighbour of its own.
        Assert.Equal(0.2, calculator.GetDistanceToNearestConcreteBlockEdge(a1), 9);
        Assert.Equal(0.19, calculator.GetClearDistanceToNearestConcreteBlockEdge(a1), 9);
        Assert.Equal(double.PositiveInfinity, calculator.GetDistanceToNearestAnchor(lone));
    }

    [Fact]
    public void TensionConeIsCutByTheBlockEdgesAndTakesTheEccentricTension()
    {
        var a1 = Anchor(1, 0.1, 0.1, 0.02, 0.2);
        var a2 = Anchor(2, 0.3, 0.1, 0.02, 0.2);
        var far = Anchor(3, 0.9, 0.5, 0.02, 0.2);
        var data = Geometry(Block(2.0, 2.0, 1.0), new[] { a1, a2, far }, new[] { (10e3, 0.0), (30e3, 0.0), (5e3, 0.0) }).GetAnchorGeometryData(a1, 1);

        // far is about 0.72 from a2 and stays out of the group, so only anchors 1 and 2 share the
        // cone.
        Assert.Equal(new[] { 1, 2 }, data.ListOfAncAnchorIDs);
        // 1.5·hef = 0.3 around the group, cut at x = 0 and y = 0: 0.6 × 0.4.
        Assert.Equal(0.6 * 0.4, data.Anc, 9);
        // CaMin is the 0.1 that both grouped anchors keep from y = 0.
        Assert.Equal(0.1, data.CaMin, 9);
        // Ft = 10e3 + 30e3, with far's 5e3 left out. The resultant sits at x = (10e3·0.1 +
        // 30e3·0.3)/40e3 = 0.25, which is 0.05 from the group centre at 0.2; that offset is eNx.
        Assert.Equal(40e3, data.Ft, 6);
        Assert.Equal(0.05, data.eNx, 9);
        // Anchor length 0.2 gives hef here, and with only two edges near the group, hef is not
        // reduced. MinimumAnchorSpacing is the 0.2 between a1 and a2.
        Assert.Equal(0.0, data.HeffReduction, 9);
        Assert.Equal(0.2, data.MinimumAnchorSpacing, 9);
    }

    [Fact]
    public void EmbedmentIsReducedNextToThreeEdges()
    {
        var anchor = Anchor(1, 0.15, 0.1, 0.02, 0.3);
        var data = Geometry(Block(0.3, 2.0, 1.0), new[] { anchor }, new[] { (10e3, 0.0) }).GetAnchorGeometryData(anchor, 1);

        // Edges at 0.15, 0.15 and 0.1 are all under 1.5·0.3: hef = max(0.15/1.5, 0/3) = 0.1.
        Assert.Equal(0.1, data.Heff, 9);
        // HeffReduction is the 0.3 − 0.1 taken off, and DefaultHeff keeps the anchor length 0.3.
        Assert.Equal(0.2, data.HeffReduction, 9);
        Assert.Equal(0.3, data.DefaultHeff, 9);
    }

    [Fact]
    public void ShearBreakoutLoadsTheEdgeTheShearPointsAt()
    {
        var a1 = Anchor(1, 0.7, 0.3, 0.02, 0.2);
        var a2 = Anchor(2, 0.7, 0.5, 0.02, 0.2);
        var block = Block(1.0, 2.0, 0.15);
        var data = Geometry(block, new[] { a1, a2 }, new[] { (0.0, 4e3), (0.0, 6e3) }).GetAnchorGeometryData(a1, 1);

        // The shear points along +X, so only the edge at x = 1.0 is loaded, carrying all of 4e3 +
        // 6e3; both anchors are 0.3 from that edge and 0.2 apart.
        var edge = Assert.Single(data.CriticalSegmentsLoadCaseIntegralForces[1]);
        Assert.Equal(10e3, edge.Value, 6);
        Assert.Equal(0.3, data.CaNorm[edge.Key], 9);
        Assert.Equal(0.2, data.Spacings[edge.Key], 9);
        // Thin member (0.15 < 1.5·0.3) but ca2 = 1.5 is not narrow: ca1 stays, Avc = (0.3 + 0.2 + 0.45)·0.15.
        Assert.Equal(0.95 * 0.15, CalculatorUtil.GetSegmentDictionaryValue(data.AvcAreas[1], edge.Key, 1).AvcArea, 9);
        // The resultant lies at y = (4e3·0.3 + 6e3·0.5)/10e3 = 0.42, which is 0.02 from the group
        // centre at 0.4.
        Assert.Equal(0.02, CalculatorUtil.GetSegmentDictionaryValue(data.GridLoadCaseIntegralForceEccentricities, edge.Key, 1), 9);
        // The breakout force taken from that edge's area points along X with the full 10e3.
        var force = CalculatorUtil.ExtractShearBreakOutForce(data.AvcAreas[1][edge.Key][1], edge.Key, 1, data.ListOfAvcAnchorIDs[edge.Key][1]);
        Assert.Equal(10e3, force.DirectionX, 6);
    }

    [Theory]
    [InlineData(0.4, true)]
    [InlineData(1.0, false)]
    public void AnchorsOfTwoBasePlatesInteractWhenTheirConesOverlap(double distance, bool interacting)
    {
        var block = Block(3.0, 2.0, 1.0);
        var a1 = Anchor(1, 0.8, 1.0, 0.02, 0.2);
        var a2 = Anchor(2, 0.8 + distance, 1.0, 0.02, 0.2);
        // Each anchor has its own grid and plate on the same block, so only their cones can link
        // them. With hef 0.2 each cone reaches 0.3, and the two rows fall on either side of 0.6.
        var interaction = new AnchorsInteractionBetweenBasePlates(new[] { Grid(10, block, Plate(100), a1), Grid(11, block, Plate(101), a2) });

        Assert.Equal(interacting, interaction.IsAnchorInteractingInTension(a1));
        // One block whose fake reports a single surface leaves this flag false.
        Assert.False(interaction.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces());
    }

    [Fact]
    public void UnityChecksRaiseTheirMaximaAndFailedConesFailTheAnchor()
    {
        var ctx = new AnchorCheckResDataExt();
        // A call without a type feeds the tension maximum, while shear and bending have their own
        // types. The NaN is ignored, and MaxUnityCheck takes the largest value, 0.9.
        UnityCheckManager.Update(ctx, 0.6);
        UnityCheckManager.Update(ctx, 0.8, UnityCheckType.AnchorShear);
        UnityCheckManager.Update(ctx, double.NaN, UnityCheckType.Investigation);
        UnityCheckManager.Update(ctx, 0.9, UnityCheckType.Bending);
        UnityCheckManager.SetCheckStatus(ctx);

        Assert.Equal((0.6, 0.8, 0.9), (ctx.UnityCheckTensionMax, ctx.UnityCheckShearMax, ctx.MaxUnityCheck));
        Assert.True(ctx.CheckStatus);
        // A failed concrete cone fails the anchor even though every unity check is below 1.
        ctx.ConcreteConeCheckInTensionFailed = true;
        UnityCheckManager.SetCheckStatus(ctx);
        Assert.False(ctx.CheckStatus);
        // NaN is dropped before taking the maximum, leaving 0.7.
        Assert.Equal(0.7, UnityCheckManager.RemoveInvalidValuesAndGetMaxUnityCheck(new[] { double.NaN, 0.7, 0.2 }));
    }

    [Fact]
    public void GoverningLoadCaseResultIsKept()
    {
        var results = new Dictionary<int, IBaseCheckResData>();
        // All three share key 7; load case 2 with 0.9 beats the 0.5 before it and the 0.7 after
        // it, so arrival order does not decide.
        CalculatorUtil.UpdateCheckResults(results, new BaseCheckResDataExt { LoadCaseId = 1, MaxUnityCheck = 0.5, CheckStatus = true }, 7);
        CalculatorUtil.UpdateCheckResults(results, new BaseCheckResDataExt { LoadCaseId = 2, MaxUnityCheck = 0.9, CheckStatus = true }, 7);
        CalculatorUtil.UpdateCheckResults(results, new BaseCheckResDataExt { LoadCaseId = 3, MaxUnityCheck = 0.7, CheckStatus = true }, 7);

        Assert.Equal(2, results[7].LoadCaseId);
    }

    /// <summary>
    /// Each expected string gives the exact call order. Steel contact under AISC uses plain anchor
    /// shear. Grout under EN with zero tension gives the default bolt tension and the lever-arm
    /// shear check. Friction transfer leaves only the tension checks. Stand-off anchors or a
    /// Standoff contact switch to the stand-off sequence, with separate steel and concrete
    /// interaction.
    /// </summary>
    [Theory]
    [InlineData(CodeType.AISC, BasePlateContactType.ContactWithSteel, false, ShearForceTransferMethod.Anchors, 1000.0,
        "BoltTension ConeTension PullOut AnchorShear Bearing ShearBreakOut PryOut Interaction")]
    [InlineData(CodeType.EN, BasePlateContactType.Grout, false, ShearForceTransferMethod.Anchors, 0.0,
        "BoltTension(default) ConeTension PullOut AnchorShearLeverArm Bearing ShearBreakOut PryOut Interaction")]
    [InlineData(CodeType.AISC, BasePlateContactType.ContactWithSteel, false, ShearForceTransferMethod.Friction, 1000.0,
        "BoltTension ConeTension PullOut")]
    [InlineData(CodeType.AISC, BasePlateContactType.Nuts, true, ShearForceTransferMethod.Anchors, 1000.0,
        "StandOffTension StandOffCompression(default) StandOffShear StandOffBending InteractionSteel Bearing ConeTension PullOut ShearBreakOut PryOut InteractionConcrete")]
    [InlineData(CodeType.EN, BasePlateContactType.Standoff, false, ShearForceTransferMethod.Anchors, 1000.0,
        "StandOffTension StandOffCompression(default) StandOffShear StandOffBending InteractionSteel Bearing ConeTension PullOut ShearBreakOut PryOut InteractionConcrete")]
    public void AnchorageTypePicksTheResistanceChecks(CodeType codeType, BasePlateContactType contact, bool standOff, ShearForceTransferMethod shearTransfer, double tension, string expected)
    {
        // Anchor type and cone breakout check type are the same in every row; only code, contact,
        // stand-off, shear transfer and tension vary.
        var ctx = new AnchorCheckResDataExt
        {
            AnchorType = AnchorType.Bended,
            BasePlateContactType = contact,
            AreStandOffAnchors = standOff,
            ShearForceTransferMethod = shearTransfer,
            BoltTensionForce = tension,
            ConeBreakoutCheckType = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure,
        };
        var calculator = new RecordingAnchorCalculator();

        // The factory picks the anchorage calculation from the code and context, and that
        // calculation calls the recorder in its own order.
        new AnchorageTypeFactory(codeType, new CI.StructModel.CodeEditions.CodeEditionData()).GetAnchorageCalculation(ctx).ExecuteResistanceChecks(calculator);

        Assert.Equal(expected, string.Join(" ", calculator.Calls));
    }

    /// <summary>
    /// Runs the AISC cone breakout calculations for one grid, id 10 on plate 100, under load case
    /// 1, with anchors[i] loaded by forces[i], so both arrays need the same length. Forces and
    /// local systems are keyed by UniqueId, so anchor ids must differ.
    /// </summary>
    private static ConeBreakoutAreasCalculatorWrapper Geometry(IConcreteBlock block, IConnector[] anchors, (double N, double Vy)[] forces)
    {
        var grid = Grid(10, block, Plate(100), anchors);
        var loadData = new ConnectorLoadData();
        loadData.LoadCases[1] = "LC1";
        var boltForces = new BoltInternalForces();
        var lcs = new Dictionary<int, IMatrix44>();
        for (int i = 0; i < anchors.Length; i++)
        {
            // Anchor axis along -Z (into the block); its shear Vy acts along the block's X.
            boltForces.BoltsForces[anchors[i].UniqueId] = new BoltInternalForcesShearPlanes { new BoltShearPlaneInternalForces(forces[i].N, forces[i].Vy, 0.0) };
            lcs[anchors[i].UniqueId] = new Matrix44(new Point3D(), new Vector3D(0, 0, -1), new Vector3D(1, 0, 0));
        }

        loadData.BoltInternalForcesLoadCases[1] = boltForces;
        var wrapper = new ConeBreakoutAreasCalculatorWrapper(new List<IOpenAnchorGrid> { grid }, loadData, lcs, CodeType.AISC, new ConeBreakoutChecksAISC());
        // The calculations run here, before any GetAnchorGeometryData call reads their results.
        wrapper.ExecuteCalculations();
        return wrapper;
    }

    /// <summary>
    /// The outline is a closed rectangle from the origin to (width, length) at z = 0, so an
    /// anchor's x and y are its distances to the edges x = 0 and y = 0.
    /// </summary>
    private static IConcreteBlock Block(double width, double length, double depth, int id = 1)
    {
        var outline = GeomOperation.GetPolylineFromPointList(new List<IPoint3D> { new Point3D(0, 0, 0), new Point3D(width, 0, 0), new Point3D(width, length, 0), new Point3D(0, length, 0) }, true);
        return new FakeBlock { UniqueId = id, Geometry = new Region3D { Outline = outline }, Depth = depth };
    }

    private static Plate Plate(int id) => new Plate { UniqueId = id, Name = "BP" + id, Thickness = 0.02 };

    /// <summary>
    /// Length defaults to 0.3, which the embedment test reports back as DefaultHeff.
    /// </summary>
    private static FakeConnector Anchor(int id, double x, double y, double diameter, double length = 0.3) =>
        new FakeConnector { UniqueId = id, Name = "A" + id, PositionInGrid = new GridPoint(x, y), Length = length, Properties = new FakeProperties { Diameter = diameter } };

    /// <summary>
    /// Needs at least one anchor, because FakeAnchorGrid takes its fastener properties from the
    /// first one.
    /// </summary>
    private static IOpenAnchorGrid Grid(int id, IConcreteBlock block, IOpenPlate basePlate, params IConnector[] anchors) =>
        new FakeAnchorGrid { UniqueId = id, ConcreteBlock = block, BasePlate = basePlate, Fasteners = anchors.ToList() };

    private sealed class RecordingAnchorCalculator : IAnchorResistanceCalculator
    {
        public List<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Calls flagged as default get the suffix (default), so the expected strings can tell them
        /// apart.
        /// </summary>
        private void Record(string name, bool defaultCalculation = false) => Calls.Add(defaultCalculation ? name + "(default)" : name);

        public void ExecuteChecks() => Record("Execute");
        public void BoltTensionResistanceCheck(bool defaultCalculation = false) => Record("BoltTension", defaultCalculation);
        public void ConeTensionBreakoutResistanceCheck() => Record("ConeTension");
        public void ConcretePullOutResistanceCheck() => Record("PullOut");
        public void ConcreteSideFaceBlowOutResistanceCheck() => Record("BlowOut");
        public void AnchorBearingResistanceCheck() => Record("Bearing");
        public void AnchorShearResistanceCheck() => Record("AnchorShear");
        public void AnchorShearResistanceCheckLeverArm() => Record("AnchorShearLeverArm");
        public void ConcreteShearBreakOutResistanceCheck() => Record("ShearBreakOut");
        public void ConcreteShearPryOutResistanceCheck() => Record("PryOut");
        public void StandOffTensileCapacityCheck(bool defaultCalculation = false) => Record("StandOffTension", defaultCalculation);
        public void StandOffCompressionCapacity(bool defaultCalculation = false) => Record("StandOffCompression", defaultCalculation);
        public void StandOffShearCapacityCheck() => Record("StandOffShear");
        public void StandOffBendingCapacityCheck() => Record("StandOffBending");
        public void InteractionTensionShearCheck() => Record("Interaction");
        public void InteractionTensionShearSteelCheck() => Record("InteractionSteel");
        public void InteractionTensionShearConcreteCheck() => Record("InteractionConcrete");
    }

    /// <summary>
    /// Reports one surface whose LCS is the block's own, with a MatConcreteECEN material.
    /// </summary>
    private sealed class FakeBlock : IConcreteBlock
    {
        public int UniqueId { get; set; }
        public int Id => UniqueId;
        public string Name => "CB" + UniqueId;
        public int OperationId => 0;
        public int OperationSubId => 0;
        public bool IsValidForAnalysis => true;
        public object Parameters => null;
        public IRegion3D Geometry { get; set; }
        public IMatrix44 LCS { get; } = new Matrix44();
        public double Depth { get; set; }
        public IMatConcrete Material { get; } = new MatConcreteECEN();
        public int GetSurfaceCount() => 1;
        public IMatrix44 GetSelectedSurfaceLCS(int surfaceIndex) => LCS;
    }

    /// <summary>
    /// Has no slotted holes; only id, name, position, length and properties vary.
    /// </summary>
    private sealed class FakeConnector : IConnector
    {
        public int UniqueId { get; set; }
        public string Name { get; set; }
        public int OperationId => 0;
        public int OperationSubId => 0;
        public bool IsValidForAnalysis => true;
        public object Parameters => null;
        public GridPoint PositionInGrid { get; set; }
        public double Length { get; set; }
        public IConnectorProperties Properties { get; set; }
        public ISlottedHole GetSlottedHoleByPlateId(int plateId) => null;
        public bool IsAnySlottedHole() => false;
        public bool IsHoleInPlateSlotted(IOpenPlate plate) => false;
    }

    private sealed class FakeProperties : IConnectorProperties
    {
        public string BoltAssemblyName => "M";
        public string GradeName => "8.8";
        public double Diameter { get; set; }
        /// <summary>
        /// BoreHole is 0.002 over the diameter, and the tensile area is 0.78 of the gross area. For
        /// 0.02, gross = π·0.0001 ≈ 3.14e-4 and tensile ≈ 2.45e-4.
        /// </summary>
        public double BoreHole => Diameter + 0.002;
        public double ConnectorTensileArea => 0.78 * Math.PI * Diameter * Diameter / 4.0;
        public double ConnectorGrossArea => Math.PI * Diameter * Diameter / 4.0;
        public double ShankDiameter => Diameter;
        public double fy => 640e6;
        public double fu => 800e6;
        public double E => 210e9;
        public double Elongation => 0.12;
        public IMaterial Material => null;
        public double HeadDiameter => 0;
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

    /// <summary>
    /// Shear transfer is always through the anchors and the anchor type is always Circular; contact
    /// and shear iron are null.
    /// </summary>
    private sealed class FakeAnchorGrid : IOpenAnchorGrid
    {
        public int UniqueId { get; set; }
        public IMatrix44 LCS { get; } = new Matrix44();
        public IList<IConnector> Fasteners { get; set; }
        public IList<IOpenConnectorGridPart> ConnectedParts { get; } = new List<IOpenConnectorGridPart>();
        public IConnectorProperties FastenerProperties => Fasteners[0].Properties;
        public bool ShearPlaneThread => false;
        public BoltShearType ApplyInteractionBolt => default;
        public AnchorType AnchorTypeData => AnchorType.Circular;
        public IOpenPlate BasePlate { get; set; }
        public IConcreteBlock ConcreteBlock { get; set; }
        public BasePlateContact BasePlateContact => null;
        public ShearForceTransferMethod ShearForceTransfer => ShearForceTransferMethod.Anchors;
        public IShearIron ShearIron => null;
        public double AnchorHookLength => 0;
        public double AnchorWasherPlateSize => 0.05;
    }
}
