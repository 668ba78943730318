using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// Splits a joint by how its members are attached to the bearing member: the members attached
/// together form one connection with the bearing member, and the components that attach them go
/// with it. The subclasses decide which members are attached together.
/// </summary>
/// <remarks>
/// A joint without a bearing member, or with fewer than two other members, is never split. Each
/// piece is named after its joint ("J1.1", "J1.2") and placed at the centroid of its own components,
/// so the pieces of one node keep apart when they are projected onto the bearing axis.
/// </remarks>
public abstract class AttachmentConnectionDetection : ConnectionDetectionBase
{
    /// <param name="epsilonLoad">Tolerance within which member ends cluster into one joint.</param>
    /// <param name="epsilonGeom">Search radius about a joint within which components belong to it.</param>
    /// <param name="angleTolerance">Angle [rad] within which two members leave a joint in one direction.</param>
    protected AttachmentConnectionDetection(double epsilonLoad, double epsilonGeom, double angleTolerance, IConnectionDetectionLogger logger)
        : base(epsilonLoad, epsilonGeom, logger: logger)
    {
        AngleTolerance = angleTolerance;
    }

    protected double AngleTolerance { get; }

    /// <summary>
    /// The group of each of <paramref name="others"/>, by index: members with equal values are
    /// attached together. <paramref name="rootOf"/> gives, for a member or component id, the
    /// attachment it belongs to; members reached by no component have a root of their own.
    /// </summary>
    protected abstract int[] Group(DetectedConnection connection, IReadOnlyList<DetectedMember> others, Func<Guid, Guid> rootOf, IReadOnlySet<Guid> attached);

    protected sealed override IReadOnlyList<DetectedConnection> SplitJoint(DetectedConnection conn)
    {
        DetectedMember? bearing = conn.ConnectedMembers.FirstOrDefault(m => m.IsBearing);
        List<DetectedMember> others = conn.ConnectedMembers.Where(m => !m.IsBearing).ToList();
        if (bearing is null || others.Count < 2)
        {
            return [conn];
        }

        // Members and components join when a component references the other, so plates chain
        // welds and fasteners to the members they hold. The bearing member joins nothing, or it
        // would tie every attachment together.
        UnionFindG attachments = new UnionFindG();
        HashSet<Guid> otherIds = others.Select(m => m.Member.Id).ToHashSet();
        HashSet<Guid> componentIds = conn.ManufacturingComponents.Select(c => c.Id).ToHashSet();
        foreach (Entity component in conn.ManufacturingComponents)
        {
            attachments.Add(component.Id);
            foreach (Guid id in GetReferencedIds(component))
            {
                if (otherIds.Contains(id) || componentIds.Contains(id))
                {
                    attachments.Union(id, component.Id);
                }
            }
        }

        HashSet<Guid> attached = others.Select(m => m.Member.Id).Where(attachments.Contains).ToHashSet();
        int[] group = Group(conn, others, attachments.Find, attached);
        List<int> groups = group.Distinct().ToList();
        if (groups.Count < 2)
        {
            return [conn];
        }

        // A component goes with the first group one of its attachment's members belongs to, and
        // to the first group when it reaches none of them.
        Dictionary<Guid, int> groupOfRoot = new Dictionary<Guid, int>();
        for (int i = 0; i < others.Count; i++)
        {
            if (attached.Contains(others[i].Member.Id))
            {
                groupOfRoot.TryAdd(attachments.Find(others[i].Member.Id), group[i]);
            }
        }

        List<DetectedConnection> pieces = new List<DetectedConnection>(groups.Count);
        for (int k = 0; k < groups.Count; k++)
        {
            int g = groups[k];
            List<DetectedMember> members = conn.ConnectedMembers
                .Where(m => m.IsBearing || group[others.IndexOf(m)] == g)
                .ToList();
            List<Entity> components = conn.ManufacturingComponents
                .Where(c => (groupOfRoot.TryGetValue(attachments.Find(c.Id), out int owner) ? owner : groups[0]) == g)
                .ToList();
            pieces.Add(conn with
            {
                Id = Guid.NewGuid(),
                Name = DetectedConnectionNames.Piece(conn.Name, k + 1),
                ConnectedMembers = members,
                ManufacturingComponents = components,
                ConnectionPoint = ComponentsCentroid(components, conn.ConnectionPoint, conn.NodeComponentHalfSize),
            });
        }

        return pieces;
    }

    /// <summary>
    /// Unit direction in which the member leaves the joint, or null when it does not leave it.
    /// </summary>
    protected Vector3D? LeavingDirection(Member member, Point3D joint) => AwayDirection(member, joint, EndPositions);

    /// <summary>Whether two directions lie within <see cref="AngleTolerance"/> of each other.</summary>
    protected bool SameDirection(Vector3D a, Vector3D b) =>
        Math.Acos(Math.Clamp(Geometry3DMath.Dot(a, b), -1.0, 1.0)) <= AngleTolerance;
}

