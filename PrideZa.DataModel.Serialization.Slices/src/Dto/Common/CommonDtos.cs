namespace PrideZa.DataModel.Serialization.Dto.Common;

/// <summary>
/// The common DTOs: the value mappers of the shared geometry and library references, and the entity mappers of
/// nodes and weld data. Each type id has one version, registered as the current one.
/// </summary>
internal static class CommonDtos
{
    internal static IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        return Memberwise.MemberwiseRegistrations.Of(EntityMappers(), ValueMappers());
    }

    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        return new IEntityDtoMapper[]
        {
            new NodeMapper(),
            new WeldDataMapper(),
            new IntermittentWeldDataMapper(),
        };
    }

    internal static IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        return new IValueDtoMapper[]
        {
            new Point3DMapper(),
            new Vector3DMapper(),
            new LineSegment3DMapper(),
            new ArcSegment3DMapper(),
            new LocalCoordinateSystemMapper(),
            new PolyLine3DMapper(),
            new Region3DMapper(),
            new Point2DMapper(),
            new LineSegment2DMapper(),
            new ArcSegment2DMapper(),
            new PolyLine2DMapper(),
            new Polygon2DMapper(),
            new Region2DMapper(),
            new NameTableMprlReferenceMapper(),
            new UserCssReferenceMapper(),
        };
    }
}
