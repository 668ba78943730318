/*
 * Converts a member's library data into its loading-position setting. TryRead maps the stored
 * ForcesIn enum to a MemberForcesIn value, plus the one extra value that case needs: a position
 * along the member or a face member id. TryReadPositionPerSide reads a begin position, but only
 * when a stored flag says per-side data exists. Both zero their outputs first and return false on
 * null data or a missing entry, so callers can keep their own defaults.
 */
#nullable disable
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Reads member loading-position data (<see cref="MemberForcesIn"/>).
/// </summary>
public static class MemberForcesInReader
{
    public static bool TryRead(LibItemData beamLibData, out MemberForcesIn forcesIn, out double forcesPosition, out int faceBeamId)
    {
        forcesIn = default;
        forcesPosition = 0;
        faceBeamId = 0;
        ForcesIn forcesInEnum = default;

        // Null data or an unreadable enum under key 19 ends the read with false, leaving every
        // output at its zero or default value.
        if (beamLibData == null || !beamLibData.TryReadEnum<ForcesIn>(19, out forcesInEnum))
        {
            return false;
        }

        switch (forcesInEnum)
        {
            case ForcesIn.BeamStart:
                // do not override defaults (Analysis) by intentional undefined value - it is odd, use analysis then
                return true;

            case ForcesIn.Beam3rd:
                forcesIn = MemberForcesIn.Beam3rdFace;
                return true;

            // The position under key 20 falls back to 0 when absent, so a BeamCU entry without a
            // stored position still succeeds at position 0.
            case ForcesIn.BeamCU:
                forcesIn = MemberForcesIn.PositionAlongMember;
                forcesPosition = beamLibData.ReadDoubleOrDefault(20, 0);
                return true;

            case ForcesIn.FaceBeam:
                forcesIn = MemberForcesIn.FaceMember;
                // The face member id becomes 0 both when the selection object under key 34 cannot
                // be read and when it or its ActualId is null.
                faceBeamId = beamLibData.TryReadObject<SelectOpCmdProp>(34, out var faceBeamCmd) ?
                    faceBeamCmd?.ActualId ?? 0 :
                    0;
                return true;

            // Any other enum value reports false, even though the enum itself was read
            // successfully.
            default:
                return false;
        }
    }

    public static bool TryReadPositionPerSide(LibItemData beamLibData, out double forcesPositionBegin)
    {
        forcesPositionBegin = 0;
        var hasPositionPerSideData = false;

        // The flag under key 37 must both be readable and true; otherwise the position under key
        // 36 is never read and the begin position stays 0.
        if (beamLibData == null ||
            !beamLibData.TryReadBool(37, ref hasPositionPerSideData) ||
            !hasPositionPerSideData)
        {
            return false;
        }

        forcesPositionBegin = beamLibData.ReadDoubleOrDefault(36, 0);
        return true;
    }
}
