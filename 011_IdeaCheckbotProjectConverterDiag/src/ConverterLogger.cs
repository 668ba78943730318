/*
 * Sends diagnostic events from the converter stages to named loggers, one method per event, and
 * each method passes a fixed event name plus its values to a structured message template. The
 * constructor fetches every logger once from IdeaDiagnostics and stores it in a readonly field,
 * and no other state is shared between calls. Several stages have a pair of loggers: a plain
 * category named after the interface for Debug and Trace records, and a separately named
 * cross-platform category that, in this class, receives every Information, Warning and Error
 * record. Trace methods test IsTraceEnabled first and return before building their argument list,
 * while the Debug, Information, Warning and Error methods always evaluate their arguments. All
 * event methods are explicit interface implementations, so the same method name can go to a
 * different logger for each interface.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Hosting;
using System;

namespace IdeaCheckbotProjectConverter.Diagnostics
{
    /// <summary>
    /// Passes a fixed name to the IdeaLoggerBase constructor and implements IConverterLogger. Every
    /// event member below is an explicit implementation, so converters can reach it only through
    /// the interface type. Because of this, identical signatures on different interfaces, such as
    /// MemberFailed(Exception) on both IMemberConverterLogger and ISmMemberConverterLogger, coexist
    /// without clashing and can write to different loggers.
    /// </summary>
    public class ConverterLogger : IdeaLoggerBase, IConverterLogger
    {
        /// <summary>
        /// This is the only logger for exporter events and it is a cross-platform category. Start,
        /// success, failure and skipped-mapping records all land here, and there is no plain
        /// exporter category.
        /// </summary>
        private readonly IIdeaLogger _ideaExporterLoggerCrossPlatform;
        /// <summary>
        /// Plain category for the geometric model run as a whole. It receives only Debug records,
        /// including the failure record, so all of them are filtered like any other Debug output.
        /// </summary>
        private readonly IIdeaLogger _geometricModelConverterLogger;
        /// <summary>
        /// Cross-platform half of the connection converter pair. The thrown-operation and
        /// weld-build errors, the skip and approximation notices and the warnings on throats,
        /// operands and reused entities go here.
        /// </summary>
        private readonly IIdeaLogger _connectionConverterLoggerCrossPlatform;
        /// <summary>
        /// Plain half of the connection converter pair. It takes the per-connection Debug
        /// diagnostics and every Trace progress record, including the connection failure record.
        /// </summary>
        private readonly IIdeaLogger _connectionConverterLogger;
        /// <summary>
        /// Cross-platform half of the detection pair. It receives the start and finish records and
        /// the Information notices about joints fused or assemblies moved across a distance gate.
        /// </summary>
        private readonly IIdeaLogger _connectionDetectionLoggerCrossPlatform;
        /// <summary>
        /// Plain half of the detection pair, used for member capture and rejection, joint splits,
        /// tie-breaking on weld placement and unassigned components.
        /// </summary>
        private readonly IIdeaLogger _connectionDetectionLogger;
        private readonly IIdeaLogger _memberConverterLogger;
        /// <summary>
        /// Serves IMemberSegmentLogger, including its Properties event. The CSS, material and shape
        /// loggers also log an event named Properties, so the logger category is the only thing
        /// that tells those records apart.
        /// </summary>
        private readonly IIdeaLogger _memberSegmentLogger;
        private readonly IIdeaLogger _connectedMemberConverterLogger;
        private readonly IIdeaLogger _cssConverterLogger;
        private readonly IIdeaLogger _materialConverterLogger;
        private readonly IIdeaLogger _cssShapeConverterLogger;
        private readonly IIdeaLogger _plateConverterLogger;
        private readonly IIdeaLogger _workPlaneConverterLogger;
        private readonly IIdeaLogger _cutByWorkPlaneConverterLogger;
        private readonly IIdeaLogger _cutByPlateConverterLogger;
        private readonly IIdeaLogger _cutByMemberConverterLogger;
        /// <summary>
        /// Cross-platform weld logger, used only by WeldIntermittentApproximated. The other weld
        /// converter events go to the plain weld logger on the next field.
        /// </summary>
        private readonly IIdeaLogger _weldConverterLoggerCrossPlatform;
        private readonly IIdeaLogger _weldConverterLogger;
        private readonly IIdeaLogger _anchorGridConverterLogger;
        private readonly IIdeaLogger _boltGridConverterLogger;
        private readonly IIdeaLogger _pinGridConverterLogger;
        private readonly IIdeaLogger _foundationBlockConverterLogger;
        private readonly IIdeaLogger _stiffeningMemberConverterLogger;
        private readonly IIdeaLogger _negativeVolumeMemberConverterLogger;
        /// <summary>
        /// Cross-platform half of the member end normalization pair. Only the run-level start and
        /// finish records use it; per-end outcomes go to the plain logger.
        /// </summary>
        private readonly IIdeaLogger _memberEndNormalizationLoggerCrossPlatform;
        private readonly IIdeaLogger _memberEndNormalizationLogger;
        /// <summary>
        /// Cross-platform half of the validator pair. It carries the model-level start record with
        /// its input counts and the success record with matched and unresolved totals.
        /// </summary>
        private readonly IIdeaLogger _sourceModelConversionValidatorLoggerCrossPlatform;
        /// <summary>
        /// Plain half of the validator pair, used for each per-item resolution record and for name
        /// and custom-conversion updates.
        /// </summary>
        private readonly IIdeaLogger _sourceModelConversionValidatorLogger;
        /// <summary>
        /// Plain logger for the analytical model run and for the results conversion that follows
        /// it. Both phases log to this one category at Debug.
        /// </summary>
        private readonly IIdeaLogger _analyticalModelConverterLogger;
        private readonly IIdeaLogger _member1DConverterLogger;
        private readonly IIdeaLogger _member2DConverterLogger;
        private readonly IIdeaLogger _element1DConverterLogger;
        private readonly IIdeaLogger _element2DConverterLogger;
        private readonly IIdeaLogger _loadCaseConverterLogger;
        private readonly IIdeaLogger _loadCombinationConverterLogger;
        private readonly IIdeaLogger _spanConverterLogger;
        private readonly IIdeaLogger _taperConverterLogger;
        private readonly IIdeaLogger _physicalModelConverterLogger;
        /// <summary>
        /// Logger for ISmMemberConverterLogger. Its event names MemberStarted, MemberSucceeded and
        /// MemberFailed are the same strings that IMemberConverterLogger uses, so records from the
        /// two converters are told apart only by category.
        /// </summary>
        private readonly IIdeaLogger _smMemberConverterLogger;
        private readonly IIdeaLogger _smMemberSegmentConverterLogger;
        /// <summary>
        /// Only logger for the project converter and a cross-platform category, so every
        /// project-level record, including the failure record, goes here and nowhere else.
        /// </summary>
        private readonly IIdeaLogger _ideaProjConverterLoggerCrossPlatform;

        /// <summary>
        /// Fetches each logger once, grouped by converter stage. Every field is readonly and is
        /// assigned only here, so the event methods use their fields without null checks and
        /// nothing can swap a logger after construction.
        /// </summary>
        public ConverterLogger() : base("IdeaCheckbotProjectConverter")
        {
            // Cross-platform loggers are requested by a literal name formed from the interface
            // name plus a CrossPlatform suffix, which keeps them distinct from the nameof-based
            // plain category of the same interface. The two option flags are combined with a
            // bitwise OR, so both apply to the logger.
            _ideaExporterLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IIdeaExporterLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);

            // Geometric model converter
            _geometricModelConverterLogger = IdeaDiagnostics.GetLogger(nameof(IGeometricModelConverterLogger));
            // The two loggers of each pair are fetched side by side. The cross-platform one gets
            // the option flags, and the plain one relies on the default options of GetLogger.
            _connectionConverterLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IConnectionConverterLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
            // nameof ties the category to the interface name at compile time, so renaming the
            // interface also renames the category. The string-literal categories above do not
            // follow such a rename.
            _connectionConverterLogger = IdeaDiagnostics.GetLogger(nameof(IConnectionConverterLogger));
            _connectionDetectionLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IConnectionDetectionLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
            _connectionDetectionLogger = IdeaDiagnostics.GetLogger(nameof(IConnectionDetectionLogger));
            // The member, segment, connected member, CSS, material and shape converters each have
            // a single plain logger. None of their events is logged above Debug.
            _memberConverterLogger = IdeaDiagnostics.GetLogger(nameof(IMemberConverterLogger));
            _memberSegmentLogger = IdeaDiagnostics.GetLogger(nameof(IMemberSegmentLogger));
            _connectedMemberConverterLogger = IdeaDiagnostics.GetLogger(nameof(IConnectedMemberConverterLogger));
            _cssConverterLogger = IdeaDiagnostics.GetLogger(nameof(ICssConverterLogger));
            _materialConverterLogger = IdeaDiagnostics.GetLogger(nameof(IMaterialConverterLogger));
            _cssShapeConverterLogger = IdeaDiagnostics.GetLogger(nameof(ICssShapeConverterLogger));

            // Operation converters
            _plateConverterLogger = IdeaDiagnostics.GetLogger(nameof(IPlateConverterLogger));
            // The operation converters get one plain logger each. The weld converter and the
            // member end normalization, validator, connection and detection stages add a
            // cross-platform partner.
            _workPlaneConverterLogger = IdeaDiagnostics.GetLogger(nameof(IWorkPlaneConverterLogger));
            _cutByWorkPlaneConverterLogger = IdeaDiagnostics.GetLogger(nameof(ICutByWorkPlaneConverterLogger));
            _cutByPlateConverterLogger = IdeaDiagnostics.GetLogger(nameof(ICutByPlateConverterLogger));
            _cutByMemberConverterLogger = IdeaDiagnostics.GetLogger(nameof(ICutByMemberConverterLogger));
            // Weld pair, fetched cross-platform first and plain second, in the same order as the
            // connection and detection pairs.
            _weldConverterLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IWeldConverterLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
            _weldConverterLogger = IdeaDiagnostics.GetLogger(nameof(IWeldConverterLogger));
            _anchorGridConverterLogger = IdeaDiagnostics.GetLogger(nameof(IAnchorGridConverterLogger));
            _boltGridConverterLogger = IdeaDiagnostics.GetLogger(nameof(IBoltGridConverterLogger));
            _pinGridConverterLogger = IdeaDiagnostics.GetLogger(nameof(IPinGridConverterLogger));
            _foundationBlockConverterLogger = IdeaDiagnostics.GetLogger(nameof(IFoundationBlockConverterLogger));
            _stiffeningMemberConverterLogger = IdeaDiagnostics.GetLogger(nameof(IStiffeningMemberConverterLogger));
            _negativeVolumeMemberConverterLogger = IdeaDiagnostics.GetLogger(nameof(INegativeVolumeMemberConverterLogger));
            // Member end normalization and validator pairs follow the same pattern: a literal
            // cross-platform name with the flags, then the nameof plain category.
            _memberEndNormalizationLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IMemberEndNormalizationLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
            _memberEndNormalizationLogger = IdeaDiagnostics.GetLogger(nameof(IMemberEndNormalizationLogger));
            _sourceModelConversionValidatorLoggerCrossPlatform = IdeaDiagnostics.GetLogger("ISourceModelConversionValidatorLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
            _sourceModelConversionValidatorLogger = IdeaDiagnostics.GetLogger(nameof(ISourceModelConversionValidatorLogger));

            // Analytical model converter
            _analyticalModelConverterLogger = IdeaDiagnostics.GetLogger(nameof(IAnalyticalModelConverterLogger));
            // The analytical model stage has no cross-platform logger: the model, member, element,
            // load case, load combination, span and taper converters log only at Debug and Trace.
            _member1DConverterLogger = IdeaDiagnostics.GetLogger(nameof(IMember1DConverterLogger));
            _member2DConverterLogger = IdeaDiagnostics.GetLogger(nameof(IMember2DConverterLogger));
            _element1DConverterLogger = IdeaDiagnostics.GetLogger(nameof(IElement1DConverterLogger));
            _element2DConverterLogger = IdeaDiagnostics.GetLogger(nameof(IElement2DConverterLogger));
            _loadCaseConverterLogger = IdeaDiagnostics.GetLogger(nameof(ILoadCaseConverterLogger));
            _loadCombinationConverterLogger = IdeaDiagnostics.GetLogger(nameof(ILoadCombinationConverterLogger));
            _spanConverterLogger = IdeaDiagnostics.GetLogger(nameof(ISpanConverterLogger));
            _taperConverterLogger = IdeaDiagnostics.GetLogger(nameof(ITaperConverterLogger));

            // Physical model converter
            _physicalModelConverterLogger = IdeaDiagnostics.GetLogger(nameof(IPhysicalModelConverterLogger));
            // The physical model converter and its member and segment converters have plain
            // loggers only.
            _smMemberConverterLogger = IdeaDiagnostics.GetLogger(nameof(ISmMemberConverterLogger));
            _smMemberSegmentConverterLogger = IdeaDiagnostics.GetLogger(nameof(ISmMemberSegmentConverterLogger));

            // Project converter
            _ideaProjConverterLoggerCrossPlatform = IdeaDiagnostics.GetLogger("IIdeaProjConverterLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform | LoggerCreationOptions.PreventWideSinks);
        }

        /// <summary>
        /// Each template starts with {LogEventName}, which takes the first argument after the
        /// template, and the remaining placeholders take the remaining arguments in order. Adding a
        /// value therefore means adding both a placeholder and an argument at the same position.
        /// </summary>
        void IIdeaExporterLogger.ExportStarted(string projectPath) => _ideaExporterLoggerCrossPlatform.LogInformation("{LogEventName} ProjectPath={projectPath}", "ExportStarted", projectPath);
        /// <summary>
        /// With memberCount 40 and connectionCount 6, the template fills to read ExportSucceeded
        /// MemberCount=40 ConnectionCount=6, on the cross-platform exporter logger.
        /// </summary>
        void IIdeaExporterLogger.ExportSucceeded(int memberCount, int connectionCount) => _ideaExporterLoggerCrossPlatform.LogInformation("{LogEventName} MemberCount={memberCount} ConnectionCount={connectionCount}", "ExportSucceeded", memberCount, connectionCount);
        /// <summary>
        /// The exception is passed between the template and the event name, so it travels with the
        /// record as its own argument rather than being formatted into a placeholder. The template
        /// therefore names only the event.
        /// </summary>
        void IIdeaExporterLogger.ExportFailed(Exception ex) => _ideaExporterLoggerCrossPlatform.LogInformation("{LogEventName}", ex, "ExportFailed");
        /// <summary>
        /// Logged as a Warning with both member names and three counts, for example
        /// GeometricSegments=3 PhysicalSegments=2 Elements=2. The decision to skip the mapping is
        /// made by the caller; this method only records it.
        /// </summary>
        void IIdeaExporterLogger.MemberMappingSkipped(string geometricMember, string designMember, int geometricSegments, int physicalSegments, int elements) => _ideaExporterLoggerCrossPlatform.LogWarning("{LogEventName} GeometricMember={geometricMember} DesignMember={designMember} GeometricSegments={geometricSegments} PhysicalSegments={physicalSegments} Elements={elements}", "MemberMappingSkipped", geometricMember, designMember, geometricSegments, physicalSegments, elements);
        #region IGeometricModelConverterLogger
        /// <summary>
        /// Start, success and failure of the geometric model run all go to the same plain logger at
        /// Debug, so one run shows as a Started record followed by either a Succeeded or a Failed
        /// record in that category.
        /// </summary>
        void IGeometricModelConverterLogger.GeometricModelStarted() => _geometricModelConverterLogger.LogDebug("{LogEventName}", "GeometricModelStarted");

        /// <summary>
        /// Fourteen values follow the event name, in exactly the order of the placeholders. Id and
        /// Elapsed come first, then the member, connection and group counts, then material,
        /// assembly, grade and pin counts. The method has no level guard, so every argument is
        /// evaluated on each call even when Debug is disabled.
        /// </summary>
        void IGeometricModelConverterLogger.GeometricModelSucceeded(
            Guid id,
            TimeSpan elapsed,
            int memberCount,
            int connectionCount,
            int connGroupCount,
            int steelMatCount,
            int boltAssemblyCount,
            int anchorAssemblyCount,
            int boltGradeCount,
            int headedStudGradeCount,
            int concreteMatCount,
            int reinfMatCount,
            int weldMatCount,
            int pinCount)
            => _geometricModelConverterLogger.LogDebug("{LogEventName} Id={id} Elapsed={elapsed} MemberCount={memberCount} ConnectionCount={connectionCount} ConnGroupCount={connGroupCount} SteelMatCount={steelMatCount} BoltAssemblyCount={boltAssemblyCount} AnchorAssemblyCount={anchorAssemblyCount} BoltGradeCount={boltGradeCount} HeadedStudGradeCount={headedStudGradeCount} ConcreteMatCount={concreteMatCount} ReinfMatCount={reinfMatCount} WeldMatCount={weldMatCount} PinCount={pinCount}",
                "GeometricModelSucceeded", id, elapsed, memberCount, connectionCount, connGroupCount, steelMatCount, boltAssemblyCount, anchorAssemblyCount, boltGradeCount, headedStudGradeCount, concreteMatCount, reinfMatCount, weldMatCount, pinCount);

        /// <summary>
        /// The failure record carries only the exception and the event name. Counts and elapsed
        /// time are not logged on this path, unlike the success record.
        /// </summary>
        void IGeometricModelConverterLogger.GeometricModelFailed(Exception ex) => _geometricModelConverterLogger.LogDebug("{LogEventName}", ex, "GeometricModelFailed");

        #endregion IGeometricModelConverterLogger
        #region IConnectionConverterLogger
        /// <summary>
        /// The guard returns before the LogTrace argument list is built, so with Trace disabled a
        /// call costs only the IsTraceEnabled check. Every LogTrace call in this class sits behind
        /// the same guard on its own logger.
        /// </summary>
        void IConnectionConverterLogger.ConnectionStarted(Guid sourcePhysConId)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} SourcePhysConId={sourcePhysConId}", "ConnectionStarted", sourcePhysConId);
        }

        /// <summary>
        /// Unguarded Debug record for a member end whose body was restored. Grew and OffJoint are
        /// booleans, and OffBy is the distance as supplied by the caller. All five values are
        /// evaluated on every call.
        /// </summary>
        void IConnectionConverterLogger.MemberEndBodyRestored(string memberName, string end, bool grew, double offBy, bool offJoint) => _connectionConverterLogger.LogDebug("{LogEventName} MemberName={memberName} End={end} Grew={grew} OffBy={offBy} OffJoint={offJoint}", "MemberEndBodyRestored", memberName, end, grew, offBy, offJoint);
        /// <summary>
        /// Carries both the connection name and the detected connection's Guid, so a connection
        /// being converted can be tied to earlier detection records by either key.
        /// </summary>
        void IConnectionConverterLogger.ConnectionConversionStarted(string connectionName, Guid detectedConnectionId)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} DetectedConnectionId={detectedConnectionId}", "ConnectionConversionStarted", connectionName, detectedConnectionId);
        }
        /// <summary>
        /// Logs the resulting geometric connection Guid, its name, its member count and a point as
        /// three doubles. For example, MemberCount=3 X=1.5 Y=0 Z=4.2 would follow the name in the
        /// filled template.
        /// </summary>
        void IConnectionConverterLogger.ConnectionSucceeded(Guid geomConnectionId, string connectionName, int memberCount, double x, double y, double z)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} GeomConnectionId={geomConnectionId} ConnectionName={connectionName} MemberCount={memberCount} X={x} Y={y} Z={z}", "ConnectionSucceeded", geomConnectionId, connectionName, memberCount, x, y, z);
        }
        /// <summary>
        /// The failure record goes to the plain logger at Debug. The thrown-operation and
        /// weld-build records just below go to the cross-platform logger at Error.
        /// </summary>
        void IConnectionConverterLogger.ConnectionFailed(Exception ex) => _connectionConverterLogger.LogDebug("{LogEventName}", ex, "ConnectionFailed");
        /// <summary>
        /// Error record on the cross-platform connection logger. connectionName, operationKind and
        /// detail are free text from the caller, and the exception is passed ahead of the event
        /// name so it stays attached to the record.
        /// </summary>
        void IConnectionConverterLogger.OperationConversionThrew(string connectionName, string operationKind, string detail, Exception ex) => _connectionConverterLoggerCrossPlatform.LogError("{LogEventName} ConnectionName={connectionName} OperationKind={operationKind} Detail={detail}", ex, "OperationConversionThrew", connectionName, operationKind, detail);
        /// <summary>
        /// Same shape as the operation error above, but identified by weld name and a stage string,
        /// so the caller can say which build step threw.
        /// </summary>
        void IConnectionConverterLogger.WeldBuildThrew(string connectionName, string weldName, string stage, Exception ex) => _connectionConverterLoggerCrossPlatform.LogError("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Stage={stage}", ex, "WeldBuildThrew", connectionName, weldName, stage);
        /// <summary>
        /// Debug summary per connection. TotalOperations is logged next to the separate weld,
        /// plate, fastener-grid and member counts, each exactly as the caller passes it, with no
        /// arithmetic here.
        /// </summary>
        void IConnectionConverterLogger.ConnectionConversionSummary(string connectionName, int totalOperations, int welds, int plates, int fastenerGrids, int members) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} TotalOperations={totalOperations} Welds={welds} Plates={plates} FastenerGrids={fastenerGrids} Members={members}", "ConnectionConversionSummary", connectionName, totalOperations, welds, plates, fastenerGrids, members);
        /// <summary>
        /// Warning on the cross-platform logger that names only the entity kind and its Guid. There
        /// is no connection name in this record, so the Guid is the key for finding the entity.
        /// </summary>
        void IConnectionConverterLogger.ReuseEntityNotSeededNotStored(string entityKind, Guid entityId) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} EntityKind={entityKind} EntityId={entityId}", "ReuseEntityNotSeededNotStored", entityKind, entityId);
        /// <summary>
        /// Information record for a bolt grid that was skipped, with the connected-part count the
        /// caller found. The minimum count that triggers the skip is decided by the caller, not
        /// here.
        /// </summary>
        void IConnectionConverterLogger.BoltGridSkippedInsufficientConnectedParts(Guid connectionId, Guid boltGridId, int connectedPartsCount) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionId={connectionId} BoltGridId={boltGridId} ConnectedPartsCount={connectedPartsCount}", "BoltGridSkippedInsufficientConnectedParts", connectionId, boltGridId, connectedPartsCount);
        /// <summary>
        /// Mirrors the bolt grid skip record for welds, with the weld Guid instead of the grid
        /// Guid, on the same cross-platform logger.
        /// </summary>
        void IConnectionConverterLogger.WeldSkippedInsufficientConnectedParts(Guid connectionId, Guid weldId, int connectedPartsCount) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionId={connectionId} WeldId={weldId} ConnectedPartsCount={connectedPartsCount}", "WeldSkippedInsufficientConnectedParts", connectionId, weldId, connectedPartsCount);
        /// <summary>
        /// Names only the connection and the weld that was dropped as a duplicate. The weld that
        /// was kept is not part of this record.
        /// </summary>
        void IConnectionConverterLogger.WeldSkippedDuplicate(string connectionName, string weldName) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionName={connectionName} WeldName={weldName}", "WeldSkippedDuplicate", connectionName, weldName);
        /// <summary>
        /// parts is a single preformatted string from the caller, so the part list appears as one
        /// value rather than separate fields.
        /// </summary>
        void IConnectionConverterLogger.WeldSkippedWithoutSize(string connectionName, string weldName, string parts) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Parts={parts}", "WeldSkippedWithoutSize", connectionName, weldName, parts);
        /// <summary>
        /// Paired with WeldNotCarriedByCut below. One names the cut that carries the weld, and the
        /// other gives a reason string when no cut does.
        /// </summary>
        void IConnectionConverterLogger.WeldCarriedByCut(string connectionName, string weldName, string cutName) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionName={connectionName} WeldName={weldName} CutName={cutName}", "WeldCarriedByCut", connectionName, weldName, cutName);
        void IConnectionConverterLogger.WeldNotCarriedByCut(string connectionName, string weldName, string reason) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Reason={reason}", "WeldNotCarriedByCut", connectionName, weldName, reason);
        /// <summary>
        /// Warning that logs both throat values, for example PreviousThroat=5 AppliedThroat=3,
        /// together with the name of the weld kept and the name of the thinnest weld, as supplied
        /// by the caller.
        /// </summary>
        void IConnectionConverterLogger.WeldDuplicateThroatReduced(string connectionName, string keptWeldName, string thinnestWeldName, double previousThroat, double appliedThroat) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} ConnectionName={connectionName} KeptWeldName={keptWeldName} ThinnestWeldName={thinnestWeldName} PreviousThroat={previousThroat} AppliedThroat={appliedThroat}", "WeldDuplicateThroatReduced", connectionName, keptWeldName, thinnestWeldName, previousThroat, appliedThroat);
        /// <summary>
        /// Warning with a parts string and a reason string, both free text, for a weld that was not
        /// built because its parts were judged not weldable.
        /// </summary>
        void IConnectionConverterLogger.WeldSkippedNotWeldable(string connectionName, string weldName, string parts, string reason) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Parts={parts} Reason={reason}", "WeldSkippedNotWeldable", connectionName, weldName, parts, reason);
        /// <summary>
        /// Logs how many source parts the fastener grid referenced and how many were mapped to
        /// targets. For example, SourcePartCount=3 MappedTargetCount=1 shows two operands missing.
        /// </summary>
        void IConnectionConverterLogger.FastenerGridMissingOperands(string connectionName, string operationName, int sourcePartCount, int mappedTargetCount) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} ConnectionName={connectionName} OperationName={operationName} SourcePartCount={sourcePartCount} MappedTargetCount={mappedTargetCount}", "FastenerGridMissingOperands", connectionName, operationName, sourcePartCount, mappedTargetCount);
        /// <summary>
        /// Gap and Tolerance are logged side by side, so the margin is visible in the record. For
        /// example, Gap=2.5 Tolerance=1 shows the operands 1.5 further apart than allowed.
        /// </summary>
        void IConnectionConverterLogger.WeldSkippedOperandsOutOfReach(string connectionName, string weldName, string parts, double gap, double tolerance) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Parts={parts} Gap={gap} Tolerance={tolerance}", "WeldSkippedOperandsOutOfReach", connectionName, weldName, parts, gap, tolerance);
        /// <summary>
        /// The foreign operand is identified by an int source id rather than a Guid, as the caller
        /// supplies it.
        /// </summary>
        void IConnectionConverterLogger.FastenerGridForeignPlateOperand(string connectionName, string operationName, int operandSourceId) => _connectionConverterLoggerCrossPlatform.LogWarning("{LogEventName} ConnectionName={connectionName} OperationName={operationName} OperandSourceId={operandSourceId}", "FastenerGridForeignPlateOperand", connectionName, operationName, operandSourceId);
        /// <summary>
        /// From here through WeldPlateOperandCorrected and its neighbours, the weld diagnostics go
        /// to the plain logger at Debug. Only the approximation notice goes cross-platform.
        /// </summary>
        void IConnectionConverterLogger.WeldOrderUnresolved(string connectionName, string weldName, string detail) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Detail={detail}", "WeldOrderUnresolved", connectionName, weldName, detail);
        void IConnectionConverterLogger.WeldLinesNotUsed(string connectionName, string weldName, string reason) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Reason={reason}", "WeldLinesNotUsed", connectionName, weldName, reason);
        /// <summary>
        /// Names the edge plate and the surface plate between which no edge index could be derived,
        /// so both sides of the weld appear in one record.
        /// </summary>
        void IConnectionConverterLogger.WeldEdgeIndexNotDerived(string connectionName, string weldName, string edgePlate, string surfacePlate) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} EdgePlate={edgePlate} SurfacePlate={surfacePlate}", "WeldEdgeIndexNotDerived", connectionName, weldName, edgePlate, surfacePlate);
        /// <summary>
        /// LineCount gives how many weld lines did not lie on edge segments of the edge plate,
        /// alongside both plate names.
        /// </summary>
        void IConnectionConverterLogger.WeldLinesOffEdgeSegments(string connectionName, string weldName, int lineCount, string edgePlate, string surfacePlate) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} LineCount={lineCount} EdgePlate={edgePlate} SurfacePlate={surfacePlate}", "WeldLinesOffEdgeSegments", connectionName, weldName, lineCount, edgePlate, surfacePlate);
        void IConnectionConverterLogger.WeldEdgePlateHasNoWeldableSegment(string connectionName, string weldName, string edgePlate, string surfacePlate) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} EdgePlate={edgePlate} SurfacePlate={surfacePlate}", "WeldEdgePlateHasNoWeldableSegment", connectionName, weldName, edgePlate, surfacePlate);
        /// <summary>
        /// Records the weld kept and the weld merged into it, with the weld type string and the
        /// throat value that applies to the merged line.
        /// </summary>
        void IConnectionConverterLogger.WeldLinesMerged(string connectionName, string keptWeldName, string mergedWeldName, string weldType, double throat) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} KeptWeldName={keptWeldName} MergedWeldName={mergedWeldName} WeldType={weldType} Throat={throat}", "WeldLinesMerged", connectionName, keptWeldName, mergedWeldName, weldType, throat);
        /// <summary>
        /// Trace record for a weld built from lines. LineCount and GroupCount give how many lines
        /// went in and how many groups they formed, for example 6 lines in 2 groups.
        /// </summary>
        void IConnectionConverterLogger.WeldBuiltFromLines(string connectionName, string weldName, int lineCount, int groupCount)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} WeldName={weldName} LineCount={lineCount} GroupCount={groupCount}", "WeldBuiltFromLines", connectionName, weldName, lineCount, groupCount);
        }
        /// <summary>
        /// Uses the same event name as IWeldConverterLogger.WeldIntermittentApproximated, but it
        /// goes to the connection's cross-platform logger and adds the connection name.
        /// </summary>
        void IConnectionConverterLogger.WeldIntermittentApproximated(string connectionName, string weldName, string approximation) => _connectionConverterLoggerCrossPlatform.LogInformation("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Approximation={approximation}", "WeldIntermittentApproximated", connectionName, weldName, approximation);
        /// <summary>
        /// Trace record that pairs the declared edge and surface parts with the targets they
        /// resolved to, four strings in the order edge part, surface part, edge target, surface
        /// target.
        /// </summary>
        void IConnectionConverterLogger.WeldOperandsBuilt(string connectionName, string weldName, string edgePart, string surfacePart, string edgeTarget, string surfaceTarget)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} WeldName={weldName} EdgePart={edgePart} SurfacePart={surfacePart} EdgeTarget={edgeTarget} SurfaceTarget={surfaceTarget}", "WeldOperandsBuilt", connectionName, weldName, edgePart, surfacePart, edgeTarget, surfaceTarget);
        }
        /// <summary>
        /// Logs the declared plate and the plate it was corrected to. The member variant below does
        /// the same for members, and the NotCorrected variant logs a continuation string instead.
        /// </summary>
        void IConnectionConverterLogger.WeldPlateOperandCorrected(string connectionName, string weldName, string declaredPlate, string correctedPlate) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} DeclaredPlate={declaredPlate} CorrectedPlate={correctedPlate}", "WeldPlateOperandCorrected", connectionName, weldName, declaredPlate, correctedPlate);
        void IConnectionConverterLogger.WeldMemberOperandCorrected(string connectionName, string weldName, string declaredMember, string correctedMember) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} DeclaredMember={declaredMember} CorrectedMember={correctedMember}", "WeldMemberOperandCorrected", connectionName, weldName, declaredMember, correctedMember);
        void IConnectionConverterLogger.WeldMemberOperandNotCorrected(string connectionName, string weldName, string declaredMember, string continuation) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} WeldName={weldName} DeclaredMember={declaredMember} Continuation={continuation}", "WeldMemberOperandNotCorrected", connectionName, weldName, declaredMember, continuation);
        /// <summary>
        /// Trace record of the chosen placement with its reason and a measurement string, all three
        /// preformatted by the caller.
        /// </summary>
        void IConnectionConverterLogger.WeldPlacementResolved(string connectionName, string weldName, string placement, string reason, string measurement)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Placement={placement} Reason={reason} Measurement={measurement}", "WeldPlacementResolved", connectionName, weldName, placement, reason, measurement);
        }
        /// <summary>
        /// Trace record with a reading string and a measurement string for how a member cut on the
        /// weld was resolved.
        /// </summary>
        void IConnectionConverterLogger.WeldMemberCutResolved(string connectionName, string weldName, string reading, string measurement)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} WeldName={weldName} Reading={reading} Measurement={measurement}", "WeldMemberCutResolved", connectionName, weldName, reading, measurement);
        }
        /// <summary>
        /// Eight values after the event name: weld, plate and member names, the edge index, the
        /// segment count, a bool for whether the plate is cut, and a measurement string.
        /// </summary>
        void IConnectionConverterLogger.WeldPlateEdgeOnTubeWall(string connectionName, string weldName, string plateName, string memberName, int edgeIndex, int segmentCount, bool plateIsCut, string measurement)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} ConnectionName={connectionName} WeldName={weldName} PlateName={plateName} MemberName={memberName} EdgeIndex={edgeIndex} SegmentCount={segmentCount} PlateIsCut={plateIsCut} Measurement={measurement}", "WeldPlateEdgeOnTubeWall", connectionName, weldName, plateName, memberName, edgeIndex, segmentCount, plateIsCut, measurement);
        }
        /// <summary>
        /// Debug record for an operation whose target lies outside its connection. It gives the
        /// operation type, the target type, and the type and Guid of the referenced object.
        /// </summary>
        void IConnectionConverterLogger.OperationTargetOutsideConnection(string connectionName, string operationName, string operationType, string targetType, string referencedType, Guid referencedId) => _connectionConverterLogger.LogDebug("{LogEventName} ConnectionName={connectionName} OperationName={operationName} OperationType={operationType} TargetType={targetType} ReferencedType={referencedType} ReferencedId={referencedId}", "OperationTargetOutsideConnection", connectionName, operationName, operationType, targetType, referencedType, referencedId);
        /// <summary>
        /// Trace record pairing a type name with the name given to an operation. There is no
        /// connection name in this record.
        /// </summary>
        void IConnectionConverterLogger.OperationNamed(string typeName, string name)
        {
            if (!_connectionConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionConverterLogger.LogTrace("{LogEventName} TypeName={typeName} Name={name}", "OperationNamed", typeName, name);
        }

        #endregion IConnectionConverterLogger
        #region IConnectionDetectionLogger
        /// <summary>
        /// Information record at the start of detection. It logs the strategy string, the member
        /// and component counts and three distances: tolerance, component search radius and default
        /// CSS half size.
        /// </summary>
        void IConnectionDetectionLogger.DetectionStarted(string strategy, int memberCount, int componentCount, double tolerance, double componentSearchRadius, double defaultCssHalfSize) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} Strategy={strategy} MemberCount={memberCount} ComponentCount={componentCount} Tolerance={tolerance} ComponentSearchRadius={componentSearchRadius} DefaultCssHalfSize={defaultCssHalfSize}", "DetectionStarted", strategy, memberCount, componentCount, tolerance, componentSearchRadius, defaultCssHalfSize);
        /// <summary>
        /// Closing detection record. UnassignedComponentCount counts components that ended in no
        /// connection; the per-component details are in the ComponentUnassigned records.
        /// </summary>
        void IConnectionDetectionLogger.DetectionFinished(int jointCount, int connectionCount, int unassignedComponentCount) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} JointCount={jointCount} ConnectionCount={connectionCount} UnassignedComponentCount={unassignedComponentCount}", "DetectionFinished", jointCount, connectionCount, unassignedComponentCount);
        /// <summary>
        /// Trace record for a member captured at a joint. how is a free-text reason, and
        /// EndDistance is logged next to HalfSize so the two can be compared.
        /// </summary>
        void IConnectionDetectionLogger.JointMemberCaptured(string joint, string member, string how, double endDistance, double halfSize)
        {
            if (!_connectionDetectionLogger.IsTraceEnabled)
            {
                return;
            }
            _connectionDetectionLogger.LogTrace("{LogEventName} Joint={joint} Member={member} How={how} EndDistance={endDistance} HalfSize={halfSize}", "JointMemberCaptured", joint, member, how, endDistance, halfSize);
        }
        /// <summary>
        /// Debug record for a rejected member. It logs EndDistance, HalfSize and CssHalfExtent
        /// together, for example 120, 80 and 60, so the reason for the rejection can be compared in
        /// one line.
        /// </summary>
        void IConnectionDetectionLogger.JointMemberRejected(string joint, string member, double endDistance, double halfSize, double cssHalfExtent) => _connectionDetectionLogger.LogDebug("{LogEventName} Joint={joint} Member={member} EndDistance={endDistance} HalfSize={halfSize} CssHalfExtent={cssHalfExtent}", "JointMemberRejected", joint, member, endDistance, halfSize, cssHalfExtent);
        /// <summary>
        /// Logs the member's role string and whether it is continuous, for a member treated as not
        /// structural at the joint.
        /// </summary>
        void IConnectionDetectionLogger.JointMemberNotStructural(string joint, string member, string role, bool isContinuous) => _connectionDetectionLogger.LogDebug("{LogEventName} Joint={joint} Member={member} Role={role} IsContinuous={isContinuous}", "JointMemberNotStructural", joint, member, role, isContinuous);
        void IConnectionDetectionLogger.JointMemberLeftOutOfSplice(string joint, string member) => _connectionDetectionLogger.LogDebug("{LogEventName} Joint={joint} Member={member}", "JointMemberLeftOutOfSplice", joint, member);
        void IConnectionDetectionLogger.ConnectedMemberLeaked(string connection, string member) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} Member={member}", "ConnectedMemberLeaked", connection, member);
        /// <summary>
        /// Information record for two sub-joints fused by a fastener. Distance and Gate are both
        /// logged, for example Distance=150 Gate=100, which shows the distance is over the gate.
        /// </summary>
        void IConnectionDetectionLogger.SubJointsFusedByFastenerBeyondGate(string joint, string otherJoint, double distance, double gate) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} Joint={joint} OtherJoint={otherJoint} Distance={distance} Gate={gate}", "SubJointsFusedByFastenerBeyondGate", joint, otherJoint, distance, gate);
        /// <summary>
        /// Logs the source and destination joints, the distance against the gate, and how many
        /// components moved with the fastener assembly.
        /// </summary>
        void IConnectionDetectionLogger.FastenerAssemblyMovedBetweenNodes(string fromJoint, string toJoint, double distance, double gate, int componentCount) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} FromJoint={fromJoint} ToJoint={toJoint} Distance={distance} Gate={gate} ComponentCount={componentCount}", "FastenerAssemblyMovedBetweenNodes", fromJoint, toJoint, distance, gate, componentCount);
        /// <summary>
        /// Same as the fastener move record but for a weld assembly, with the weld name first.
        /// </summary>
        void IConnectionDetectionLogger.WeldAssemblyMovedBetweenNodes(string weld, string fromJoint, string toJoint, double distance, double gate, int componentCount) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} Weld={weld} FromJoint={fromJoint} ToJoint={toJoint} Distance={distance} Gate={gate} ComponentCount={componentCount}", "WeldAssemblyMovedBetweenNodes", weld, fromJoint, toJoint, distance, gate, componentCount);
        /// <summary>
        /// Information record for a weld left between two nodes, with distance, gate and a reason
        /// string.
        /// </summary>
        void IConnectionDetectionLogger.WeldLeftBridgingNodes(string weld, string joint, string otherJoint, double distance, double gate, string reason) => _connectionDetectionLoggerCrossPlatform.LogInformation("{LogEventName} Weld={weld} Joint={joint} OtherJoint={otherJoint} Distance={distance} Gate={gate} Reason={reason}", "WeldLeftBridgingNodes", weld, joint, otherJoint, distance, gate, reason);
        void IConnectionDetectionLogger.PlateRecoveredByReference(string plate, string ownerKind, string joint) => _connectionDetectionLogger.LogDebug("{LogEventName} Plate={plate} OwnerKind={ownerKind} Joint={joint}", "PlateRecoveredByReference", plate, ownerKind, joint);
        /// <summary>
        /// Debug record for a weld whose distances to two joints were close. pass is a string
        /// naming which placement pass saw the tie.
        /// </summary>
        void IConnectionDetectionLogger.WeldPlacementNearTie(string weld, string joint, double distance, string otherJoint, double otherDistance, string pass) => _connectionDetectionLogger.LogDebug("{LogEventName} Weld={weld} Joint={joint} Distance={distance} OtherJoint={otherJoint} OtherDistance={otherDistance} Pass={pass}", "WeldPlacementNearTie", weld, joint, distance, otherJoint, otherDistance, pass);
        /// <summary>
        /// Paired with the near-tie record above. This one records that the tie was settled by
        /// parts, with a reason string.
        /// </summary>
        void IConnectionDetectionLogger.WeldPlacedByPartsAtTie(string weld, string joint, double distance, string otherJoint, double otherDistance, string reason) => _connectionDetectionLogger.LogDebug("{LogEventName} Weld={weld} Joint={joint} Distance={distance} OtherJoint={otherJoint} OtherDistance={otherDistance} Reason={reason}", "WeldPlacedByPartsAtTie", weld, joint, distance, otherJoint, otherDistance, reason);
        /// <summary>
        /// Members is one preformatted string, and ComponentCount gives how many components the
        /// discarded single-member joint held.
        /// </summary>
        void IConnectionDetectionLogger.JointDiscardedSingleMember(string connection, string members, int componentCount) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} Members={members} ComponentCount={componentCount}", "JointDiscardedSingleMember", connection, members, componentCount);
        /// <summary>
        /// Logs the number of sub-connections and an assignment string for the split. The
        /// per-bucket details follow in JointSplitBucket records.
        /// </summary>
        void IConnectionDetectionLogger.JointSplit(string connection, int subConnectionCount, string assignment) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} SubConnectionCount={subConnectionCount} Assignment={assignment}", "JointSplit", connection, subConnectionCount, assignment);
        /// <summary>
        /// Records the component count of the bucket that kept the bearing member and how many
        /// buckets were candidates.
        /// </summary>
        void IConnectionDetectionLogger.BearingRetainedInLargestBucket(string connection, string member, int bucketComponentCount, int candidateBucketCount) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} Member={member} BucketComponentCount={bucketComponentCount} CandidateBucketCount={candidateBucketCount}", "BearingRetainedInLargestBucket", connection, member, bucketComponentCount, candidateBucketCount);
        /// <summary>
        /// Identifies the unassigned component by kind, int source id and Guid. One record is
        /// written per component.
        /// </summary>
        void IConnectionDetectionLogger.ComponentUnassigned(string componentKind, int sourceId, Guid id) => _connectionDetectionLogger.LogDebug("{LogEventName} ComponentKind={componentKind} SourceId={sourceId} Id={id}", "ComponentUnassigned", componentKind, sourceId, id);
        /// <summary>
        /// Per-bucket record of a split, naming the parent connection, the sub-connection, and its
        /// members and component kinds as strings.
        /// </summary>
        void IConnectionDetectionLogger.JointSplitBucket(string connection, string subConnection, string members, string componentKinds) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} SubConnection={subConnection} Members={members} ComponentKinds={componentKinds}", "JointSplitBucket", connection, subConnection, members, componentKinds);
        /// <summary>
        /// Summary of one detected connection: its point as three doubles, its joint and its member
        /// list, at Debug on the plain detection logger.
        /// </summary>
        void IConnectionDetectionLogger.DetectedConnectionSummary(string connection, double x, double y, double z, string joint, string members) => _connectionDetectionLogger.LogDebug("{LogEventName} Connection={connection} X={x} Y={y} Z={z} Joint={joint} Members={members}", "DetectedConnectionSummary", connection, x, y, z, joint, members);

        #endregion IConnectionDetectionLogger
        #region IMemberConverterLogger
        /// <summary>
        /// Trace record keyed by the source physical member's Guid. The success record below is
        /// keyed by the new geometric member's Guid, so a pair is linked only by order in the log.
        /// </summary>
        void IMemberConverterLogger.MemberStarted(Guid sourcePhysMemId)
        {
            if (!_memberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _memberConverterLogger.LogTrace("{LogEventName} SourcePhysMemId={sourcePhysMemId}", "MemberStarted", sourcePhysMemId);
        }

        /// <summary>
        /// Logs the geometric member's Guid and name and how many segments it got, for example
        /// MemberSegmentCount=2.
        /// </summary>
        void IMemberConverterLogger.MemberSucceeded(Guid geomMemberId, string memberName, int memberSegmentCount)
        {
            if (!_memberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _memberConverterLogger.LogTrace("{LogEventName} GeomMemberId={geomMemberId} MemberName={memberName} MemberSegmentCount={memberSegmentCount}", "MemberSucceeded", geomMemberId, memberName, memberSegmentCount);
        }
        /// <summary>
        /// The failure record carries only the exception. The member Guid is not repeated here, so
        /// only a preceding MemberStarted record can identify the member.
        /// </summary>
        void IMemberConverterLogger.MemberFailed(Exception ex) => _memberConverterLogger.LogDebug("{LogEventName}", ex, "MemberFailed");
        #endregion IMemberConverterLogger

        #region IMemberSegmentLogger
        /// <summary>
        /// Segment records follow the member pattern: the source Guid on start, the geometric Guid
        /// on success, and the exception alone on failure.
        /// </summary>
        void IMemberSegmentLogger.MemberSegmentStarted(Guid sourcePhysMemSegId)
        {
            if (!_memberSegmentLogger.IsTraceEnabled)
            {
                return;
            }
            _memberSegmentLogger.LogTrace("{LogEventName} SourcePhysMemSegId={sourcePhysMemSegId}", "MemberSegmentStarted", sourcePhysMemSegId);
        }
        void IMemberSegmentLogger.MemberSegmentSucceeded(Guid geomMemSegId)
        {
            if (!_memberSegmentLogger.IsTraceEnabled)
            {
                return;
            }
            _memberSegmentLogger.LogTrace("{LogEventName} GeomMemSegId={geomMemSegId}", "MemberSegmentSucceeded", geomMemSegId);
        }
        void IMemberSegmentLogger.MemberSegmentFailed(Exception ex) => _memberSegmentLogger.LogDebug("{LogEventName}", ex, "MemberSegmentFailed");
        /// <summary>
        /// Nine values: begin and end points as six doubles, the InsertionPoints enum value, and
        /// the begin and end CSS Guids. The event name Properties is shared with three other
        /// loggers in this class.
        /// </summary>
        void IMemberSegmentLogger.Properties(
            double beginX,
            double beginY,
            double beginZ,
            double endX,
            double endY,
            double endZ,
            PrideZa.DataModel.Common.Enums.InsertionPoints insertionPoint,
            Guid beginCss,
            Guid endCss)
        {
            if (!_memberSegmentLogger.IsTraceEnabled)
            {
                return;
            }
            _memberSegmentLogger.LogTrace("{LogEventName} BeginX={beginX} BeginY={beginY} BeginZ={beginZ} EndX={endX} EndY={endY} EndZ={endZ} InsertionPoint={insertionPoint} BeginCss={beginCss} EndCss={endCss}", "Properties", beginX, beginY, beginZ, endX, endY, endZ, insertionPoint, beginCss, endCss);
        }

        #endregion IMemberSegmentLogger

        #region IConnectedMemberConverterLogger
        /// <summary>
        /// Connected member records follow the same start, success, failure pattern, each on its
        /// own plain logger.
        /// </summary>
        void IConnectedMemberConverterLogger.ConnectedMemberStarted(Guid sourcePhysConMemId)
        {
            if (!_connectedMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectedMemberConverterLogger.LogTrace("{LogEventName} SourcePhysConMemId={sourcePhysConMemId}", "ConnectedMemberStarted", sourcePhysConMemId);
        }
        void IConnectedMemberConverterLogger.ConnectedMemberSucceeded(Guid geomConMemId)
        {
            if (!_connectedMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectedMemberConverterLogger.LogTrace("{LogEventName} GeomConMemId={geomConMemId}", "ConnectedMemberSucceeded", geomConMemId);
        }
        void IConnectedMemberConverterLogger.ConnectedMemberFailed(Exception ex) => _connectedMemberConverterLogger.LogDebug("{LogEventName}", ex, "ConnectedMemberFailed");
        /// <summary>
        /// Logs the single IsContinuous flag under the event name ConnectedMemberProps. The guard
        /// still applies even though only one bool is passed.
        /// </summary>
        void IConnectedMemberConverterLogger.ConnectedMemberProps(
            bool isContinuous)
        {
            if (!_connectedMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _connectedMemberConverterLogger.LogTrace("{LogEventName} IsContinuous={isContinuous}", "ConnectedMemberProps", isContinuous);
        }

        #endregion IConnectedMemberConverterLogger
        #region ICssConverterLogger
        /// <summary>
        /// Overloaded with the int version below. Both use the event name CssStarted, but the Guid
        /// form fills SourcePhysCssId and the int form fills SourceStrucCssId, so the property name
        /// shows which source the id came from.
        /// </summary>
        void ICssConverterLogger.CssStarted(Guid sourcePhysCssId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} SourcePhysCssId={sourcePhysCssId}", "CssStarted", sourcePhysCssId);
        }
        /// <summary>
        /// The int overload is chosen at compile time whenever the caller passes an int id. Both
        /// overloads write to the same CSS logger.
        /// </summary>
        void ICssConverterLogger.CssStarted(int sourceStrucCssId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} SourceStrucCssId={sourceStrucCssId}", "CssStarted", sourceStrucCssId);
        }
        void ICssConverterLogger.CssSucceeded(Guid geomCssId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} GeomCssId={geomCssId}", "CssSucceeded", geomCssId);
        }
        void ICssConverterLogger.CssFailed(Exception ex) => _cssConverterLogger.LogDebug("{LogEventName}", ex, "CssFailed");
        /// <summary>
        /// The parameter ShapeId is capitalised and its placeholder matches. The record pairs the
        /// material Guid, the user-facing name and the shape Guid.
        /// </summary>
        void ICssConverterLogger.Properties(Guid materialId, string userName, Guid ShapeId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} MaterialId={materialId} UserName={userName} ShapeId={ShapeId}", "Properties", materialId, userName, ShapeId);
        }
        /// <summary>
        /// Six values: the source Guid and name, two booleans for whether the section is defined by
        /// shape and whether it has a custom target, and the updated and Mprl names.
        /// </summary>
        void ICssConverterLogger.CustomConversionFound(Guid sourcePhysCssId, string sourceName, bool definedByShape, bool hasCustomTarget, string updatedName, string mprlName)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} SourcePhysCssId={sourcePhysCssId} SourceName={sourceName} DefinedByShape={definedByShape} HasCustomTarget={hasCustomTarget} UpdatedName={updatedName} MprlName={mprlName}", "CustomConversionFound", sourcePhysCssId, sourceName, definedByShape, hasCustomTarget, updatedName, mprlName);
        }
        /// <summary>
        /// Logs the source Guid and name, the target type name, and the Guid of the target CSS that
        /// was applied.
        /// </summary>
        void ICssConverterLogger.CustomTargetApplied(Guid sourcePhysCssId, string sourceName, string targetTypeName, Guid targetCssId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} SourcePhysCssId={sourcePhysCssId} SourceName={sourceName} TargetTypeName={targetTypeName} TargetCssId={targetCssId}", "CustomTargetApplied", sourcePhysCssId, sourceName, targetTypeName, targetCssId);
        }
        /// <summary>
        /// Like CustomTargetApplied, but it records the Mprl name instead of a target type name.
        /// </summary>
        void ICssConverterLogger.MprlShapeApplied(Guid sourcePhysCssId, string sourceName, string mprlName, Guid targetCssId)
        {
            if (!_cssConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssConverterLogger.LogTrace("{LogEventName} SourcePhysCssId={sourcePhysCssId} SourceName={sourceName} MprlName={mprlName} TargetCssId={targetCssId}", "MprlShapeApplied", sourcePhysCssId, sourceName, mprlName, targetCssId);
        }

        #endregion ICssConverterLogger
        #region IMaterialConverterLogger
        /// <summary>
        /// Overloaded like CssStarted. The Guid form logs SourcePhysMatId and the int form logs
        /// SourceStrucMatId, both under the event name MaterialStarted.
        /// </summary>
        void IMaterialConverterLogger.MaterialStarted(Guid sourcePhysMatId)
        {
            if (!_materialConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _materialConverterLogger.LogTrace("{LogEventName} SourcePhysMatId={sourcePhysMatId}", "MaterialStarted", sourcePhysMatId);
        }
        void IMaterialConverterLogger.MaterialStarted(int sourceStrucMatId)
        {
            if (!_materialConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _materialConverterLogger.LogTrace("{LogEventName} SourceStrucMatId={sourceStrucMatId}", "MaterialStarted", sourceStrucMatId);
        }

        void IMaterialConverterLogger.MaterialSucceeded(Guid geomMaterialId)
        {
            if (!_materialConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _materialConverterLogger.LogTrace("{LogEventName} GeomMaterialId={geomMaterialId}", "MaterialSucceeded", geomMaterialId);
        }

        void IMaterialConverterLogger.MaterialFailed(Exception ex) => _materialConverterLogger.LogDebug("{LogEventName}", ex, "MaterialFailed");
        /// <summary>
        /// Logs the material name with its fu and fy values, for example Fu=510 Fy=355, in the
        /// units the caller supplies.
        /// </summary>
        void IMaterialConverterLogger.Properties(string name, double fu, double fy)
        {
            if (!_materialConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _materialConverterLogger.LogTrace("{LogEventName} Name={name} Fu={fu} Fy={fy}", "Properties", name, fu, fy);
        }
        #endregion IMaterialConverterLogger
        #region ICssShapeConverterLogger
        /// <summary>
        /// Shape records use the source Guid on start and the geometric Guid on success, like the
        /// CSS and material converters.
        /// </summary>
        void ICssShapeConverterLogger.CssShapeStarted(Guid sourcePhysCssShapeId)
        {
            if (!_cssShapeConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssShapeConverterLogger.LogTrace("{LogEventName} SourcePhysCssShapeId={sourcePhysCssShapeId}", "CssShapeStarted", sourcePhysCssShapeId);
        }

        void ICssShapeConverterLogger.CssShapeSucceeded(Guid geomCssShapeId)
        {
            if (!_cssShapeConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssShapeConverterLogger.LogTrace("{LogEventName} GeomCssShapeId={geomCssShapeId}", "CssShapeSucceeded", geomCssShapeId);
        }

        void ICssShapeConverterLogger.CssShapeFailed(Exception ex) => _cssShapeConverterLogger.LogDebug("{LogEventName}", ex, "CssShapeFailed");
        /// <summary>
        /// The shape type is logged as a string, under the shared event name Properties.
        /// </summary>
        void ICssShapeConverterLogger.Properties(string shapeType)
        {
            if (!_cssShapeConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cssShapeConverterLogger.LogTrace("{LogEventName} ShapeType={shapeType}", "Properties", shapeType);
        }

        #endregion ICssShapeConverterLogger
        #region Plate converter
        /// <summary>
        /// From here on, the operation converters are keyed by name on start and by Guid plus name
        /// on success. Success records can therefore be matched to start records by name.
        /// </summary>
        void IPlateConverterLogger.PlateStarted(string plateName)
        {
            if (!_plateConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _plateConverterLogger.LogTrace("{LogEventName} PlateName={plateName}", "PlateStarted", plateName);
        }
        void IPlateConverterLogger.PlateSucceeded(Guid id, string plateName)
        {
            if (!_plateConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _plateConverterLogger.LogTrace("{LogEventName} Id={id} PlateName={plateName}", "PlateSucceeded", id, plateName);
        }
        /// <summary>
        /// Plate failures log only the exception, at Debug on the plain plate logger.
        /// </summary>
        void IPlateConverterLogger.PlateFailed(Exception ex) => _plateConverterLogger.LogDebug("{LogEventName}", ex, "PlateFailed");

        #endregion Plate converter
        #region WorkPlane converter

        /// <summary>
        /// Work plane records use the same start, success, failure shape as the plate records, on
        /// their own logger.
        /// </summary>
        void IWorkPlaneConverterLogger.WorkPlaneStarted(string workPlaneName)
        {
            if (!_workPlaneConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _workPlaneConverterLogger.LogTrace("{LogEventName} WorkPlaneName={workPlaneName}", "WorkPlaneStarted", workPlaneName);
        }
        void IWorkPlaneConverterLogger.WorkPlaneSucceeded(Guid id, string workPlaneName)
        {
            if (!_workPlaneConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _workPlaneConverterLogger.LogTrace("{LogEventName} Id={id} WorkPlaneName={workPlaneName}", "WorkPlaneSucceeded", id, workPlaneName);
        }
        void IWorkPlaneConverterLogger.WorkPlaneFailed(Exception ex) => _workPlaneConverterLogger.LogDebug("{LogEventName}", ex, "WorkPlaneFailed");

        #endregion WorkPlane converter
        #region CutByWorkPlane converter
        /// <summary>
        /// Each cut kind, by work plane, by plate and by member, has its own logger. The log event
        /// names are the only other difference between the three.
        /// </summary>
        void ICutByWorkPlaneConverterLogger.CutByWorkPlaneStarted(string cutName)
        {
            if (!_cutByWorkPlaneConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByWorkPlaneConverterLogger.LogTrace("{LogEventName} CutName={cutName}", "CutByWorkPlaneStarted", cutName);
        }
        void ICutByWorkPlaneConverterLogger.CutByWorkPlaneSucceeded(Guid id, string cutName)
        {
            if (!_cutByWorkPlaneConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByWorkPlaneConverterLogger.LogTrace("{LogEventName} Id={id} CutName={cutName}", "CutByWorkPlaneSucceeded", id, cutName);
        }
        void ICutByWorkPlaneConverterLogger.CutByWorkPlaneFailed(Exception ex) => _cutByWorkPlaneConverterLogger.LogDebug("{LogEventName}", ex, "CutByWorkPlaneFailed");

        #endregion CutByWorkPlane converter
        #region CutByPlate converter
        /// <summary>
        /// Cut-by-plate records on their own plain logger, keyed by cut name.
        /// </summary>
        void ICutByPlateConverterLogger.CutByPlateStarted(string cutName)
        {
            if (!_cutByPlateConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByPlateConverterLogger.LogTrace("{LogEventName} CutName={cutName}", "CutByPlateStarted", cutName);
        }
        void ICutByPlateConverterLogger.CutByPlateSucceeded(Guid id, string cutName)
        {
            if (!_cutByPlateConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByPlateConverterLogger.LogTrace("{LogEventName} Id={id} CutName={cutName}", "CutByPlateSucceeded", id, cutName);
        }
        void ICutByPlateConverterLogger.CutByPlateFailed(Exception ex) => _cutByPlateConverterLogger.LogDebug("{LogEventName}", ex, "CutByPlateFailed");

        #endregion CutByPlate converter
        #region CutByMember converter
        /// <summary>
        /// Cut-by-member records on their own plain logger, keyed by cut name.
        /// </summary>
        void ICutByMemberConverterLogger.CutByMemberStarted(string cutName)
        {
            if (!_cutByMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByMemberConverterLogger.LogTrace("{LogEventName} CutName={cutName}", "CutByMemberStarted", cutName);
        }
        void ICutByMemberConverterLogger.CutByMemberSucceeded(Guid id, string cutName)
        {
            if (!_cutByMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _cutByMemberConverterLogger.LogTrace("{LogEventName} Id={id} CutName={cutName}", "CutByMemberSucceeded", id, cutName);
        }
        void ICutByMemberConverterLogger.CutByMemberFailed(Exception ex) => _cutByMemberConverterLogger.LogDebug("{LogEventName}", ex, "CutByMemberFailed");

        #endregion CutByMember converter
        #region Weld converter
        /// <summary>
        /// Weld start and success records are Trace on the plain weld logger; the failure record is
        /// Debug on the same logger.
        /// </summary>
        void IWeldConverterLogger.WeldStarted(string weldName)
        {
            if (!_weldConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _weldConverterLogger.LogTrace("{LogEventName} WeldName={weldName}", "WeldStarted", weldName);
        }
        void IWeldConverterLogger.WeldSucceeded(Guid id, string weldName)
        {
            if (!_weldConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _weldConverterLogger.LogTrace("{LogEventName} Id={id} WeldName={weldName}", "WeldSucceeded", id, weldName);
        }
        void IWeldConverterLogger.WeldFailed(Exception ex) => _weldConverterLogger.LogDebug("{LogEventName}", ex, "WeldFailed");
        /// <summary>
        /// Debug record naming the weld and the source material's type name when its material was
        /// skipped.
        /// </summary>
        void IWeldConverterLogger.WeldMaterialSkipped(string weldName, string sourceMaterialTypeName) => _weldConverterLogger.LogDebug("{LogEventName} WeldName={weldName} SourceMaterialTypeName={sourceMaterialTypeName}", "WeldMaterialSkipped", weldName, sourceMaterialTypeName);
        /// <summary>
        /// The only weld converter event on the cross-platform weld logger. approximation is a
        /// caller-formatted string.
        /// </summary>
        void IWeldConverterLogger.WeldIntermittentApproximated(string weldName, string approximation) => _weldConverterLoggerCrossPlatform.LogInformation("{LogEventName} WeldName={weldName} Approximation={approximation}", "WeldIntermittentApproximated", weldName, approximation);

        #endregion Weld converter
        #region AnchorGrid converter
        /// <summary>
        /// Anchor grid records add two coordinate records to the usual start, success, failure set.
        /// </summary>
        void IAnchorGridConverterLogger.AnchorGridStarted(string anchorGridName)
        {
            if (!_anchorGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _anchorGridConverterLogger.LogTrace("{LogEventName} AnchorGridName={anchorGridName}", "AnchorGridStarted", anchorGridName);
        }
        void IAnchorGridConverterLogger.AnchorGridSucceeded(Guid id, string anchorGridName)
        {
            if (!_anchorGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _anchorGridConverterLogger.LogTrace("{LogEventName} Id={id} AnchorGridName={anchorGridName}", "AnchorGridSucceeded", id, anchorGridName);
        }
        void IAnchorGridConverterLogger.AnchorGridFailed(Exception ex) => _anchorGridConverterLogger.LogDebug("{LogEventName}", ex, "AnchorGridFailed");
        /// <summary>
        /// Trace record of the raw origin as three doubles, before any shift relative to the
        /// connection.
        /// </summary>
        void IAnchorGridConverterLogger.AnchorGridLcsOriginRaw(string anchorGridName, double rawX, double rawY, double rawZ)
        {
            if (!_anchorGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _anchorGridConverterLogger.LogTrace("{LogEventName} AnchorGridName={anchorGridName} RawX={rawX} RawY={rawY} RawZ={rawZ}", "AnchorGridLcsOriginRaw", anchorGridName, rawX, rawY, rawZ);
        }
        /// <summary>
        /// Logs the relative origin and the connection point side by side, six doubles. For
        /// example, Rel (0, 0, -50) and Conn (1000, 2000, 0) let a reader check the shift.
        /// </summary>
        void IAnchorGridConverterLogger.AnchorGridLcsOriginConnectionRelative(string anchorGridName, double relX, double relY, double relZ, double connX, double connY, double connZ)
        {
            if (!_anchorGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _anchorGridConverterLogger.LogTrace("{LogEventName} AnchorGridName={anchorGridName} RelX={relX} RelY={relY} RelZ={relZ} ConnX={connX} ConnY={connY} ConnZ={connZ}", "AnchorGridLcsOriginConnectionRelative", anchorGridName, relX, relY, relZ, connX, connY, connZ);
        }

        #endregion AnchorGrid converter
        #region BoltGrid converter
        /// <summary>
        /// Bolt grid records follow the name-then-Guid pattern on their own plain logger.
        /// </summary>
        void IBoltGridConverterLogger.BoltGridStarted(string boltGridName)
        {
            if (!_boltGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _boltGridConverterLogger.LogTrace("{LogEventName} BoltGridName={boltGridName}", "BoltGridStarted", boltGridName);
        }
        void IBoltGridConverterLogger.BoltGridSucceeded(Guid id, string boltGridName)
        {
            if (!_boltGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _boltGridConverterLogger.LogTrace("{LogEventName} Id={id} BoltGridName={boltGridName}", "BoltGridSucceeded", id, boltGridName);
        }
        void IBoltGridConverterLogger.BoltGridFailed(Exception ex) => _boltGridConverterLogger.LogDebug("{LogEventName}", ex, "BoltGridFailed");

        #endregion BoltGrid converter
        #region PinGrid converter
        /// <summary>
        /// Pin grid records follow the same pattern on their own plain logger.
        /// </summary>
        void IPinGridConverterLogger.PinGridStarted(string pinGridName)
        {
            if (!_pinGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _pinGridConverterLogger.LogTrace("{LogEventName} PinGridName={pinGridName}", "PinGridStarted", pinGridName);
        }
        void IPinGridConverterLogger.PinGridSucceeded(Guid id, string pinGridName)
        {
            if (!_pinGridConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _pinGridConverterLogger.LogTrace("{LogEventName} Id={id} PinGridName={pinGridName}", "PinGridSucceeded", id, pinGridName);
        }
        void IPinGridConverterLogger.PinGridFailed(Exception ex) => _pinGridConverterLogger.LogDebug("{LogEventName}", ex, "PinGridFailed");

        #endregion PinGrid converter
        #region FoundationBlock converter
        /// <summary>
        /// Foundation block records add an unguarded sizing record at Debug between start and
        /// success.
        /// </summary>
        void IFoundationBlockConverterLogger.FoundationBlockStarted(string blockName)
        {
            if (!_foundationBlockConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _foundationBlockConverterLogger.LogTrace("{LogEventName} BlockName={blockName}", "FoundationBlockStarted", blockName);
        }
        void IFoundationBlockConverterLogger.FoundationBlockSucceeded(Guid id, string blockName)
        {
            if (!_foundationBlockConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _foundationBlockConverterLogger.LogTrace("{LogEventName} Id={id} BlockName={blockName}", "FoundationBlockSucceeded", id, blockName);
        }
        /// <summary>
        /// Eight values: block width, height and depth, plate width and height, and two offsets.
        /// All are evaluated on every call because there is no level guard.
        /// </summary>
        void IFoundationBlockConverterLogger.FoundationBlockSized(string blockName, double width, double height, double depth, double plateWidth, double plateHeight, double offsetLeftRight, double offsetTopBottom) => _foundationBlockConverterLogger.LogDebug("{LogEventName} BlockName={blockName} Width={width} Height={height} Depth={depth} PlateWidth={plateWidth} PlateHeight={plateHeight} OffsetLeftRight={offsetLeftRight} OffsetTopBottom={offsetTopBottom}", "FoundationBlockSized", blockName, width, height, depth, plateWidth, plateHeight, offsetLeftRight, offsetTopBottom);
        void IFoundationBlockConverterLogger.FoundationBlockFailed(Exception ex) => _foundationBlockConverterLogger.LogDebug("{LogEventName}", ex, "FoundationBlockFailed");

        #endregion FoundationBlock converter
        #region StiffeningMember converter
        /// <summary>
        /// Stiffening member records are keyed by member name on start and by Guid plus name on
        /// success.
        /// </summary>
        void IStiffeningMemberConverterLogger.StiffeningMemberStarted(string memberName)
        {
            if (!_stiffeningMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _stiffeningMemberConverterLogger.LogTrace("{LogEventName} MemberName={memberName}", "StiffeningMemberStarted", memberName);
        }
        void IStiffeningMemberConverterLogger.StiffeningMemberSucceeded(Guid id, string memberName)
        {
            if (!_stiffeningMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _stiffeningMemberConverterLogger.LogTrace("{LogEventName} Id={id} MemberName={memberName}", "StiffeningMemberSucceeded", id, memberName);
        }
        void IStiffeningMemberConverterLogger.StiffeningMemberFailed(Exception ex) => _stiffeningMemberConverterLogger.LogDebug("{LogEventName}", ex, "StiffeningMemberFailed");

        #endregion StiffeningMember converter
        #region NegativeVolumeMember converter
        /// <summary>
        /// Negative volume member records use the same keys, on their own plain logger.
        /// </summary>
        void INegativeVolumeMemberConverterLogger.NegativeVolumeMemberStarted(string memberName)
        {
            if (!_negativeVolumeMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _negativeVolumeMemberConverterLogger.LogTrace("{LogEventName} MemberName={memberName}", "NegativeVolumeMemberStarted", memberName);
        }
        void INegativeVolumeMemberConverterLogger.NegativeVolumeMemberSucceeded(Guid id, string memberName)
        {
            if (!_negativeVolumeMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _negativeVolumeMemberConverterLogger.LogTrace("{LogEventName} Id={id} MemberName={memberName}", "NegativeVolumeMemberSucceeded", id, memberName);
        }
        void INegativeVolumeMemberConverterLogger.NegativeVolumeMemberFailed(Exception ex) => _negativeVolumeMemberConverterLogger.LogDebug("{LogEventName}", ex, "NegativeVolumeMemberFailed");

        #endregion NegativeVolumeMember converter
        #region IMemberEndNormalizationLogger
        /// <summary>
        /// Information record at the start of normalization with the member count and the reach
        /// distance.
        /// </summary>
        void IMemberEndNormalizationLogger.EndNormalizationStarted(int memberCount, double reach) => _memberEndNormalizationLoggerCrossPlatform.LogInformation("{LogEventName} MemberCount={memberCount} Reach={reach}", "EndNormalizationStarted", memberCount, reach);
        /// <summary>
        /// Eight outcome counters and the largest move, all on one Information record. The counters
        /// are logged as given, and nothing here checks that they add up to the member count.
        /// </summary>
        void IMemberEndNormalizationLogger.EndNormalizationFinished(int normalized, int pastOwnEnd, int carriesOtherEnd, int heldByAnchor, int spliced, int tooFar, int noCoverage, int noCounterpart, double largestMove) => _memberEndNormalizationLoggerCrossPlatform.LogInformation("{LogEventName} Normalized={normalized} PastOwnEnd={pastOwnEnd} CarriesOtherEnd={carriesOtherEnd} HeldByAnchor={heldByAnchor} Spliced={spliced} TooFar={tooFar} NoCoverage={noCoverage} NoCounterpart={noCounterpart} LargestMove={largestMove}", "EndNormalizationFinished", normalized, pastOwnEnd, carriesOtherEnd, heldByAnchor, spliced, tooFar, noCoverage, noCounterpart, largestMove);
        /// <summary>
        /// Per-end Debug record: the member and end names, an outcome string, the move and axis gap
        /// as doubles, and the counterpart's name.
        /// </summary>
        void IMemberEndNormalizationLogger.MemberEndNormalization(string memberName, string end, string outcome, double move, double axisGap, string counterpartName) => _memberEndNormalizationLogger.LogDebug("{LogEventName} MemberName={memberName} End={end} Outcome={outcome} Move={move} AxisGap={axisGap} CounterpartName={counterpartName}", "MemberEndNormalization", memberName, end, outcome, move, axisGap, counterpartName);
        /// <summary>
        /// Logs the point as three doubles where the member end passes through, with the member
        /// name.
        /// </summary>
        void IMemberEndNormalizationLogger.MemberEndPassesThrough(string memberName, double x, double y, double z) => _memberEndNormalizationLogger.LogDebug("{LogEventName} MemberName={memberName} X={x} Y={y} Z={z}", "MemberEndPassesThrough", memberName, x, y, z);
        #endregion IMemberEndNormalizationLogger
        #region Validator loggers
        /// <summary>
        /// Information record at the start of validation with the country code and seven input
        /// counts, from steel materials to bolt assemblies.
        /// </summary>
        void ISourceModelConversionValidatorLogger.ValidateModelStarted(
            CI.CountryCode countryCode,
            int steelMaterialCount,
            int concreteMaterialCount,
            int boltGradeMaterialCount,
            int weldingMaterialCount,
            int reinforcementMaterialCount,
            int crossSectionCount,
            int boltAssemblyCount)
            => _sourceModelConversionValidatorLoggerCrossPlatform.LogInformation("{LogEventName} CountryCode={countryCode} SteelMaterialCount={steelMaterialCount} ConcreteMaterialCount={concreteMaterialCount} BoltGradeMaterialCount={boltGradeMaterialCount} WeldingMaterialCount={weldingMaterialCount} ReinforcementMaterialCount={reinforcementMaterialCount} CrossSectionCount={crossSectionCount} BoltAssemblyCount={boltAssemblyCount}",
                "ValidateModelStarted", countryCode, steelMaterialCount, concreteMaterialCount, boltGradeMaterialCount, weldingMaterialCount, reinforcementMaterialCount, crossSectionCount, boltAssemblyCount);

        /// <summary>
        /// Fourteen counts in matched and unresolved pairs per category. For example,
        /// SteelMatched=4 SteelUnresolved=1 would mean five steel items seen, if the caller counts
        /// every item once.
        /// </summary>
        void ISourceModelConversionValidatorLogger.ValidateModelSucceeded(
            int steelMatched, int steelUnresolved,
            int concreteMatched, int concreteUnresolved,
            int boltGradeMatched, int boltGradeUnresolved,
            int weldingMatched, int weldingUnresolved,
            int reinforcementMatched, int reinforcementUnresolved,
            int crossSectionMatched, int crossSectionUnresolved,
            int boltAssemblyMatched, int boltAssemblyUnresolved)
            => _sourceModelConversionValidatorLoggerCrossPlatform.LogInformation("{LogEventName} SteelMatched={steelMatched} SteelUnresolved={steelUnresolved} ConcreteMatched={concreteMatched} ConcreteUnresolved={concreteUnresolved} BoltGradeMatched={boltGradeMatched} BoltGradeUnresolved={boltGradeUnresolved} WeldingMatched={weldingMatched} WeldingUnresolved={weldingUnresolved} ReinforcementMatched={reinforcementMatched} ReinforcementUnresolved={reinforcementUnresolved} CrossSectionMatched={crossSectionMatched} CrossSectionUnresolved={crossSectionUnresolved} BoltAssemblyMatched={boltAssemblyMatched} BoltAssemblyUnresolved={boltAssemblyUnresolved}",
                "ValidateModelSucceeded", steelMatched, steelUnresolved, concreteMatched, concreteUnresolved, boltGradeMatched, boltGradeUnresolved, weldingMatched, weldingUnresolved, reinforcementMatched, reinforcementUnresolved, crossSectionMatched, crossSectionUnresolved, boltAssemblyMatched, boltAssemblyUnresolved);

        /// <summary>
        /// Each resolved item record logs a name and a state string at Debug. The seven methods
        /// differ only in event name, which is the way to tell the category apart.
        /// </summary>
        void ISourceModelConversionValidatorLogger.MaterialResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "MaterialResolved", name, state);
        void ISourceModelConversionValidatorLogger.ConcreteMaterialResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "ConcreteMaterialResolved", name, state);
        void ISourceModelConversionValidatorLogger.BoltGradeMaterialResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "BoltGradeMaterialResolved", name, state);
        void ISourceModelConversionValidatorLogger.WeldingMaterialResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "WeldingMaterialResolved", name, state);
        void ISourceModelConversionValidatorLogger.ReinforcementMaterialResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "ReinforcementMaterialResolved", name, state);
        void ISourceModelConversionValidatorLogger.CrossSectionResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "CrossSectionResolved", name, state);
        void ISourceModelConversionValidatorLogger.BoltAssemblyResolved(string name, string state) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} State={state}", "BoltAssemblyResolved", name, state);
        /// <summary>
        /// Logs the item name and the target type name chosen for it by a custom conversion.
        /// </summary>
        void ISourceModelConversionValidatorLogger.CustomConversionApplied(string name, string targetTypeName) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} Name={name} TargetTypeName={targetTypeName}", "CustomConversionApplied", name, targetTypeName);
        /// <summary>
        /// Logs the name before and after the update as two strings.
        /// </summary>
        void ISourceModelConversionValidatorLogger.NameUpdated(string sourceName, string updatedName) => _sourceModelConversionValidatorLogger.LogDebug("{LogEventName} SourceName={sourceName} UpdatedName={updatedName}", "NameUpdated", sourceName, updatedName);
        #endregion Validator loggers

        #region AnalyticalModel converter
        /// <summary>
        /// The analytical run's start, success and failure records, and the results conversion
        /// records below, all use the same plain logger at Debug.
        /// </summary>
        void IAnalyticalModelConverterLogger.AnalyticalModelStarted() => _analyticalModelConverterLogger.LogDebug("{LogEventName}", "AnalyticalModelStarted");

        /// <summary>
        /// Nine values after the event name: the model Guid, elapsed time, 1D and 2D member and
        /// element counts, node count, and load case and combination counts.
        /// </summary>
        void IAnalyticalModelConverterLogger.AnalyticalModelSucceeded(
            Guid id, TimeSpan elapsed,
            int member1DCount, int element1DCount,
            int member2DCount, int element2DCount,
            int nodeCount, int loadCaseCount, int loadCombinationCount)
            => _analyticalModelConverterLogger.LogDebug("{LogEventName} Id={id} Elapsed={elapsed} Member1DCount={member1DCount} Element1DCount={element1DCount} Member2DCount={member2DCount} Element2DCount={element2DCount} NodeCount={nodeCount} LoadCaseCount={loadCaseCount} LoadCombinationCount={loadCombinationCount}",
                "AnalyticalModelSucceeded", id, elapsed,
                member1DCount, element1DCount, member2DCount, element2DCount,
                nodeCount, loadCaseCount, loadCombinationCount);

        void IAnalyticalModelConverterLogger.AnalyticalModelFailed(Exception ex) => _analyticalModelConverterLogger.LogDebug("{LogEventName}", ex, "AnalyticalModelFailed");

        /// <summary>
        /// Results conversion has its own started, succeeded and failed events on the analytical
        /// logger, separate from the model events.
        /// </summary>
        void IAnalyticalModelConverterLogger.ResultsConversionStarted() => _analyticalModelConverterLogger.LogDebug("{LogEventName}", "ResultsConversionStarted");

        /// <summary>
        /// Logs the elapsed time with the 1D element and load case counts that the results covered.
        /// </summary>
        void IAnalyticalModelConverterLogger.ResultsConversionSucceeded(
            TimeSpan elapsed, int element1DCount, int loadCaseCount)
            => _analyticalModelConverterLogger.LogDebug("{LogEventName} Elapsed={elapsed} Element1DCount={element1DCount} LoadCaseCount={loadCaseCount}", "ResultsConversionSucceeded", elapsed, element1DCount, loadCaseCount);

        void IAnalyticalModelConverterLogger.ResultsConversionFailed(Exception ex) => _analyticalModelConverterLogger.LogDebug("{LogEventName}", ex, "ResultsConversionFailed");
        #endregion AnalyticalModel converter

        #region Member1D converter
        /// <summary>
        /// Member1D records log the name on start and the Guid, name and element count on success.
        /// </summary>
        void IMember1DConverterLogger.Member1DStarted(string memberName)
        {
            if (!_member1DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _member1DConverterLogger.LogTrace("{LogEventName} MemberName={memberName}", "Member1DStarted", memberName);
        }
        void IMember1DConverterLogger.Member1DSucceeded(Guid id, string memberName, int elementCount)
        {
            if (!_member1DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _member1DConverterLogger.LogTrace("{LogEventName} Id={id} MemberName={memberName} ElementCount={elementCount}", "Member1DSucceeded", id, memberName, elementCount);
        }
        void IMember1DConverterLogger.Member1DFailed(Exception ex) => _member1DConverterLogger.LogDebug("{LogEventName}", ex, "Member1DFailed");

        #endregion Member1D converter
        #region Member2D converter
        /// <summary>
        /// Member2D records mirror the Member1D records on their own logger.
        /// </summary>
        void IMember2DConverterLogger.Member2DStarted(string memberName)
        {
            if (!_member2DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _member2DConverterLogger.LogTrace("{LogEventName} MemberName={memberName}", "Member2DStarted", memberName);
        }
        void IMember2DConverterLogger.Member2DSucceeded(Guid id, string memberName, int elementCount)
        {
            if (!_member2DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _member2DConverterLogger.LogTrace("{LogEventName} Id={id} MemberName={memberName} ElementCount={elementCount}", "Member2DSucceeded", id, memberName, elementCount);
        }
        void IMember2DConverterLogger.Member2DFailed(Exception ex) => _member2DConverterLogger.LogDebug("{LogEventName}", ex, "Member2DFailed");

        #endregion Member2D converter
        #region Element1D converter
        /// <summary>
        /// Element1D records log the name on start and the Guid plus name on success.
        /// </summary>
        void IElement1DConverterLogger.Element1DStarted(string elementName)
        {
            if (!_element1DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _element1DConverterLogger.LogTrace("{LogEventName} ElementName={elementName}", "Element1DStarted", elementName);
        }
        void IElement1DConverterLogger.Element1DSucceeded(Guid id, string elementName)
        {
            if (!_element1DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _element1DConverterLogger.LogTrace("{LogEventName} Id={id} ElementName={elementName}", "Element1DSucceeded", id, elementName);
        }
        void IElement1DConverterLogger.Element1DFailed(Exception ex) => _element1DConverterLogger.LogDebug("{LogEventName}", ex, "Element1DFailed");

        #endregion Element1D converter
        #region Element2D converter
        /// <summary>
        /// Element2D success adds a vertex count, for example VertexCount=4 for a quadrilateral
        /// element.
        /// </summary>
        void IElement2DConverterLogger.Element2DStarted(string elementName)
        {
            if (!_element2DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _element2DConverterLogger.LogTrace("{LogEventName} ElementName={elementName}", "Element2DStarted", elementName);
        }
        void IElement2DConverterLogger.Element2DSucceeded(Guid id, string elementName, int vertexCount)
        {
            if (!_element2DConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _element2DConverterLogger.LogTrace("{LogEventName} Id={id} ElementName={elementName} VertexCount={vertexCount}", "Element2DSucceeded", id, elementName, vertexCount);
        }
        void IElement2DConverterLogger.Element2DFailed(Exception ex) => _element2DConverterLogger.LogDebug("{LogEventName}", ex, "Element2DFailed");

        #endregion Element2D converter
        #region LoadCase converter
        /// <summary>
        /// Load case success logs the type and subtype as strings, along with counts of point loads
        /// and surface loads.
        /// </summary>
        void ILoadCaseConverterLogger.LoadCaseStarted(string loadCaseName)
        {
            if (!_loadCaseConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _loadCaseConverterLogger.LogTrace("{LogEventName} LoadCaseName={loadCaseName}", "LoadCaseStarted", loadCaseName);
        }
        void ILoadCaseConverterLogger.LoadCaseSucceeded(Guid id, string loadCaseName, string loadCaseType, string loadCaseSubType, int loadsInPointCount, int loadsOnSurfaceCount)
        {
            if (!_loadCaseConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _loadCaseConverterLogger.LogTrace("{LogEventName} Id={id} LoadCaseName={loadCaseName} LoadCaseType={loadCaseType} LoadCaseSubType={loadCaseSubType} LoadsInPointCount={loadsInPointCount} LoadsOnSurfaceCount={loadsOnSurfaceCount}", "LoadCaseSucceeded", id, loadCaseName, loadCaseType, loadCaseSubType, loadsInPointCount, loadsOnSurfaceCount);
        }
        void ILoadCaseConverterLogger.LoadCaseFailed(Exception ex) => _loadCaseConverterLogger.LogDebug("{LogEventName}", ex, "LoadCaseFailed");

        #endregion LoadCase converter
        #region LoadCombination converter
        /// <summary>
        /// Load combination success logs the combination type and calculation type as strings and
        /// the number of load items.
        /// </summary>
        void ILoadCombinationConverterLogger.LoadCombinationStarted(string combinationName)
        {
            if (!_loadCombinationConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _loadCombinationConverterLogger.LogTrace("{LogEventName} CombinationName={combinationName}", "LoadCombinationStarted", combinationName);
        }
        void ILoadCombinationConverterLogger.LoadCombinationSucceeded(Guid id, string combinationName, string combiType, string combiCalculationType, int loadItemCount)
        {
            if (!_loadCombinationConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _loadCombinationConverterLogger.LogTrace("{LogEventName} Id={id} CombinationName={combinationName} CombiType={combiType} CombiCalculationType={combiCalculationType} LoadItemCount={loadItemCount}", "LoadCombinationSucceeded", id, combinationName, combiType, combiCalculationType, loadItemCount);
        }
        void ILoadCombinationConverterLogger.LoadCombinationFailed(Exception ex) => _loadCombinationConverterLogger.LogDebug("{LogEventName}", ex, "LoadCombinationFailed");

        #endregion LoadCombination converter
        /// <summary>
        /// Span records log the start and end positions as doubles on both start and success, so
        /// each pair can be matched by those values.
        /// </summary>
        void ISpanConverterLogger.SpanStarted(double startPosition, double endPosition)
        {
            if (!_spanConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _spanConverterLogger.LogTrace("{LogEventName} StartPosition={startPosition} EndPosition={endPosition}", "SpanStarted", startPosition, endPosition);
        }
        void ISpanConverterLogger.SpanSucceeded(Guid id, double startPosition, double endPosition)
        {
            if (!_spanConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _spanConverterLogger.LogTrace("{LogEventName} Id={id} StartPosition={startPosition} EndPosition={endPosition}", "SpanSucceeded", id, startPosition, endPosition);
        }
        void ISpanConverterLogger.SpanFailed(Exception ex) => _spanConverterLogger.LogDebug("{LogEventName}", ex, "SpanFailed");

        /// <summary>
        /// The taper start record carries no values, and success logs the Guid and the number of
        /// spans.
        /// </summary>
        void ITaperConverterLogger.TaperStarted()
        {
            if (!_taperConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _taperConverterLogger.LogTrace("{LogEventName}", "TaperStarted");
        }
        void ITaperConverterLogger.TaperSucceeded(Guid id, int spanCount)
        {
            if (!_taperConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _taperConverterLogger.LogTrace("{LogEventName} Id={id} SpanCount={spanCount}", "TaperSucceeded", id, spanCount);
        }
        void ITaperConverterLogger.TaperFailed(Exception ex) => _taperConverterLogger.LogDebug("{LogEventName}", ex, "TaperFailed");

        #region PhysicalModel converter
        /// <summary>
        /// The physical model run's start, success and failure records go to the plain physical
        /// model logger at Debug.
        /// </summary>
        void IPhysicalModelConverterLogger.PhysicalModelStarted() => _physicalModelConverterLogger.LogDebug("{LogEventName}", "PhysicalModelStarted");

        /// <summary>
        /// Eight values after the event name: the model Guid, elapsed time, and counts of members,
        /// connections, materials, cross-sections, bolt assemblies and pins.
        /// </summary>
        void IPhysicalModelConverterLogger.PhysicalModelSucceeded(Guid id, TimeSpan elapsed,
            int memberCount, int connectionCount, int materialCount,
            int crossSectionCount, int boltAssemblyCount, int pinCount)
            => _physicalModelConverterLogger.LogDebug("{LogEventName} Id={id} Elapsed={elapsed} MemberCount={memberCount} ConnectionCount={connectionCount} MaterialCount={materialCount} CrossSectionCount={crossSectionCount} BoltAssemblyCount={boltAssemblyCount} PinCount={pinCount}",
                "PhysicalModelSucceeded", id, elapsed,
                memberCount, connectionCount, materialCount,
                crossSectionCount, boltAssemblyCount, pinCount);

        void IPhysicalModelConverterLogger.PhysicalModelFailed(Exception ex) => _physicalModelConverterLogger.LogDebug("{LogEventName}", ex, "PhysicalModelFailed");
        #endregion PhysicalModel converter

        #region SmMember converter
        /// <summary>
        /// Same event names as the IMemberConverterLogger records, but keyed by name, and success
        /// adds the segment count, rotation and connected member type.
        /// </summary>
        void ISmMemberConverterLogger.MemberStarted(string memberName)
        {
            if (!_smMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _smMemberConverterLogger.LogTrace("{LogEventName} MemberName={memberName}", "MemberStarted", memberName);
        }
        void ISmMemberConverterLogger.MemberSucceeded(Guid id, string memberName, int segmentCount, double rotation, string connectedMemberType)
        {
            if (!_smMemberConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _smMemberConverterLogger.LogTrace("{LogEventName} Id={id} MemberName={memberName} SegmentCount={segmentCount} Rotation={rotation} ConnectedMemberType={connectedMemberType}", "MemberSucceeded", id, memberName, segmentCount, rotation, connectedMemberType);
        }
        void ISmMemberConverterLogger.MemberFailed(Exception ex) => _smMemberConverterLogger.LogDebug("{LogEventName}", ex, "MemberFailed");
        #endregion SmMember converter

        #region SmMemberSegment converter
        /// <summary>
        /// Uses the event names MemberSegmentStarted, MemberSegmentSucceeded and
        /// MemberSegmentFailed, the same strings as IMemberSegmentLogger, but keyed by element name
        /// and written to a different logger.
        /// </summary>
        void ISmMemberSegmentConverterLogger.MemberSegmentStarted(string elementName)
        {
            if (!_smMemberSegmentConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _smMemberSegmentConverterLogger.LogTrace("{LogEventName} ElementName={elementName}", "MemberSegmentStarted", elementName);
        }
        /// <summary>
        /// Logs the insertion point as a string here, whereas IMemberSegmentLogger.Properties
        /// passes the InsertionPoints enum value.
        /// </summary>
        void ISmMemberSegmentConverterLogger.MemberSegmentSucceeded(Guid id, string elementName, string insertionPoint)
        {
            if (!_smMemberSegmentConverterLogger.IsTraceEnabled)
            {
                return;
            }
            _smMemberSegmentConverterLogger.LogTrace("{LogEventName} Id={id} ElementName={elementName} InsertionPoint={insertionPoint}", "MemberSegmentSucceeded", id, elementName, insertionPoint);
        }
        void ISmMemberSegmentConverterLogger.MemberSegmentFailed(Exception ex) => _smMemberSegmentConverterLogger.LogDebug("{LogEventName}", ex, "MemberSegmentFailed");

        #endregion SmMemberSegment converter

        #region IIdeaProjConverterLogger
        /// <summary>
        /// Project converter records go only to the cross-platform project logger, at Information.
        /// </summary>
        void IIdeaProjConverterLogger.ConvertingStarted() => _ideaProjConverterLoggerCrossPlatform.LogInformation("{LogEventName}", "ConvertingStarted");
        void IIdeaProjConverterLogger.OpeningProject(string projectPath) => _ideaProjConverterLoggerCrossPlatform.LogInformation("{LogEventName} ProjectPath={projectPath}", "OpeningProject", projectPath);
        /// <summary>
        /// Success record with the project Guid, country code, origin, source application name,
        /// elapsed time, and member and connection counts.
        /// </summary>
        void IIdeaProjConverterLogger.ConvertingSucceeded(
            Guid projectId, CI.CountryCode countryCode, PrideZa.OriginType origin,
            string sourceAppName, TimeSpan elapsed, int memberCount, int connectionCount)
            => _ideaProjConverterLoggerCrossPlatform.LogInformation("{LogEventName} ProjectId={projectId} CountryCode={countryCode} Origin={origin} SourceAppName={sourceAppName} Elapsed={elapsed} MemberCount={memberCount} ConnectionCount={connectionCount}", "ConvertingSucceeded", projectId, countryCode, origin, sourceAppName, elapsed, memberCount, connectionCount);

        /// <summary>
        /// Carries the same identifying values as the success record, without the counts. The
        /// exception is passed ahead of the event name and logged at Information like the other
        /// project records.
        /// </summary>
        void IIdeaProjConverterLogger.ConvertingFailed(
            Guid projectId, CI.CountryCode countryCode, PrideZa.OriginType origin,
            string sourceAppName, TimeSpan elapsed, Exception ex)
            => _ideaProjConverterLoggerCrossPlatform.LogInformation("{LogEventName} ProjectId={projectId} CountryCode={countryCode} Origin={origin} SourceAppName={sourceAppName} Elapsed={elapsed}", ex, "ConvertingFailed", projectId, countryCode, origin, sourceAppName, elapsed);

        #endregion IIdeaProjConverterLogger
    }
}
