using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;

namespace TalvoNor.Importers;

/// <summary>
/// Imports a beam or truss element of the Midas model (ELEM) as a member of one element between its
/// two nodes, with its section in its material and its beta angle (degrees) as the rotation. Other
/// elements (plates, solids, ...) give null.
/// </summary>
internal class MemberImporter(IMidasNXClient client) : StringIdentifierImporter<IIdeaMember1D>
{
    public override IIdeaMember1D? Create(string id)
    {
        Element element = client.GetElement(id);
        Member1DType? type = TypeOf(element);
        if (type == null || element.NODE.Count < 2)
        {
            return null;
        }

        IIdeaNode start = Get<IIdeaNode>(element.NODE[0].ToString());
        IIdeaNode end = Get<IIdeaNode>(element.NODE[1].ToString());
        IIdeaCrossSection crossSection = Get<IIdeaCrossSection>(CrossSectionImporter.IdOf(element));
        var member = new IdeaMember1D(id)
        {
            Name = id,
            Type = type.Value,
            CrossSection = crossSection,
        };
        member.Elements.Add(new IdeaElement1D(id)
        {
            Name = id,
            StartCrossSection = crossSection,
            EndCrossSection = crossSection,
            RotationRx = element.ANGLE * Math.PI / 180,
            Segment = new IdeaLineSegment3D(id)
            {
                StartNode = start,
                EndNode = end,
                LocalCoordinateSystem = LocalCoordinateSystem(start.Vector, end.Vector),
            },
        });
        return member;
    }

    /// <summary>The member type of a Midas element type; null for a type the link does not take.</summary>
    internal static Member1DType? TypeOf(Element element) => element.TYPE switch
    {
        "BEAM" => Member1DType.Beam1D,
        "TRUSS" => Member1DType.Truss1D,
        _ => null,
    };

    /// <summary>
    /// The element's axes: x from start to end; z square to x in the plane of x and the global Z axis,
    /// pointing up; for a vertical element y is the global Y axis.
    /// </summary>
    private static CoordSystemByVector LocalCoordinateSystem(IdeaVector3D start, IdeaVector3D end)
    {
        var x = Normalized(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
        (double X, double Y, double Z) y, z;
        if (Math.Abs(x.Z) > 1 - 1e-9)
        {
            y = (0, 1, 0);
            z = Cross(x, y);
        }
        else
        {
            z = Normalized(-x.Z * x.X, -x.Z * x.Y, 1 - x.Z * x.Z);
            y = Cross(z, x);
        }

        return new CoordSystemByVector
        {
            VecX = new Vector3D(x.X, x.Y, x.Z),
            VecY = new Vector3D(y.X, y.Y, y.Z),
            VecZ = new Vector3D(z.X, z.Y, z.Z),
        };
    }

    private static (double X, double Y, double Z) Normalized(double x, double y, double z)
    {
        double length = Math.Sqrt(x * x + y * y + z * z);
        return (x / length, y / length, z / length);
    }

    private static (double X, double Y, double Z) Cross((double X, double Y, double Z) a, (double X, double Y, double Z) b) =>
        (a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
}
