/*
 * Declares the structured-log contracts of the converters from the open model into physical
 * entities. IPhysicalSourceConvertersLoggers gathers them, with the shared material logger, so one
 * object can be passed to every such converter. Each interface extends IIdeaStructuredLogger and
 * keys its entries by the source id, or by name for cuts. Started entries come before Succeeded
 * entries, which add the new Guid.
 */
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Source.Diagnostics.Physical;

/// <summary>
/// The loggers of the open-model-to-physical converters in one object.
/// </summary>
public interface IPhysicalSourceConvertersLoggers :
	ISourceMaterialConverterLogger,
	ISourceMemberConverterLogger,
	ISourceMemberSegmentConverterLogger,
	ISourcePlateConverterLogger,
	ISourceBoltAssemblyConverterLogger,
	ISourceBoltGridConverterLogger,
	ISourcePinConverterLogger,
	ISourcePinGridConverterLogger,
	ISourceSolidBlockConverterLogger,
	ISourceAnchorGridConverterLogger,
	ISourceWeldConverterLogger,
	ISourceWorkPlaneConverterLogger,
	ISourceCutConverterLogger
{
}

public interface ISourceMemberConverterLogger : IIdeaStructuredLogger
{
	void MemberConversionStarted(string memberId);
	void MemberConversionSucceeded(string memberId, Guid id);
}

public interface ISourceMemberSegmentConverterLogger : IIdeaStructuredLogger
{
	void MemberSegmentConversionStarted(string segmentId);
	void MemberSegmentConversionSucceeded(string segmentId, Guid id);
	/// <summary>
	/// Warnings carry free text and are keyed by the same segment id as the start and success
	/// entries.
	/// </summary>
	void MemberSegmentConversionWarning(string segmentId, string message);
}

public interface ISourcePlateConverterLogger : IIdeaStructuredLogger
{
	/// <summary>
	/// Plates, bolt assemblies and pins log their name as well as their id when they start.
	/// </summary>
	void PlateConversionStarted(string plateId, string name);
	void PlateConversionSucceeded(string plateId, Guid id);
	/// <summary>
	/// Takes the plate's id and name together with the material id that could not be matched.
	/// </summary>
	void PlateMaterialNotFound(string plateId, string name, string materialId);
}

public interface ISourceBoltAssemblyConverterLogger : IIdeaStructuredLogger
{
	void BoltAssemblyConversionStarted(string boltAssemblyId, string name);
	void BoltAssemblyConversionSucceeded(string boltAssemblyId, Guid id);
}

public interface ISourceBoltGridConverterLogger : IIdeaStructuredLogger
{
	void BoltGridConversionStarted(string boltGridId);
	/// <summary>
	/// positionCount is reported with the grid's success; the pin and anchor grid loggers do the
	/// same.
	/// </summary>
	void BoltGridConversionSucceeded(string boltGridId, Guid id, int positionCount);
}

public interface ISourcePinConverterLogger : IIdeaStructuredLogger
{
	void PinConversionStarted(string pinId, string name);
	void PinConversionSucceeded(string pinId, Guid id);
}

public interface ISourcePinGridConverterLogger : IIdeaStructuredLogger
{
	void PinGridConversionStarted(string pinGridId);
	void PinGridConversionSucceeded(string pinGridId, Guid id, int positionCount);
}

public interface ISourceSolidBlockConverterLogger : IIdeaStructuredLogger
{
	void SolidBlockConversionStarted(string blockId, string materialName);
	void SolidBlockConversionSucceeded(string blockId, Guid id);
	void SolidBlockConversionWarning(string blockId, string message);
}

public interface ISourceAnchorGridConverterLogger : IIdeaStructuredLogger
{
	void AnchorGridConversionStarted(string anchorGridId);
	/// <summary>
	/// Logs the origin's three coordinates as separate numbers.
	/// </summary>
	void AnchorGridOriginRaw(string anchorGridId, double x, double y, double z);
	void AnchorGridConversionWarning(string anchorGridId, string message);
	void AnchorGridConversionSucceeded(string anchorGridId, Guid id, int positionCount);
}

public interface ISourceWeldConverterLogger : IIdeaStructuredLogger
{
	void WeldConversionStarted(string weldId);
	void WeldConversionWarning(string weldId, string message);
	void WeldConversionSucceeded(string weldId, Guid id);
}

public interface ISourceWorkPlaneConverterLogger : IIdeaStructuredLogger
{
	void WorkPlaneConversionStarted(string workPlaneId);
	void WorkPlaneConversionSucceeded(string workPlaneId, Guid id);
}

public interface ISourceCutConverterLogger : IIdeaStructuredLogger
{
	void CutConversionStarted(string cutName);
	void CutConversionWarning(string cutName, string message);
	void CutConversionSucceeded(string cutName, Guid id);
	/// <summary>
	/// Cuts are the only entities here with a failure entry, and it carries the exception itself.
	/// </summary>
	void CutConversionFailed(string cutName, Exception exception);
}
