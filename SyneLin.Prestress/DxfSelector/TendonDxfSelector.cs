namespace SyneLin.Prestress.DxfSelector
{
    /// <summary>
    /// The selector of tendons from a DXF drawing that a WS service module registers (074). No caller
    /// calls a member of it yet.
    /// </summary>
    public interface ITendonDxfSelector
    {
    }

    /// <summary>The selector of tendons from a DXF drawing.</summary>
    public class TendonDxfSelector : ITendonDxfSelector
    {
    }
}
