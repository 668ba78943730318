namespace CI.GraphicModel
{
    /// <summary>A triangle given by the indices of its three vertices.</summary>
    public interface IIndexTriangle
    {
        int Vertex1 { get; set; }
        int Vertex2 { get; set; }
        int Vertex3 { get; set; }
    }

    /// <inheritdoc cref="IIndexTriangle"/>
    public class IndexTriangle : IIndexTriangle
    {
        public int Vertex1 { get; set; }
        public int Vertex2 { get; set; }
        public int Vertex3 { get; set; }
    }
}
