using System;
using System.Collections.Generic;
using System.Linq;

using CI.Common.CheckMember;
using CI.DataModel;
using CI.Geometry3D;
using CI.Services.Common;
using CI.StructModel;
using CI.StructModel.Structure;

using Creator = StructuralModelTools.Creator;

namespace SyneLin.StucturalModelFromOpenModel
{
  /// <summary>
  /// The connection points and sub-structures that IDEAOpenFormatModelGenerator builds for the BIM
  /// items a host selects.
  /// </summary>
  public partial class IDEAOpenFormatModelGenerator
  {
    /// <summary>
    /// Rebuilds the members of a connection point: each connected member of the model gets its
    /// current design member, from <paramref name="designMemberIndex"/> when there is one, else from
    /// the model. A member without a design member gets a new one (holding only that member) when
    /// <paramref name="createDesignMembers"/> is set, and none otherwise.
    /// </summary>
    private void ConnectionDataSet(IServiceInputParam serviceInputParam, CheckMemberFactory cmf, IConnectionPoint connectionPoint,
      bool createDesignMembers, Creator.DesignMemberIndex designMemberIndex)
    {
      IContainerStorage storage = serviceInputParam.StructuralModel.ContainerStorage;
      for (int i = 0; i < connectionPoint.ConnectedMembers.Count; i++)
      {
        IConnectedMember connected = connectionPoint.ConnectedMembers[i];
        IMember1D member = connected.Member;
        if (member == null)
          continue;

        IDesignMember dm = designMemberIndex?.Find(member) ?? MemberDesignGroupTools.GetDesignMemberSafe(storage, member);
        if (dm == null && createDesignMembers)
        {
          dm = cmf.CreateDesignMember(member.Id);
          dm.Name = member.Name;
          dm.AddMember(member, storage);
          designMemberIndex?.Add(dm);
        }

        connectionPoint.ConnectedMembers[i] = new ConnectedMember(member, dm, connected.IsContinuous);
      }

      connectionPoint.Modify();
    }

    /// <summary>
    /// Adds a sub-structure of the design members, each with the selected connections along it
    /// (ordered by their distance from the member's start), the connections and the near design
    /// members. The members of a design project get their beam or column data; a stability project
    /// analyses the structure without it.
    /// </summary>
    private ISubStructure AddSubStructure(IContainer<ISubStructure> subStructures, IList<IDesignMember> designMembers,
      IList<IDesignMember> nearDesignMembers, IList<IConnectionPoint> nodes, IStructuralModel structModel, bool isStabilityProject)
    {
      var geometry = new SubStructureGeometry();
      foreach (var node in nodes)
        geometry.ConnectionPoints.Add(node);

      // A near member met at two selected connections is listed once.
      foreach (var near in nearDesignMembers)
        if (!geometry.NearMembers.Contains(near))
          geometry.NearMembers.Add(near);

      foreach (var dm in designMembers)
      {
        var dmInSs = new DesignMemberInSubStructure(dm);
        IPoint3D start = (dm.Members.FirstOrDefault() as IMember1D)?.Geometry.Segments.FirstOrDefault()?.StartPoint;
        foreach (var node in nodes.Where(n => n.ConnectedMembers.Any(c => c.DesignMember == dm)).OrderBy(n => Distance(start, n.Node)))
          dmInSs.SortedConnections.Add(node);

        if (!isStabilityProject)
          CreateMemberData(dmInSs, structModel);

        geometry.RealMembers.Add(dmInSs);
      }

      var subStructure = new SubStructureItem { Geometry = geometry };
      subStructures.Add(subStructure);
      return subStructure;
    }

    /// <summary>The distance of two points; 0 when either is unknown, which keeps the order of the nodes.</summary>
    private static double Distance(IPoint3D a, IPoint3D b)
    {
      if (a == null || b == null)
        return 0;

      return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
    }
  }
}
