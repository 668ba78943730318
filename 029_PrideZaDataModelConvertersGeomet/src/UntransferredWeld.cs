using System;


namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// One weld that could not be transferred into the geometric CBFEM input,
/// together with the reason why.
/// </summary>
/// <param name="WeldId">The identifier of the source weld, or
/// <c>null</c> when the source element provides no stable identifier.</param>
/// <param name="WeldName">The name of the source weld, used for display.</param>
/// <param name="Reason">The categorized reason the weld was not transferred.</param>
/// <param name="Detail">Optional additional context (e.g. the exception message).</param>
public sealed record UntransferredWeld(
	Guid? WeldId,
	string? WeldName,
	UntransferredWeldReason Reason,
	string? Detail = null);
