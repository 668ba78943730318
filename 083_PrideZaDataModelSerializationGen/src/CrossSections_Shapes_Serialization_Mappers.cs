#nullable enable
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Composed shape whose record holds nothing but its own Id and the identifier of a
/// SteelRolledChannel component, so every dimension of this shape lives in the referenced channel
/// rather than in this record.
/// </summary>
internal sealed class SteelComposedBox2UMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1>
{
    /// <summary>
    /// TypeId and Version together label the records this mapper writes and reads; the _v1 suffix
    /// on the DTO type matches Version 1, and each mapper in this file uses a distinct TypeId
    /// string.
    /// </summary>
    public string TypeId => "steel-composed-box-2u";
    public int Version => 1;
    /// <summary>
    /// DomainType and DtoType repeat the two generic arguments as runtime Type values, so they have
    /// to change together with the class declaration or the mapper reports types it does not
    /// actually convert.
    /// </summary>
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1);

    /// <summary>
    /// Only the Subshape's Id is written; a null Subshape yields a null identifier through the ?.
    /// operator, and the component shape object itself is not captured by this method.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1
    {
        Id = source.Id,
        Subshape = source.Subshape?.Id,
    };

    /// <summary>
    /// The component cannot be resolved during this pass, so Subshape is set to default! (null,
    /// with the nullable warning silenced); the returned object stays incomplete until
    /// WireReferences runs for it with the same record.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U
    {
        Id = source.Id,
        Subshape = default!,
    };
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox2U entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1 source)
    {
        if (source.Subshape is { } subshape)
        EntityRestore.SetReferenceById(entity, "Subshape", subshape, typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel));
    }
}

/// <summary>
/// Same shape of mapper as the 2U box: the record carries the Id and one component identifier, but
/// the component type passed during wiring is SteelRolledAngle instead of a channel.
/// </summary>
internal sealed class SteelComposedBox4LMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1>
{
    public string TypeId => "steel-composed-box-4l";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1);

    /// <summary>
    /// As with every composed mapper, only the identifier of the component is stored, and a missing
    /// Subshape becomes a null identifier.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1
    {
        Id = source.Id,
        Subshape = source.Subshape?.Id,
    };

    /// <summary>
    /// Subshape is deliberately left null here; it is filled only when WireReferences runs
    /// afterwards for this entity.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L
    {
        Id = source.Id,
        Subshape = default!,
    };
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelComposedBox4L entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1 source)
    {
        // The type argument given here is SteelRolledAngle; this literal is the only place in this
        // mapper that states which component kind the reference resolves to.
        if (source.Subshape is { } subshape)
        EntityRestore.SetReferenceById(entity, "Subshape", subshape, typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle));
    }
}

internal sealed class SteelRolledAngleMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1>
{
    public string TypeId => "steel-rolled-angle";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
        Thickness = source.Thickness,
        EdgeRadius = source.EdgeRadius,
        WebFlangeRadius = source.WebFlangeRadius,
        CentroidPosition = source.CentroidPosition,
        MirrorY = source.MirrorY,
        MirrorZ = source.MirrorZ,
    };

    /// <summary>
    /// Builds a complete angle in a single pass, which is why composed shapes that reference an
    /// angle can be wired to it once this pass has finished.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
        Thickness = source.Thickness,
        EdgeRadius = source.EdgeRadius,
        WebFlangeRadius = source.WebFlangeRadius,
        CentroidPosition = source.CentroidPosition,
        MirrorY = source.MirrorY,
        MirrorZ = source.MirrorZ,
    };
    /// <summary>
    /// Angles hold no references, so the second pass has nothing to do; the empty body only
    /// satisfies the interface.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1 source)
    {
    }
}

/// <summary>
/// Leaf channel, and the component type that the 2U box and the double-U mappers resolve to. It
/// keeps web and flange thicknesses separate, carries a FlangeTaper, and has MirrorZ but no
/// MirrorY.
/// </summary>
internal sealed class SteelRolledChannelMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1>
{
    public string TypeId => "steel-rolled-channel";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
        WebThickness = source.WebThickness,
        FlangeThickness = source.FlangeThickness,
        WebFlangeRadius = source.WebFlangeRadius,
        FlangeEdgeRadius = source.FlangeEdgeRadius,
        FlangeTaper = source.FlangeTaper,
        MirrorZ = source.MirrorZ,
    };

    /// <summary>
    /// Copies exactly the members ToDto wrote, in the same order, so the record and the domain
    /// object carry the same eight values besides Id.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
        WebThickness = source.WebThickness,
        FlangeThickness = source.FlangeThickness,
        WebFlangeRadius = source.WebFlangeRadius,
        FlangeEdgeRadius = source.FlangeEdgeRadius,
        FlangeTaper = source.FlangeTaper,
        MirrorZ = source.MirrorZ,
    };
    /// <summary>
    /// No references to restore for a channel; the body is intentionally empty.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1 source)
    {
    }
}

/// <summary>
/// Leaf hollow circular shape described only by Radius and Thickness; both values pass through
/// unchanged in each direction.
/// </summary>
internal sealed class SteelRolledCircularHollowSectionMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1>
{
    public string TypeId => "steel-rolled-circular-hollow-section";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1
    {
        Id = source.Id,
        Radius = source.Radius,
        Thickness = source.Thickness,
    };

    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection
    {
        Id = source.Id,
        Radius = source.Radius,
        Thickness = source.Thickness,
    };
    /// <summary>
    /// Nothing to wire: the hollow circle owns no other shape.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1 source)
    {
    }
}

