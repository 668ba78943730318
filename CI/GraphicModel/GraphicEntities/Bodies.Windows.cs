/*
 * Declares the body entities: meshes, boundary representations, solids and point clouds. Breps and
 * solids share edge selection, a validity flag, a smoothing angle and a way to give a mesh, and a
 * mesh converts to and from a surface mesh.
 */
using CI.Geometry3D;

namespace CI.GraphicModel.GraphicEntities
{
    public interface IMesh : IEntity
    {
        MeshEdgeType EdgeStyle { set; }
        /// <summary>
        /// Takes the transformation as an origin point and three axis vectors, the same form Brep
        /// and Solid use.
        /// </summary>
        void TransformBy(IPoint3D point, Vector3D axisX, Vector3D axisY, Vector3D axisZ);
        ISurfaceMesh CreateSurfaceMesh();
        void LoadSurfaceMesh(ISurfaceMesh surfMesh);
    }

    /// <summary>The surface mesh a mesh is made from or loaded with.</summary>
    public interface ISurfaceMesh
    {
    }

    public interface IBrep : IEntity
    {
        bool EdgeSelectable { get; set; }
        bool IsValid { get; }
        double SmoothingAngle { get; set; }
        IMesh GetMesh();
        void TransformBy(IPoint3D point, Vector3D axisX, Vector3D axisY, Vector3D axisZ);
    }

    public interface ISolid : IEntity
    {
        bool EdgeSelectable { get; set; }
        bool IsValid { get; }
        double SmoothingAngle { get; set; }
        IMesh GetMesh();
        /// <summary>
        /// Returns the volume and hands the centroid back through the out parameter.
        /// </summary>
        double GetVolume(out IPoint3D centroid);
        void TransformBy(IPoint3D point, Vector3D axisX, Vector3D axisY, Vector3D axisZ);
    }

    public interface IPointCloud : IEntity
    {
    }
}