/// <summary>
/// <see cref="ConnectionDetectionAlgorithm.AttachmentGraph"/>: members that share an attachment
/// (a weld, fastener grid or cut reaching both, directly or through the plates it joins) form one
/// connection. Members attached by nothing form one connection per direction they leave the joint in.
/// </summary>
public sealed class AttachmentGraphConnectionDetection : AttachmentConnectionDetection
{
    public AttachmentGraphConnectionDetection(double epsilonLoad, double epsilonGeom, double angleTolerance, IConnectionDetectionLogger logger = null)
        : base(epsilonLoad, epsilonGeom, angleTolerance, logger)
    {
    }

    protected override int[] Group(DetectedConnection connection, IReadOnlyList<DetectedMember> others, Func<Guid, Guid> rootOf, IReadOnlySet<Guid> attached)
    {
        int[] group = new int[others.Count];
        Dictionary<Guid, int> byRoot = new Dictionary<Guid, int>();
        List<(Vector3D? Direction, int Group)> loose = new List<(Vector3D?, int)>();
        int next = 0;
        for (int i = 0; i < others.Count; i++)
        {
            Member member = others[i].Member;
            if (attached.Contains(member.Id))
            {
                Guid root = rootOf(member.Id);
                if (!byRoot.TryGetValue(root, out group[i]))
                {
                    byRoot[root] = group[i] = next++;
                }

                continue;
            }

            Vector3D? direction = LeavingDirection(member, connection.ConnectionPoint);
            int found = loose.FindIndex(l => direction is { } d && l.Direction is { } e && SameDirection(d, e));
            if (found < 0)
            {
                loose.Add((direction, next));
                group[i] = next++;
            }
            else
            {
                group[i] = loose[found].Group;
            }
        }

        return group;
    }
}

/// <summary>
/// <see cref="ConnectionDetectionAlgorithm.AttachmentCluster"/>: members whose attachment points lie
/// within the component search radius of each other, chained, form one connection. A member's
/// attachment point is the centroid of the components reaching it, or its end nearest the joint
/// when nothing reaches it.
/// </summary>
public sealed class AttachmentClusterConnectionDetection : AttachmentConnectionDetection
{
    public AttachmentClusterConnectionDetection(double epsilonLoad, double epsilonGeom, double angleTolerance, IConnectionDetectionLogger logger = null)
        : base(epsilonLoad, epsilonGeom, angleTolerance, logger)
    {
    }

    protected override int[] Group(DetectedConnection connection, IReadOnlyList<DetectedMember> others, Func<Guid, Guid> rootOf, IReadOnlySet<Guid> attached)
    {
        Point3D[] points = new Point3D[others.Count];
        for (int i = 0; i < others.Count; i++)
        {
            Member member = others[i].Member;
            Point3D nearestEnd = TryGetEndpoints(member, EndPositions) is { } ends
                && Geometry3DMath.Distance(ends.End, connection.ConnectionPoint) < Geometry3DMath.Distance(ends.Start, connection.ConnectionPoint)
                    ? ends.End
                    : TryGetEndpoints(member, EndPositions)?.Start ?? connection.ConnectionPoint;
            List<Entity> reaching = attached.Contains(member.Id)
                ? connection.ManufacturingComponents.Where(c => rootOf(c.Id) == rootOf(member.Id)).ToList()
                : [];
            points[i] = ComponentsCentroid(reaching, nearestEnd, connection.NodeComponentHalfSize);
        }

        // Single linkage: a member joins every cluster holding a point within the radius.
        int[] group = Enumerable.Range(0, others.Count).ToArray();
        for (int i = 0; i < others.Count; i++)
        {
            for (int j = i + 1; j < others.Count; j++)
            {
                if (Geometry3DMath.Distance(points[i], points[j]) <= _componentSearchRadius && group[j] != group[i])
                {
                    int from = group[j];
                    int to = group[i];
                    for (int k = 0; k < group.Length; k++)
                    {
                        if (group[k] == from)
                        {
                            group[k] = to;
                        }
                    }
                }
            }
        }

        return group;
    }
}

/// <summary>
/// <see cref="ConnectionDetectionAlgorithm.BoundingBox"/>: every joint box is one connection, with
/// all the members and components it caught.
/// </summary>
public sealed class BoundingBoxConnectionDetection : ConnectionDetectionBase
{
    public BoundingBoxConnectionDetection(double epsilonLoad, double epsilonGeom, IConnectionDetectionLogger logger = null)
        : base(epsilonLoad, epsilonGeom, logger: logger)
    {
    }

    protected override IReadOnlyList<DetectedConnection> SplitJoint(DetectedConnection conn) => [conn];
}
