using System.Collections.Generic;
using CI;
using CI.Geometry3D;
using CI.Services.Prestress;
using CI.StructModel.Libraries.LoadCase;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using AnalysisModel;

namespace AnalysisModelCreator.Ltb;

/// <summary>
/// Left fields describe the element that contains or starts at the position, and Right fields the
/// one that contains or ends there. A position on an element boundary can therefore refer to two
/// different elements.
/// </summary>
internal class AxisPosition
{
    /// <summary>
    /// Axis position (member start point can be shifted by an eccentricity) 
    /// </summary>
    public IPoint3D Position { get; set; }

    /// <summary>
    /// Relative axis position in analysis module  
    /// </summary>
    public double RelPosition { get; set; }

    /// <summary>
    /// Element (in axis) which contains axis position (or is starting by position)
    /// </summary>
    public IElement1D ElementLeft { get; set; }

    /// <summary>
    /// Member where element belongs to 
    /// </summary>
    public IMember1D MemberLeft { get; set; }

    /// <summary>
    /// Relative axis position in Element (in member) which contains axis position (or is starting porition)
    /// </summary>
    public double ElementLeftRelPosition { get; set; }

    // <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with Physical point
    /// </summary>
    public Vector3D LeftEcc { get; set; }

    /// <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with advanced node
    /// </summary>
    public Vector3D LeftEccAdv { get; set; }

    /// <summary>
    /// Element local coordinate system
    /// </summary>
    public ICoordSystemByVector LeftLcs { get; set; }

    /// <summary>
    /// Element (in axis) which contains axis position (or ends in position)
    /// </summary>
    public IElement1D ElementRight { get; set; }

    /// <summary>
    /// Member where element belongs to 
    /// </summary>
    public IMember1D MemberRight { get; set; }

    /// <summary>
    /// Relative axis position in Element (in member) (or is ending porit)
    /// </summary>
    public double ElementRightRelPosition { get; set; }

    // <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with Physical point
    /// </summary>
    public Vector3D RightEcc { get; set; }

    /// <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with advanced node
    /// </summary>
    public Vector3D RightEccAdv { get; set; }

    /// <summary>
    /// Element local coordinate system
    /// </summary>
    public ICoordSystemByVector RightLcs { get; set; }
}
internal class TendonPoint
{

    /// <summary>
    /// Tendon points position
    /// </summary>
    public IPoint3D Position { get; set; }

    /// <summary>
    /// Relative position in tendon
    /// </summary>
    public double RelPosition { get; set; }

    /// <summary>
    /// Element (in axis) which contains axis position (or is starting by position)
    /// </summary>
    public IElement1D Element { get; set; }

    /// <summary>
    /// Relative axis position in Element (in member) which contains axis position (or is starting porition)
    /// </summary>
    public double ElementRelPosition { get; set; }

    // <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with axis
    /// </summary>
    public Vector3D Ecc { get; set; }

    /// <summary>
    /// Element local coordinate system
    /// </summary>
    public ICoordSystemByVector Lcs { get; set; }

    /// <summary>
    /// Tendon point
    /// </summary>
    public ITendonPoint3D TenPoint { get; set; }

    /// <summary>
    /// Relative tendon position
    /// </summary>
    public double TenRelPosition { get; set; }
}

internal class PreTendonPoint
{
    /// <summary>
    /// This is not part of the key comparison, so points from different tendons can produce equal
    /// keys.
    /// </summary>
    public ITendon Tendon { get; set; }
    /// <summary>
    /// Tendon points position relative to analysis model beam position
    /// </summary>
    public System.Windows.Point TenPoint { get; set; }

    // <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with axis
    /// </summary>
    public Vector3D LocalEcc { get; set; }

    /// <summary>
    /// Element local coordinate system
    /// </summary>
    public ICoordSystemByVector Lcs { get; set; }

    /// <summary>
    /// Keys differ when their initial strains differ by more than 1e-8.
    /// </summary>
    public double InitialStrain { get; set; }
}

public class SupportPosition
{
    /// <summary>
    /// Support points position
    /// </summary>
    public IPoint3D Position { get; set; }

    /// <summary>
    /// Relative Support position [0-1]
    /// </summary>
    public double RelPosition { get; set; }

