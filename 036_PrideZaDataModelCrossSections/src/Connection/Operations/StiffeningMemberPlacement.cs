namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a member added by an operation is placed.
/// </summary>
public enum StiffeningMemberPlacement
{
    Axis,
    BeginAtPoint_InsertPoint,
    ByAngles,
    ByAnglesAndLocalAxis,
    JointPosition,
    PlaneXZ,
    UserDefinedPosition,
}
