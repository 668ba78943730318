/*
 * Writes each connection of a geometric model into the OpenModel output as a ConnectionPoint with
 * its own Point3D node and its connected 1D members. It looks up the OpenModel members for those
 * geometric members through the context, so those members must already be mapped there. Each
 * ConnectionPoint it creates is recorded in the same context against its source connection.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Analytical;

namespace PrideZa.DataModel.Converters.OpenModel.GeometricToIom
{
    /// <summary>
    /// Maps geometric connections to SyneLin OpenModel <see cref="SyneLin.OpenModel.Connection.ConnectionPoint"/>
    /// </summary>
    internal static class ConnectionMapper
    {
        /// <summary>
        /// Maps all connections in the geometric model.
        /// </summary>
        /// <param name="model">Geometric model</param>
        /// <param name="ctx">Context (provides access to already-created 1D IomMembers and the output model)</param>
        public static void MapAll(GeometricModel model, GeometricToIomContext ctx)
        {
            foreach (DataModel.Geometric.Entities.Connection connection in model.Connections)
            {
                MapOne(connection, ctx);
            }
        }

        private static void MapOne(DataModel.Geometric.Entities.Connection connection, GeometricToIomContext ctx)
        {
            // Create a Point3D for the reference point
            Point3D refPoint = new()
            {
                X = connection.ReferencePoint.X,
                Y = connection.ReferencePoint.Y,
                Z = connection.ReferencePoint.Z
            };
            // Each connection gets its own new Point3D, even when two connections share the same
            // coordinates.
            ctx.Output.AddObject(refPoint);

            SyneLin.OpenModel.Connection.ConnectionPoint iomCp = new()
            {
                Name = connection.Name,
                Node = new ReferenceElement(refPoint)
            };

            foreach (DataModel.Geometric.Entities.ConnectedMember cm in connection.Members)
            {
                // Members with no segments are left out of ConnectedMembers, so the
                // ConnectionPoint can list fewer members than the connection.
                if (cm.Member.Segments.Count > 0)
                {
                    iomCp.ConnectedMembers.Add(new SyneLin.OpenModel.Connection.ConnectedMember()
                    {
                        MemberId = new ReferenceElement(ctx.GetMember1D(cm.Member)),
                        IsContinuous = cm.IsContinuous
                    });
                }
            }

            ctx.Output.AddObject(iomCp);
            // This records in the shared context which ConnectionPoint was created for this
            // connection.
            ctx.RegisterConnectionPoint(connection, iomCp);
        }
    }
}
