/*
 * Upgrades a "checkbot-project" DTO from version 1 to version 2 by copying each of its 22 members
 * into the new DTO. These include its id, the geometry and check model fields, the descriptive
 * project fields, the decision lists, the custom conversions and the design code settings.
 */
using PrideZa.DataModel.Serialization.Dto.Checkbot;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// Identity migration from ProjectDto_v1 to ProjectDto_v2. Members copy verbatim
/// with no upconverter; the type exists because every pre-current version must be
/// migratable.
/// </summary>
internal sealed class ProjectDtoV1ToV2Migration : IDtoMigration
{
    /// <summary>
    /// Together, TypeId and FromVersion select this migration for the version 1 entry, which the
    /// registration table marks false.
    /// </summary>
    public string TypeId => "checkbot-project";
    public int FromVersion => 1;

    /// <summary>
    /// The set parameter is not used; the result is built from the source alone.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        // The direct cast throws an InvalidCastException if the source is not ProjectDto_v1.
        ProjectDto_v1 s = (ProjectDto_v1)source;

        // Any member that exists only on ProjectDto_v2 keeps its default value, because it is not
        // assigned here.
        return new ProjectDto_v2
        {
            Id = s.Id,
            Geometry = s.Geometry,
            CheckModels = s.CheckModels,
            ProjectName = s.ProjectName,
            IdentificationName = s.IdentificationName,
            IdentificationDate = s.IdentificationDate,
            ProjectNumber = s.ProjectNumber,
            ProjectAuthor = s.ProjectAuthor,
            ProjectDescription = s.ProjectDescription,
            MemberRoleDecisions = s.MemberRoleDecisions,
            ConnectionMemberSetDecisions = s.ConnectionMemberSetDecisions,
            ConnectedMemberModelTypeDecisions = s.ConnectedMemberModelTypeDecisions,
            MemberCrossSectionDecisions = s.MemberCrossSectionDecisions,
            MemberEndNormalizationDecisions = s.MemberEndNormalizationDecisions,
            CustomConversions = s.CustomConversions,
            UserParagraph = s.UserParagraph,
            UserParagraphTitle = s.UserParagraphTitle,
            UserParagraphSubtitle = s.UserParagraphSubtitle,
            ProjectSettingsSerialization = s.ProjectSettingsSerialization,
            DesignCode = s.DesignCode,
            SteelEdition = s.SteelEdition,
            ConcreteEdition = s.ConcreteEdition,
        };
    }
}
