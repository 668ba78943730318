/*
 * Holds one mesh result: error and warning codes fixed at construction, plus vertex and cell lists
 * that start empty. Callers fill those lists through the getters, which return the lists
 * themselves.
 */
using System.Collections.Generic;

namespace WelmeVan
{
    public class QuadMeshData
    {
        private IList<MeshPoint2D> vertices;
        private IList<Cell> cells;
        private int errorCode;
        private int warningCode;

        public QuadMeshData(int errorCode, int warningCode)
        {
            this.errorCode = 0;
            this.warningCode = 0;
            this.errorCode = errorCode;
            this.warningCode = warningCode;
            this.vertices = new List<MeshPoint2D>();
            this.cells = new List<Cell>();

        }

        public IList<MeshPoint2D> Vertices
        {
            get { return this.vertices; }
        }

        public IList<Cell> Cells
        {
            get { return this.cells; }
        }

        public int ErrorCode
        {
            get { return errorCode; }
        }

        public int WarningCode
        {
            get { return warningCode; }
        }
    }
}
