namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How shear passes from a base plate into the foundation.
/// </summary>
public enum ShearForceTransferMethod
{
    ApplyOnConcrete,
    ShearLug,
    Anchors,
}