    /// <summary>
    /// Element (in axis) which contains axis position (or is starting by position)
    /// </summary>
    public IElement1D Element { get; set; }

    /// <summary>
    /// Relative axis position in Element (in member) which contains axis position (or is starting porition)
    /// </summary>
    public double ElementRelPosition { get; set; }

    // <summary>
    /// Eccentricity [m] in position specified by RelPosition (x is lengthwise direction of the element)
    /// Local coordinates with origin incident with axis
    /// </summary>
    public Vector3D Ecc { get; set; }

    /// <summary>
    /// Element local coordinate system
    /// </summary>
    public ICoordSystemByVector Lcs { get; set; }

    /// <summary>
    /// Rotation angle for support node [-pi,pi] in radians
    /// </summary>
    public double Angle { get; set; }

    /// <summary>
    /// Concatenation of member numbers from 1 to 6 defining the supported components. For example "123456" means all components
    /// </summary>
    public string ComponentNumbers { get; set; } = "123456";
}

/// <summary>
/// The defaults leave collections non-null, and factors of 1 leave forces and displacements
/// unscaled. PrestressingInfo nests another info of the same type for the prestressing changes.
/// </summary>
public class AnalysisModelInfo
{
    /// <summary>
    /// Analysis model with calculation (if already calculated)
    /// </summary>
    public AnalysisModel.IAnalysisModel AnalysisModel { get; set; }
    public CombiDescription CombiDescription { get; set; }
    /// <summary>
    /// Indicates whether the CS contains prestressing subcase
    /// </summary>
    public bool PrestressingSubcase { get; set; } = false;
    /// <summary>
    /// Info about the calculation of prestressing changes, if needed
    /// </summary>
    public AnalysisModelInfo PrestressingInfo { get; set; }
    /// <summary>
    /// Factor to increase internal forces == (1 + amplification factor * buckling mode shape)
    /// </summary>
    public double DynamicFactor { get; set; } = 1;
    /// <summary>
    /// Coefficeient to increase internal forces == (relative displacement * coefficient + absolute initial sway)
    /// </summary>
    public double ImperfectionCoefficient { get; set; } = 1;
    /// <summary>
    /// GUIDs of imperfections which describes initial displacement of CSS (Ccs)
    /// </summary>
    public IList<System.Guid> Nonconformities { get; set; } = new List<System.Guid>();
    /// <summary>
    /// Key: MemberPart.Number, Value.Item1: Deformation, Value.Item2: Rotation 
    /// Deformation (in meters) and rotation (in radians) applied in the member part due to load case specified in member.LoadCases
    /// </summary>
    public IDictionary<int, System.Tuple<Vector3D, double>> InitialDeformation { get; set; } = new Dictionary<int, System.Tuple<Vector3D, double>>();
}

/// <summary>
/// Key for elements that can share one physical type: same Css and phase, with eccentricity and
/// tendon points matching within tolerance.
/// </summary>
internal class LtbPhysicalTypeKey
{
    /// <summary>
    /// reference to CES, PropZnBlockCssCompound, MemberCssZone, etc
    /// </summary>
    public object Css { get; set; }
    /// <summary>
    /// Construction phase id, 0 by default
    /// </summary>
    public int Phase { get; set; }
    /// <summary>
    /// Eccentricity calculated as from axis relative position in local coordinate system z is taken from the closest plane in the sweep circle
    /// </summary>
    public Vector3D Ecc { get; set; }

    /// <summary>
    /// Order is significant, because the comparer matches tendon points by index.
    /// </summary>
    public IList<PreTendonPoint> PreTendonPoints { get; set; } = new List<PreTendonPoint>();

    /// <summary>
    /// Returns true, if difference is less than tolerance
    /// </summary>
    public class Comparer : IEqualityComparer<LtbPhysicalTypeKey>
    {
        private double tolerance = 0.0001; //m

        /// <summary>
        /// This replaces the field initializer; the default of 0.0001 m (0.1 mm) is the same value.
        /// </summary>
        public Comparer(double tolerance = 0.0001)
        {
            this.tolerance = tolerance;
        }

