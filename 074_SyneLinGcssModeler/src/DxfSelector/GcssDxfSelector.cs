namespace SyneLin.GcssModeler.DxfSelector
{
    /// <summary>
    /// The selector of cross-section outlines from a DXF drawing that <see cref="GcssServiceModule"/>
    /// registers. No caller calls a member of it yet.
    /// </summary>
    public interface IGcssDxfSelector
    {
    }

    /// <summary>The selector of cross-section outlines from a DXF drawing.</summary>
    public class GcssDxfSelector : IGcssDxfSelector
    {
    }
}
