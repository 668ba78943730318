using System.Collections;

namespace CI.GraphicModel
{
    /// <summary>The entities of a viewport, with the selection commands over them.</summary>
    public interface IEntityList
    {
        void ClearSelection();
        void SelectAll();
        void InvertSelection();
        IEnumerable GetEnumerator();
    }

    /// <summary>The grid of a viewport.</summary>
    public interface IGrid
    {
    }
}
