/*
 * Builds an internal analytical 1D member from an interchange one. Its elements are imported
 * through the context with the member as additional data (which names unnamed elements), its
 * cross-section and taper as well; the rotation is the first element's, as for the physical
 * member. Eccentricities, their reference and the insertion point go through value converters.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using SyneLin.OpenModel;
using OpenCrossSection = SyneLin.OpenModel.CrossSection.CrossSection;
using OpenElement1D = SyneLin.OpenModel.Model.Element1D;
using OpenMember1D = SyneLin.OpenModel.Model.Member1D;
using OpenTaper = SyneLin.OpenModel.Model.Taper;
using Element1D = PrideZa.DataModel.Source.Analytical.Entities.Element1D;
using Member1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;
using Taper = PrideZa.DataModel.Source.Analytical.Entities.Taper;

namespace PrideZa.DataModel.Converters.Source.Analytical;

using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

/// <summary>
/// Converts <see cref="OpenMember1D"/> to <see cref="Member1D"/>.
/// </summary>
public class Member1DConverter : ModelItemConverter<OpenMember1D, OpenElementId, Member1D, Entity>
{
	private readonly Vector3DConverter _vectorConverter;
	private readonly EccentricityReferenceConverter _eccentricityReferenceConverter;
	private readonly InsertionPointsConverter _insertionPointsConverter;
	private readonly ISourceMember1DConverterLogger _logger;

	public Member1DConverter(
		Vector3DConverter vectorConverter,
		EccentricityReferenceConverter eccentricityReferenceConverter,
		InsertionPointsConverter insertionPointsConverter,
		ISourceMember1DConverterLogger logger)
	{
		_vectorConverter = vectorConverter;
		_eccentricityReferenceConverter = eccentricityReferenceConverter;
		_insertionPointsConverter = insertionPointsConverter;
		_logger = logger;
	}

	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		string diagnosticId = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
		_logger.Member1DConversionStarted(diagnosticId);

		var source = (OpenMember1D)obj ?? throw new ArgumentNullException(nameof(obj));
		List<OpenElement1D> elements = source.Elements1D
			.Select(reference => reference.Element as OpenElement1D
				?? throw new InvalidCastException($"ReferenceElement.Element is not an Element1D but {reference.Element?.GetType().Name ?? "null"}."))
			.ToList();
		if (source.CrossSection?.Element is not OpenCrossSection crossSection)
		{
			throw new InvalidCastException($"{nameof(source.CrossSection)}.Element is not a CrossSection but {source.CrossSection?.Element?.GetType().Name ?? "null"}.");
		}

		var member = new Member1D
		{
			Name = source.Name,
			Elements = elements.Select(element => ctx.Import<Element1D>(element, source)).ToEntityList(),
			CrossSection = ctx.Import<CrossSection>(crossSection),
			RotationLcsX = elements.FirstOrDefault()?.RotationRx ?? 0,
			MirrorY = source.MirrorY,
			MirrorZ = source.MirrorZ,
			EccentricityBegin = _vectorConverter.Convert(source.EccentricityBegin),
			EccentricityEnd = _vectorConverter.Convert(source.EccentricityEnd),
			EccentricityReference = _eccentricityReferenceConverter.Convert(source.EccentricityReference),
			InsertionPoint = _insertionPointsConverter.Convert(source.InsertionPoint),
			// The taper's spans take the member's alignment, so the member goes along.
			Taper = source.Taper?.Element is OpenTaper taper ? ctx.Import<Taper>(taper, source) : null,
		};

		_logger.Member1DConversionSucceeded(diagnosticId, member.Id, member.Elements.Count);
		return member;
	}
}
