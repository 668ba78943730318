namespace SyneLin.GeometricItems
{
    /// <summary>
    /// The editor of geometric items that a WS service module registers (074's module registers
    /// <see cref="GeomItemsEditor"/> when no earlier module registered one). No caller calls a member
    /// of it yet.
    /// </summary>
    public interface IGeomItemsEditor
    {
    }

    /// <summary>The editor of geometric items.</summary>
    public class GeomItemsEditor : IGeomItemsEditor
    {
    }
}
