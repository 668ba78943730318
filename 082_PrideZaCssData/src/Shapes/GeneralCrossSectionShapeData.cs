namespace PrideZa.CssData.Shapes;

/// <summary>
/// Data of a general cross-section: its parts (components) and stress points, each keyed by its id
/// in the order given, and the characteristics stored with it. Part order is the order of the
/// section's material slots.
/// </summary>
public sealed class GeneralCrossSectionShapeData
{
    public GeneralCrossSectionShapeData()
        : this([], new GcssCharacteristics(), [])
    {
    }

    public GeneralCrossSectionShapeData(IEnumerable<Component> components, GcssCharacteristics characteristics, IEnumerable<StressPoint> stressPoints)
    {
        Components = components.ToDictionary(c => c.Id);
        Characteristics = characteristics;
        StressPoints = stressPoints.ToDictionary(s => s.Id);
    }

    public Dictionary<int, Component> Components { get; set; }
    public GcssCharacteristics Characteristics { get; set; }
    public Dictionary<int, StressPoint> StressPoints { get; set; }

    /// <summary>
    /// Pairs each part id, in part order, with the material id of the slot at the same position.
    /// Parts past the end of <paramref name="materialIds"/> get no entry.
    /// </summary>
    public IReadOnlyDictionary<int, int> MaterialsByPart(IReadOnlyList<int> materialIds)
    {
        return Components.Keys.Zip(materialIds).ToDictionary(pair => pair.First, pair => pair.Second);
    }

    /// <summary>The material ids of the parts in part order, each chosen by <paramref name="materialOfPart"/>.</summary>
    public int[] MaterialsInPartOrder(Func<int, int> materialOfPart)
    {
        return Components.Keys.Select(materialOfPart).ToArray();
    }

    /// <summary>One part: its shape and where and how it is placed in the section.</summary>
    public sealed class Component
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public ICssShape Shape { get; set; } = new ShapeGeneralCrossSectionComponent();
        public int InsertPointID { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }
        public double Rotation { get; set; }
        public double InsertionPointRotation { get; set; }
        public bool MirrorY { get; set; }
        public bool MirrorZ { get; set; }
        public double MeshSize { get; set; }
        public bool CustomMeshSize { get; set; }
        public int ZeroPointID { get; set; }
        public int PrevComponentID { get; set; }
        public int NextComponentID { get; set; }
        public int RelatedComponentID { get; set; }
    }

    /// <summary>A stress point placed relative to an insert point of a part.</summary>
    public sealed class StressPoint
    {
        public int Id { get; set; }
        public int CssPartId { get; set; }
        public int CssPartInsertPoint { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }
        public string PointType { get; set; } = "";
        public double SectionAngle { get; set; }
        public bool UserDefined { get; set; }
        public int Index { get; set; }
    }

    /// <summary>Cross-section characteristics stored with the section; x0 and y0 locate the shear centre.</summary>
    public sealed class GcssCharacteristics
    {
        public double A { get; set; }
        public double Av1 { get; set; }
        public double Av2 { get; set; }
        public double Sx { get; set; }
        public double Sy { get; set; }
        public double Ix { get; set; }
        public double Iy { get; set; }
        public double I1 { get; set; }
        public double I2 { get; set; }
        public double Alpha { get; set; }
        public double It { get; set; }
        public double Ixy { get; set; }
        public double Cgx { get; set; }
        public double Cgy { get; set; }
        public double PaintingSurface { get; set; }
        public double Wpl1 { get; set; }
        public double Wpl2 { get; set; }
        public double Wel1 { get; set; }
        public double Wel2 { get; set; }
        public double Iw { get; set; }
        public double Rgx { get; set; }
        public double Rgy { get; set; }
        public double Rg1 { get; set; }
        public double Rg2 { get; set; }
        public double x0 { get; set; }
        public double y0 { get; set; }
    }
}
