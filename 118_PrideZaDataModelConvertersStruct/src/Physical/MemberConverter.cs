/*
 * Turns a design member that groups one or more 1D members into a single physical Member entity.
 * ConvertInternal gathers the 1D elements of every IMember1D child and passes them to the first
 * Convert overload, using the first IMember1D for the name and MirrorY. The second overload
 * converts one IMember1D from its own elements. Both overloads take the rotation from the first
 * element and import each non-null element as a MemberSegment through the context, logging before
 * and after the build.
 */
using CI.Common.CheckMember;
using CI.DataModel;
using CI.StructModel.Structure;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.StructuralModel.Physical
{
  public class MemberConverter : ModelItemConverter<IDesignMember, IModelItem, Member, Entity>
  {
    private readonly ISmMemberConverterLogger _logger;

    public MemberConverter(ISmMemberConverterLogger logger) => this._logger = logger;

    protected override Entity ConvertInternal(
      IConverterContext<IModelItem, Entity> ctx,
      IModelItem obj,
      object additionalData = null)
    {
      // This is a direct cast, so an input that is not an IDesignMember throws
      // InvalidCastException here; the null check below only catches a null obj.
      IDesignMember sourceDesignMember = (IDesignMember) obj;
      if (sourceDesignMember == null)
        throw new ArgumentNullException(nameof (sourceDesignMember));
      List<IElement1D> element1Ds = new List<IElement1D>();
      // Elements are appended member by member in Members order, and children that are not
      // IMember1D add nothing. For two 1D members with 2 and 3 elements, the list holds 5 elements
      // and yields up to 5 segments.
      foreach (IModelItem member in sourceDesignMember.Members)
      {
        if (member is IMember1D member1D)
          element1Ds.AddRange(member1D.Elements1D);
      }
      IMember1D referenceMember = sourceDesignMember.Members.OfType<IMember1D>().FirstOrDefault<IMember1D>();
      if (referenceMember == null)
        throw new InvalidOperationException($"Design member '{sourceDesignMember.Name ?? "Unknown"}' contains no IMember1D elements.");
      return this.Convert(ctx, referenceMember, element1Ds);
    }

    /// <summary>
    /// The role defaults to LeftColumn when the caller does not pass one.
    /// </summary>
    public Member Convert(
      IConverterContext<IModelItem, Entity> ctx,
      IMember1D member,
      IList<IElement1D> element1Ds,
      ConnectedElementRole connectedMemberType = ConnectedElementRole.LeftColumn)
    {
      this._logger.MemberStarted(member.Name);
      double rotation = this.GetRotation(element1Ds);
      IReadOnlyList<MemberSegment> memberSegments = this.GetMemberSegments(ctx, element1Ds);
      Member physicalMember = new Member()
      {
        ConnectedMemberType = connectedMemberType,
        RotationLcs = rotation,
        Name = member.Name,
        MirrorY = member.MirrorY,
        MemberSegments = memberSegments.ToEntityList<MemberSegment>()
      };
      this._logger.MemberSucceeded(physicalMember.Id, member.Name, memberSegments.Count, rotation, connectedMemberType.ToString());
      return physicalMember;
    }

    public Member Convert(
      IConverterContext<IModelItem, Entity> ctx,
      IMember1D member,
      ConnectedElementRole connectedMemberType)
    {
      this._logger.MemberStarted(member.Name);
      double rotation = this.GetRotation(member.Elements1D);
      IReadOnlyList<MemberSegment> memberSegments = this.GetMemberSegments(ctx, member.Elements1D);
      Member physicalMember = new Member()
      {
        ConnectedMemberType = connectedMemberType,
        RotationLcs = rotation,
        Name = member.Name,
        MirrorY = member.MirrorY,
        MemberSegments = memberSegments.ToEntityList<MemberSegment>()
      };
      this._logger.MemberSucceeded(physicalMember.Id, member.Name, memberSegments.Count, rotation, connectedMemberType.ToString());
      return physicalMember;
    }

    private IReadOnlyList<MemberSegment> GetMemberSegments(
      IConverterContext<IModelItem, Entity> ctx,
      IList<IElement1D> elements)
    {
      List<MemberSegment> memberSegments = new List<MemberSegment>();
      foreach (IElement1D element in elements)
      {
        // Null entries are skipped, so the segment count can be lower than the element count.
        if (element != null)
        {
          memberSegments.Add(ctx.Import<MemberSegment>(element, (object) null));
        }
      }
      return memberSegments;
    }

    private double GetRotation(IList<IElement1D> elements1D)
    {
      // First throws InvalidOperationException on an empty list, so a member with no elements
      // fails here before any segment is imported. A null first element ends in the
      // InvalidCastException below even when later elements are present.
      IElement1D element1D = elements1D.First<IElement1D>();
      if (element1D != null)
        return element1D.RotationRx;
      throw new InvalidCastException("ReferenceElement.Element is not a Element1D but " + (elements1D.First<IElement1D>()?.GetType().Name ?? "null") + ".");
    }
  }
}
