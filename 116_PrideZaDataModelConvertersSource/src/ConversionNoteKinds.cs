namespace PrideZa.DataModel.Converters.Source;

/// <summary>
/// What a <see cref="ConversionNote"/> tells the user about.
/// </summary>
public enum ConversionNoteKind
{
	/// <summary>A positive plate's steel was not found; <see cref="ConversionNote.UsedInstead"/> names the steel used.</summary>
	PlateSteelReplaced,

	/// <summary>A concrete block's material was not found; <see cref="ConversionNote.UsedInstead"/> names the concrete used.</summary>
	ConcreteBlockMaterialReplaced,

	/// <summary>An anchor grid's origin lay far from its anchors and was moved.</summary>
	AnchorGridOriginReplaced,

	/// <summary>An anchor grid has no concrete block.</summary>
	AnchorGridWithoutConcreteBlock,

	/// <summary>A member's taper could not be laid onto its segment; <see cref="ConversionNote.UsedInstead"/> names the cross-section used.</summary>
	TaperNotLaid,

	/// <summary>Results of an element or loading that is not in the converted model were left out; <see cref="ConversionNote.Item"/> names it.</summary>
	ResultsSkipped,
}

/// <summary>
/// Why a weld of the source model was left out of the converted model.
/// </summary>
public enum SkippedSourceWeldReason
{
	/// <summary>The weld's type has no counterpart.</summary>
	UnsupportedType,

	/// <summary>The weld has no usable geometry.</summary>
	NoGeometry,
}

/// <summary>
/// A weld of the source model that was left out of the converted model.
/// </summary>
/// <param name="Item">The weld, by name when one was set on it, otherwise its id.</param>
/// <param name="Reason">Why it was left out.</param>
/// <param name="Detail">The weld type that has no counterpart, if that is the reason (otherwise null).</param>
public sealed record SkippedSourceWeld(string Item, SkippedSourceWeldReason Reason, string? Detail);