/// <summary>
/// Leaf solid circular shape described by a single Diameter, stored and restored as is.
/// </summary>
internal sealed class SteelRolledCircularSectionMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1>
{
    public string TypeId => "steel-rolled-circular-section";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1
    {
        Id = source.Id,
        Diameter = source.Diameter,
    };

    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection
    {
        Id = source.Id,
        Diameter = source.Diameter,
    };
    /// <summary>
    /// Nothing to wire: the solid circle owns no other shape.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1 source)
    {
    }
}

/// <summary>
/// Composed shape with its own Distance value plus a reference to a SteelRolledI; Distance is
/// copied directly while the component goes through the two-pass identifier route.
/// </summary>
internal sealed class SteelRolledDoubleIMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1>
{
    public string TypeId => "steel-rolled-double-i";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1);

    /// <summary>
    /// Distance is stored by value alongside the component identifier; a null Subshape again yields
    /// a null identifier.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1
    {
        Id = source.Id,
        Distance = source.Distance,
        Subshape = source.Subshape?.Id,
    };

    /// <summary>
    /// Distance is restored immediately, but Subshape remains null until WireReferences runs.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI
    {
        Id = source.Id,
        Distance = source.Distance,
        Subshape = default!,
    };
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleI entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1 source)
    {
        // Resolves the stored identifier against the SteelRolledI type; a null identifier leaves
        // Subshape null.
        if (source.Subshape is { } subshape)
        EntityRestore.SetReferenceById(entity, "Subshape", subshape, typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI));
    }
}

/// <summary>
/// Composed shape that keeps three orientation flags, OpenSideInward, ShortLegUp and MirrorY, and a
/// Distance by value, and references a SteelRolledAngle component by identifier.
/// </summary>
internal sealed class SteelRolledDoubleLMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1>
{
    public string TypeId => "steel-rolled-double-l";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1);

    /// <summary>
    /// The four value members are copied as they are; only Subshape is reduced to an identifier.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1
    {
        Id = source.Id,
        Distance = source.Distance,
        OpenSideInward = source.OpenSideInward,
        ShortLegUp = source.ShortLegUp,
        MirrorY = source.MirrorY,
        Subshape = source.Subshape?.Id,
    };

    /// <summary>
    /// All four value members come back in this pass; Subshape stays null until the second pass.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL
    {
        Id = source.Id,
        Distance = source.Distance,
        OpenSideInward = source.OpenSideInward,
        ShortLegUp = source.ShortLegUp,
        MirrorY = source.MirrorY,
        Subshape = default!,
    };
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleL entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1 source)
    {
        // Same angle component type as the 4L box, so one SteelRolledAngle can be the target of
        // both kinds of composed shape.
        if (source.Subshape is { } subshape)
        EntityRestore.SetReferenceById(entity, "Subshape", subshape, typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle));
    }
}

/// <summary>
/// Composed shape with Distance and OpenSideInward by value and a SteelRolledChannel component by
/// identifier, like the double-L mapper but without the ShortLegUp and MirrorY flags.
/// </summary>
internal sealed class SteelRolledDoubleUMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1>
{
    public string TypeId => "steel-rolled-double-u";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1
    {
        Id = source.Id,
        Distance = source.Distance,
        OpenSideInward = source.OpenSideInward,
        Subshape = source.Subshape?.Id,
    };

    /// <summary>
    /// Subshape is left null here and only set later in WireReferences.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU
    {
        Id = source.Id,
        Distance = source.Distance,
        OpenSideInward = source.OpenSideInward,
        Subshape = default!,
    };
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolledDoubleU entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1 source)
    {
        // Resolves against SteelRolledChannel, the same component type the 2U box uses.
        if (source.Subshape is { } subshape)
        EntityRestore.SetReferenceById(entity, "Subshape", subshape, typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel));
    }
}

/// <summary>
/// Leaf I-shape and the component type the double-I mapper resolves to. Its seven dimensions,
/// including FlangeTaper and two radii, are copied member by member with no conversion.
/// </summary>
internal sealed class SteelRolledIMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1>
{
    public string TypeId => "steel-rolled-i";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1
    {
        Id = source.Id,
        Width = source.Width,
        Height = source.Height,
        FlangeThickness = source.FlangeThickness,
        WebThickness = source.WebThickness,
        FlangeTaper = source.FlangeTaper,
        WebFlangeRadius = source.WebFlangeRadius,
        EdgeRadius = source.EdgeRadius,
    };

    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI
    {
        Id = source.Id,
        Width = source.Width,
        Height = source.Height,
        FlangeThickness = source.FlangeThickness,
        WebThickness = source.WebThickness,
        FlangeTaper = source.FlangeTaper,
        WebFlangeRadius = source.WebFlangeRadius,
        EdgeRadius = source.EdgeRadius,
    };
    /// <summary>
    /// No references to restore for an I-shape.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1 source)
    {
    }
}

/// <summary>
/// Simplest leaf shape: Height and Width only, copied unchanged each way.
/// </summary>
internal sealed class SteelRolledRectangleMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1>
{
    public string TypeId => "steel-rolled-rectangle";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle source, IDtoCaptureContext context) => new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
    };

    public PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1 source, IDtoRestoreContext context) => new PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle
    {
        Id = source.Id,
        Height = source.Height,
        Width = source.Width,
    };
    /// <summary>
    /// Nothing to wire: the rectangle owns no other shape.
    /// </summary>
    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1 source)
    {
    }
}
