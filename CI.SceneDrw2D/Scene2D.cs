namespace CI.SceneDrw2D
{
    /// <summary>A 2D scene (its items in <c>Scene2D.Windows.cs</c>, on Windows).</summary>
    public partial class Scene2D
    {
    }
}
