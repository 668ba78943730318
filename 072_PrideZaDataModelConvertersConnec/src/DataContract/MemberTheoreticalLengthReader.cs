/*
 * Reads the member's theoretical lengths, Y from key 10 and Z from key 11. It returns true only
 * for non-null data where both reads succeed, and the Z read is skipped when Y fails.
 */
using SyneLin.WsLib;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

public static class MemberTheoreticalLengthReader
{
    public static bool TryRead(LibItemData beamLibData, out double lengthY, out double lengthZ)
    {
        lengthY = 0;
        lengthZ = 0;
        return beamLibData != null &&
            beamLibData.TryReadDouble(10, ref lengthY) && beamLibData.TryReadDouble(11, ref lengthZ);
    }
}
