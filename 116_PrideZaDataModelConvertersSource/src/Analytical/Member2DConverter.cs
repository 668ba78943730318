/*
 * Builds an internal analytical 2D member from an interchange one; its 2D elements are imported
 * through the context.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Helpers;
using SyneLin.OpenModel;
using OpenElement2D = SyneLin.OpenModel.Model.Element2D;
using OpenMember2D = SyneLin.OpenModel.Model.Member2D;
using Element2D = PrideZa.DataModel.Source.Analytical.Entities.Element2D;
using Member2D = PrideZa.DataModel.Source.Analytical.Entities.Member2D;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// Converts <see cref="OpenMember2D"/> to <see cref="Member2D"/>.
/// </summary>
public class Member2DConverter : ModelItemConverter<OpenMember2D, OpenElementId, Member2D, Entity>
{
	private readonly ISourceMember2DConverterLogger _logger;

	public Member2DConverter(ISourceMember2DConverterLogger logger)
	{
		_logger = logger;
	}

	/// <summary>
	/// The start entry is logged before the cast, so it is written even when the cast or an element
	/// fails. The success entry follows only a completed build.
	/// </summary>
	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		// The same diagnosticId goes to both log calls, so start and success entries of one member
		// can be matched.
		string diagnosticId = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
		_logger.Member2DConversionStarted(diagnosticId);

		var source = (OpenMember2D)obj ?? throw new ArgumentNullException(nameof(obj));
		// Each element is imported through ctx without additional data, unlike Member1DConverter,
		// which passes the member. ToEntityList enumerates the lazy Select here, so a reference
		// whose element is null or not an Element2D throws during initialization and aborts the
		// whole member.
		var member = new Member2D
		{
			Name = source.Name,
			Elements2D = source.Elements2D
				.Select(reference => reference.Element is OpenElement2D element
					? ctx.Import<Element2D>(element)
					: throw new InvalidCastException($"ReferenceElement.Element is not an Element2D but {reference.Element?.GetType().Name ?? "null"}."))
				.ToEntityList(),
		};

		// The reported count equals the number of references, because any reference that fails
		// throws before this line.
		_logger.Member2DConversionSucceeded(diagnosticId, member.Id, member.Elements2D.Count);
		return member;
	}
}
