using System;
using System.Collections.Generic;

using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using ConnectedMember = PrideZa.DataModel.Geometric.Entities.ConnectedMember;
using GeometricConnection = PrideZa.DataModel.Geometric.Entities.Connection;
using GeometricMember = PrideZa.DataModel.Geometric.Entities.Member;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using Point3D = PrideZa.DataModel.Common.Geometry3D.Point3D;

namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// Converts a whole <see cref="SourceModelPhysical"/> into a <see cref="GeometricModel"/>.
/// </summary>
public interface ISourceModelPhysicalToGeometricModelExporter
{
    /// <summary>
    /// Converts like <see cref="ConvertWithMaps"/>, returning only the geometric model.
    /// </summary>
    GeometricModel Convert(SourceModelPhysical sourceModel, IRepository repository, PhysicalModelItemsMapping mapping = null, Func<Entity, Entity, Guid?> idOverrideResolver = null, Func<int, bool, MemberEndNormalizationChoice> endNormalizationChoiceOf = null, Func<int, ConnectedElementRole?> decidedRoleOf = null, Func<int, MemberPosition?> positionOf = null);

    /// <summary>
    /// Converts a <see cref="SourceModelPhysical"/> into a <see cref="GeometricModel"/>,
    /// returning the geometric model together with the source-to-converted entity maps.
    /// </summary>
    GeometricConversionResult ConvertWithMaps(SourceModelPhysical sourceModel, IRepository repository, PhysicalModelItemsMapping mapping = null, Func<Entity, Entity, Guid?> idOverrideResolver = null, Func<int, bool, MemberEndNormalizationChoice> endNormalizationChoiceOf = null, Func<int, ConnectedElementRole?> decidedRoleOf = null, Func<int, MemberPosition?> positionOf = null);

    /// <summary>
    /// Converts a single detected connection into a geometric connection and stores it together with the
    /// entities it references through <paramref name="repository"/>.
    /// </summary>
    /// <param name="detectedConnection">The detection result.</param>
    /// <param name="repository">Repository the converted entities are stored into.</param>
    /// <param name="reuseExisting">Optional substitutions for entities that already exist in <paramref name="repository"/>.</param>
    /// <param name="mapping">Optional mapping of the physical model items.</param>
    /// <param name="idOverrideResolver">Optional resolver of the ids given to converted entities.</param>
    /// <param name="batch">Optional batch shared by several single-connection conversions.</param>
    /// <param name="positionOf">Optional resolver of a member's position, by source member id.</param>
    /// <param name="untransferred">Optional report collecting the welds that were not transferred.</param>
    GeometricConnection ConvertSingleConnection(
        DetectedConnection detectedConnection,
        IRepository repository,
        IReadOnlyDictionary<Entity, Entity> reuseExisting = null,
        PhysicalModelItemsMapping mapping = null,
        Func<Entity, Entity, Guid?> idOverrideResolver = null,
        SingleConnectionBatch batch = null,
        Func<int, MemberPosition?> positionOf = null,
        UntransferredWeldReport untransferred = null);

    /// <summary>Opens a <see cref="SingleConnectionBatch"/> over <paramref name="reuseExisting"/> and
    /// <paramref name="source"/>, the source model the reuse map's keys came from.</summary>
    SingleConnectionBatch BeginSingleConnectionBatch(
        IRepository repository,
        IReadOnlyDictionary<Entity, Entity> reuseExisting,
        SourceModelPhysical source);

    /// <summary>
    /// Converts a single stiffening <see cref="Member"/> into a <see cref="StiffeningMemberOperation"/> and
    /// stores it with the entities it references through <paramref name="repository"/>.
    /// </summary>
    /// <param name="sourceMember">Physical source member.</param>
    /// <param name="connectionPoint">Physical model coordinates of the connection point.</param>
    /// <param name="repository">Repository the converted entities are stored into.</param>
    /// <param name="reuseExisting">Optional substitutions for source entities that already exist in <paramref name="repository"/>; null disables reuse.</param>
    StiffeningMemberOperation ConvertMemberToStiffeningOperation(
        Member sourceMember,
        Point3D connectionPoint,
        IRepository repository,
        IReadOnlyDictionary<Entity, Entity> reuseExisting = null);

    /// <summary>
    /// Builds the operations restoring a source member's body from the detected body-restore need and the
    /// connected member produced by the end normalization.
    /// </summary>
    /// <param name="sourceMember">Physical source member.</param>
    /// <param name="restore">The detected body-restore need.</param>
    /// <param name="modifiedMember">The connected member produced by the end normalization.</param>
    /// <param name="connectionPoint">Physical model coordinates of the connection point.</param>
    /// <param name="repository">Repository the converted entities are stored into.</param>
    BodyRestoreOperations ConvertBodyRestoreToOperations(
        Member sourceMember,
        MemberEndBodyRestore.Needed restore,
        ConnectedMember modifiedMember,
        Point3D connectionPoint,
        IRepository repository);

    /// <summary>
    /// Converts source members to geometric members and returns the converted members.
    /// </summary>
    /// <param name="sourceMembers">Physical members to convert.</param>
    /// <param name="repository">Repository the converted entities are stored into.</param>
    /// <param name="reuseExisting">Substitutions for source entities already in <paramref name="repository"/>; null disables reuse.</param>
    /// <param name="normalizedEnds">Member end normalization results keyed by source member id.</param>
    /// <param name="positionOf">Optional resolver of a member's position, by source member id.</param>
    IReadOnlyList<GeometricMember> ConvertMembersToGeometricMembers(
        IReadOnlyList<Member> sourceMembers,
        IRepository repository,
        IReadOnlyDictionary<Entity, Entity> reuseExisting,
        IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> normalizedEnds,
        Func<int, MemberPosition?> positionOf = null);
}
