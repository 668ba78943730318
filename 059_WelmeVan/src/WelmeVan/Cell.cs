namespace WelmeVan
{
    /// <summary>
    /// Represents a cell in a mesh.
    /// It contains references to vertices of the mesh.
    /// </summary>
    public class Cell
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class
        /// with three points.
        /// </summary>
        /// <param name="v1">Index of the first point.</param>
        /// <param name="v2">Index of the second point.</param>
        /// <param name="v3">Index of the third point.</param>
        public Cell(int v1, int v2, int v3)
        {
            // The vertex count fixes the kind: three indices make a triangle, four a quad. Indices
            // are not checked for range or repeats.
            vertices = new int[3] { v1, v2, v3 };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class
        /// with four points.
        /// </summary>
        /// <param name="v1">Index of the first point.</param>
        /// <param name="v2">Index of the second point.</param>
        /// <param name="v3">Index of the third point.</param>
        /// <param name="v4">Index of the fourth point.</param>
        public Cell(int v1, int v2, int v3, int v4)
        {
            vertices = new int[4] { v1, v2, v3, v4 };
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether
        /// this instance has four points and therefore is a quad.
        /// </summary>
        /// <value><c>true</c> if this instance is quad; otherwise, <c>false</c>.</value>
        public bool IsQuad
        {
            get { return vertices.Length == 4; }
        }

        /// <summary>
        /// Gets a clone of the array of indexed of the points.
        /// </summary>
        /// <value>Vertices indeces.</value>
        public int[] Vertices
        {
            // Each call allocates a copy, so callers cannot alter the cell; the indexer avoids
            // that allocation in loops.
            get { return vertices.Clone() as int[]; }
        }

        /// <summary>
        /// Gets the index of the specified vertice. 
        /// </summary>
        /// <param name="index">The index of the vertice.</param>
        /// <returns>Vertice at the specified position.</returns>
        public int this[int index]
        {
            get
            {
                // Out-of-range positions return -1 instead of throwing, e.g. index 3 on a
                // triangle.
                if (index >= 0 && index < vertices.Length)
                {
                    return vertices[index];
                }

                return -1;
            }
        }
        #region Fields

        int[] vertices;

        #endregion
    }
}