        bool IEqualityComparer<LtbPhysicalTypeKey>.Equals(LtbPhysicalTypeKey x, LtbPhysicalTypeKey y)
        {
            // Css uses Equals, which a type can override, while CssIdentComparer compares the same
            // kind of reference with ==. A null Css on x throws here.
            if (x.Phase != y.Phase ||
                !x.Css.Equals(y.Css) ||
                !GeomOperation.IsEqual(x.Ecc, y.Ecc, tolerance) ||
                x.PreTendonPoints.Count != y.PreTendonPoints.Count)
            {
                return false;
            }

            // Tendon points are matched by index, so the same points in another order make two
            // keys unequal. The counts are already known to be equal, so indexing both lists
            // cannot overrun.
            for (int i = 0; i < x.PreTendonPoints.Count; i++)
            {
                var pX = x.PreTendonPoints[i];
                var pY = y.PreTendonPoints[i];

                // These tolerances are fixed and ignore the constructor tolerance, which applies
                // to Ecc only. Tendon, LocalEcc and Lcs are not compared.
                if (!pX.TenPoint.IsEqualWithTolerance(pY.TenPoint, 0.0001) || !pX.InitialStrain.IsEqual(pY.InitialStrain, 0.00000001))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every key hashes to 0, so hashed collections put all keys in one bucket and Equals alone
        /// decides grouping. Tolerance-based equality is not transitive: a can match b and b can
        /// match c while a and c differ, so no hash could stay consistent with it.
        /// </summary>
        int IEqualityComparer<LtbPhysicalTypeKey>.GetHashCode(LtbPhysicalTypeKey obj)
        {
            return 0;
        }
    }
}

internal class CssIdent
{
    /// <summary>
    /// reference to the CSS object, MathConnectionRotLtb, PropZnBlockCssCompound, MemberCssZone, etc
    /// </summary>
    public object Css { get; set; }

    /// <summary>
    /// Axis eccentricity in css section
    /// </summary>
    public Vector3D Ecc { get; set; }
}


internal class CssIdentComparer : IEqualityComparer<CssIdent>
{
    public bool Equals(CssIdent x, CssIdent y)
    {
        // == on object is reference equality, so two distinct but equal section objects form
        // different identities. The Ecc tolerance is fixed at 0.00001 m.
        return x.Css == y.Css && GeomOperation.IsEqual(x.Ecc, y.Ecc, 0.00001);
    }

    public int GetHashCode(CssIdent obj)
    {
        // A constant hash for the same reason as in LtbPhysicalTypeKey.Comparer: tolerance-based
        // equality cannot be hashed, so Equals decides every match.
        return 1;
    }
}


/// <summary>
/// Helper class for calculation of shrinkage in the given shrinkage zone.
/// </summary>
internal class ShrinkageCalculationData
{
    /// <summary>
    /// time calculation
    /// </summary>
    public double t { get; set; }
    /// <summary>
    /// start time
    /// </summary>
    public double ts { get; set; }
    /// <summary>
    /// relative humidity
    /// </summary>
    public double rh { get; set; }
    /// <summary>
    /// epsilon
    /// </summary>
    public double Value { get; set; }
}


/// <summary>
/// Helper class to support building rigid link elements
/// </summary>
internal class RbeKey
{
    /// <summary>
    /// Node id to whom to anchor to
    /// </summary>
    public int NodeId { get; set; }
    /// <summary>
    /// Extension vector from the node
    /// </summary>
    public Vector3D Ecc { get; set; }
    /// <summary>
    /// Comparer
    /// </summary>
    internal class Comparer : IEqualityComparer<RbeKey>
    {
        private double tolerance = 0.00001;

        /// <summary>
        /// The tolerance argument is required, so the field initializer is always overwritten.
        /// </summary>
        public Comparer(double tolerance)
        {
            this.tolerance = tolerance;
        }

        public bool Equals(RbeKey x, RbeKey y)
        {
            // Node ids must match exactly; only the extension vector is compared within the
            // tolerance.
            return x.NodeId == y.NodeId && GeomOperation.IsEqual(x.Ecc, y.Ecc, tolerance);
        }

        public int GetHashCode(RbeKey obj)
        {
            // A constant hash, so Equals alone groups keys, as in LtbPhysicalTypeKey.Comparer.
            return 1;
        }
    }
}
