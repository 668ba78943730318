namespace SyneLin.WsLib
{
    /// <summary>
    /// Kind of value an optimized property (<see cref="OptimizedPropDef"/>) takes; the kinds follow
    /// the parameter classes of DataParam.cs.
    /// </summary>
    public enum OptimizedPropertyType
    {
        Double,
        Int,
        Bool,
        String,
        Enum,
    }
}
