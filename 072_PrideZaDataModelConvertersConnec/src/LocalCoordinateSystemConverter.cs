/*
 * The local coordinate system of a fastener grid in the stored command: how it is defined
 * (FastenerGridOperationProp.DefinedBy) and the system itself as twelve numbers, origin then the
 * X, Y and Z axes, each X Y Z, invariant culture (as the general plate keeps its coordinate
 * system). No system is kept as empty text and read back as none.
 */
using System;
using System.Globalization;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using SyneLin.WsLib;

namespace PrideZa.DataModel.Converters.Connection;

internal static class LocalCoordinateSystemConverter
{
    public static void WriteDefinedBy(DefinedBy definedBy, LocalCoordinateSystem coordinateSystem, LibItemData libData)
    {
        libData.WriteEnum((int)FastenerGridOperationProp.DefinedBy, definedBy);
        string text = coordinateSystem == null
            ? string.Empty
            : string.Join(" ", new[]
            {
                coordinateSystem.Origin.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z,
                coordinateSystem.XAxis.X, coordinateSystem.XAxis.Y, coordinateSystem.XAxis.Z,
                coordinateSystem.YAxis.X, coordinateSystem.YAxis.Y, coordinateSystem.YAxis.Z,
                coordinateSystem.ZAxis.X, coordinateSystem.ZAxis.Y, coordinateSystem.ZAxis.Z,
            }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
        libData.WriteString((int)FastenerGridOperationProp.CoordinateSystem, text);
    }

    /// <summary>A command stored without it is defined by coordinates.</summary>
    public static DefinedBy ReadDefinedBy(LibItemData libData) =>
        libData.ReadEnumOrDefault((int)FastenerGridOperationProp.DefinedBy, DefinedBy.Coordinates);

    public static LocalCoordinateSystem ReadCoordinateSystem(LibItemData libData)
    {
        string text = libData.ReadStringOrDefault((int)FastenerGridOperationProp.CoordinateSystem, null);
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        double[] v = text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        if (v.Length != 12)
        {
            throw new FormatException($"A coordinate system takes 12 numbers, not {v.Length}.");
        }

        return new LocalCoordinateSystem
        {
            Origin = new Point3D(v[0], v[1], v[2]),
            XAxis = new Vector3D(v[3], v[4], v[5]),
            YAxis = new Vector3D(v[6], v[7], v[8]),
            ZAxis = new Vector3D(v[9], v[10], v[11]),
        };
    }
}
