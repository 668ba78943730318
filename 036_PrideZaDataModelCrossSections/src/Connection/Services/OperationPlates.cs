using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Services;

/// <summary>
/// The plates an operation makes.
/// </summary>
public static class OperationPlates
{
    /// <summary>
    /// The plates the operation makes, each with its index among them. Indices count from 1 in the
    /// order the operation holds its plates, as plate targets count them, and a plate the
    /// operation does not have keeps its index free. An operation that makes no plate yields none.
    /// </summary>
    public static IEnumerable<(int Index, Plate Plate)> Plates(this Operation operation)
    {
        ArgumentNullException.ThrowIfNull(operation);

        Plate?[] plates = operation switch
        {
            BasePlateOperation o => [o.PlateData],
            EndPlateOperation o => [o.PlateData],
            ShiftedEndPlateOperation o => [o.PlateData, o.StiffenerPlateData, o.BeamPlateData],
            MemberSpliceOperation o => [o.PlateData],
            SpliceOperation o => [o.PlateData],
            ShearPlateOperation o => [o.PlateData],
            GussetOperation o => [o.PlateData],
            ConnectingPlateOperation o => [o.GussetPlate, o.TonguePlate],
            TimberConnectingPlateOperation o => [o.GussetPlateData, o.TonguePlateData, o.InsertedPlateData, o.CapPlateData],
            TimberGussetOperation o => [o.PlateData],
            OpeningOperation o => [o.Stiffener ? o.StiffenerPlateData : null],
            RibOperation o => [o.PlateData],
            StiffenerOperation o => [o.PlateData],
            StubOperation o => [o.PlateData],
            WidenerOperation o => [o.PlateData],
            StiffeningPlateOperation o => [o.PlateData],
            NegativeVolumePlateOperation o => [o.PlateData],
            _ => [],
        };

        for (int i = 0; i < plates.Length; i++)
        {
            if (plates[i] is { } plate)
            {
                yield return (i + 1, plate);
            }
        }
    }
}
