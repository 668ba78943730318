namespace GrasshopperRfem6WsComponent
{
    /// <summary>Kind of an RFEM Data package; no caller names a kind, so it holds only the default.</summary>
    public enum GooCacheType
    {
        Undefined,
    }
}
